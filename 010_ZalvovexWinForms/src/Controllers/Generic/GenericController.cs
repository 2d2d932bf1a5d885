using System;
using System.Windows.Forms;
using WelriTor;
using VelvoRia.Managers;
using VelvoRia.Dominios;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Entidades;

namespace Zalvovex.WinForms.Controllers.Generic
{
    /// <summary>
    /// No explicit values, so reordering changes the underlying ints.
    /// </summary>
    public enum ControllerStatus
    {
        ValidData, InvalidData, Empty
    }

    public enum ComboDisplayFormat
    {
        Code, CodeDescription, Description
    }

    /// <summary>
    /// Raised with validation details when a controller value changes.
    /// </summary>
    public delegate void ControllerEventHandler(Object sender, ValidationEventArgs e);

}
