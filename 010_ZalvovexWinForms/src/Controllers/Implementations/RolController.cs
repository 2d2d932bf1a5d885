/*
 * Fills a normal combo with roles, either every role or only those for the user given through
 * setUsuario, and selects the first one.
 */
using System;
using Zalvovex.WinForms.Controllers.Controls;
using VelvoRia.Core;
using Zalvovex.WinForms.Controllers.Generic;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.Seguridad;

namespace Zalvovex.WinForms.Controllers.Implementations
{
    public class RolController : GenericComboController
    {
        #region atributos

        private String usuario = String.Empty;

        #endregion

        #region Contructor

        public RolController(ZalvovexNormalComboBox combo, String errorMessage, ICore core)
            : base(combo, errorMessage, core)
        {
        }

        public RolController(ZalvovexNormalComboBox combo, ICore core)
            : base(combo, core)
        {
        }
        #endregion




        public override void fill()
        {
            combo.clearItems();
            BusinessContainer<RolOrathor> roles;
            // An empty usuario loads every role through the description search with an empty
            // filter.
            if (usuario.Equals(String.Empty))
            {
                roles = this.coreFactory.readRolesOrathorByDesc(String.Empty, 0);
            }
            else
            {
                roles = this.coreFactory.readRolesOrathorByUser(usuario);
            }

            for (int i = 0; i < roles.getSize(); i++)
            {
                RolOrathor rol = roles.getAt(i);
                addItem(rol.Codigo, rol.Denominacion);
            }
            if (combo.Items.Count > 0)
            {
                // Selecting the first role raises SelectedIndexChanged, which the base controller
                // routes to Leave, so the new selection is validated immediately.
                combo.SelectedIndex = 0;
            }
        }


        #region implementacion a clases abstractas
        protected override String getValue()
        {
            return getCode();
        }
        #endregion

        #region Getters Setters

        public void setUsuario(String usuario)
        {
            // Takes effect at the next fill only.
            this.usuario = usuario;
        }

        #endregion


    }
}
