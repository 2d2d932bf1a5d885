/*
 * Declares the combo kinds a domain control can be asked for, and the contract every such control
 * keeps. It hands out a GenericController, either its own or one chosen by ComboControllerType or
 * by fake type. It links to a Predecessor control and raises ValueChanged.
 */
using Zalvovex.WinForms.Controllers.Generic;
using Zalvovex.WinForms.Controllers.Controls;

namespace Zalvovex.WinForms.Controllers.Controls
{
    /// <summary>
    /// Values are numbered explicitly, so stored or cast numbers keep their meaning.
    /// </summary>
    public enum ComboControllerType
    {
        Empresa = 0,
        ZonaTributaria = 1,
        BancoTercero = 2,
        Accion = 3,
        Estado = 4,
        NivelEstado = 5,
        Usuario = 6,
        Resultado = 7,
        TrackingEvent = 8,
        TrackingStatus = 9,
        Rol = 10,
        Workflow = 11
    }


    public interface IDomainControl
    {
        GenericController getController();
        GenericController getController(ZalvovexDomainFakeComboBox.FakeControllerType type);
        GenericController getController(ComboControllerType type);

        IDomainControl Predecessor { get; set;}

        void setPredecessors(string[] fixedPredecessors);
        event ControllerEventHandler ValueChanged;
    }

}
