/*
 * Extends the supplier entity with a manual code, an active flag and a generic-editable flag, and
 * serializes it under the "Supplier" data contract. The PrrCodM and Activo setters report real
 * changes to the base persistence state. ActualizarColeccionesHijas pushes the supplier's Codigo
 * into its child contacts and addresses. getNextDelegacCod and getNextContactCod derive the next
 * free child codes from those same collections. ProveedorToString builds display text from the
 * company or name parts plus the manual code, and Copy layers this class's fields over base.Copy.
 */
using System;
using System.Runtime.Serialization;
namespace VelvoRia.Core.Terceros
{
    [DataContract(IsReference = true, Name = "Supplier", Namespace = "Core")]
    public class ProveedorBCtl : Proveedor
    {        
        #region Private members
        /// <summary>
        /// Backs PrrCodM, which ProveedorToString shows in brackets; it starts null, and a null
        /// code concatenates as empty brackets, e.g. "X []".
        /// </summary>
        private string prrCodM;

        /// <summary>
        /// Holds the last text built by ProveedorToString; the getter rebuilds and overwrites it on
        /// every read, so a value given to the setter lasts only until the next get.
        /// </summary>
        private string proveedorToString = string.Empty;

        /// <summary>
        /// Starts true, so a new instance reports Activo as true before any value is assigned.
        /// </summary>
        private bool activo = true;
        public bool _GenericoEditable;
        #endregion

        #region Constructors

        public ProveedorBCtl() { }

        #endregion

        #region Public Properties
        [DataMember()]
        public bool GenericoEditable
        {
            get { return _GenericoEditable; }
            // Unlike the PrrCodM and Activo setters, this setter does not call
            // ChangePersistenceState, so changing only this flag reports no change to the
            // persistence state.
            set
            {
                _GenericoEditable = value;
            }
        }


        [DataMember(Name = "ManualCode", Order = 10)]
        [EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string PrrCodM
        {
            get { return prrCodM; }
            set
            {
                // Equal values are skipped, so assigning the same code again does not mark the
                // supplier Modified; a different value is reported under the name "PrrCodM".
                if (prrCodM != value)
                {
                    prrCodM = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "PrrCodM");
                }
            }
        }

        [DataMember(Name = "Active", Order = 20)]
        public bool Activo
        {
            get { return activo; }
            set
            {
                if (activo != value)
                {
                    activo = value;
                    base.ChangePersistenceState(PersistenceStateEnum.Modified, "Activo");
                }
            }
        }
        #endregion

        public ProveedorBCtl(int codigo, DateTime fecha, string dni, string nombre, string apellido1, string apellido2, string empresa, string direccion, long codPostal, string telefono, string fax, string email, string telex, int nroContactos, string apoderadoNom, string apoderadoApe1, string apoderadoApe2, string apoderadoDir, long apoderadoCodPostal, string apoderadoCargo, string apoderadoNotario, DateTime apoderadoFechaPoder, string apoderadoNroEscritura, string ivaDefecto, decimal ptjeRetencionDefecto, string fpDefecto, int codTablaContadores, string codActividad, string descrActividad, DateTime fechaAlta, string monedaLegal, string nombrecomercial, string generico, string codigoExterno)
            : base(codigo, fecha, dni, nombre, apellido1, apellido2, empresa, direccion, codPostal, telefono, fax, email, telex, nroContactos, apoderadoNom, apoderadoApe1, apoderadoApe2, apoderadoDir, apoderadoCodPostal, apoderadoCargo, apoderadoNotario, apoderadoFechaPoder, apoderadoNroEscritura, ivaDefecto, ptjeRetencionDefecto, fpDefecto, codTablaContadores, codActividad, descrActividad, fechaAlta, monedaLegal, nombrecomercial, generico, codigoExterno) {}

        #region Overriden methods

        /// <summary>
        /// Stamps the supplier's Codigo on every contact and address so each child carries its
        /// parent's key. A child's CodProveedor setter reports a change only when the code actually
        /// differs. A null collection is skipped.
        /// </summary>
        protected override void ActualizarColeccionesHijas()
        {
            if (base.ProveedorContactos != null)
            {
                foreach (var proveedorContacto in base.ProveedorContactos)
                {
                    proveedorContacto.CodProveedor = base.Codigo;
                }
            }

            if (base.ProveedorDirecciones != null)
            {
                foreach (var proveedorDireccion in base.ProveedorDirecciones)
                {
                    proveedorDireccion.CodProveedor = base.Codigo;
                }
            }

        }

        public override bool Equals(object obj)
		{
            // Adds a type test on top of base equality, so a base Proveedor with matching data is
            // not equal to a ProveedorBCtl.
            return obj is ProveedorBCtl && base.Equals(obj);
		}

		public override int GetHashCode()
		{
			// Since Equals only narrows base equality, objects that are equal here also share the
			// base hash.
			return base.GetHashCode();
		}

		#region Members not generated

		public ProveedorBCtl Clone()
		{
			return (ProveedorBCtl) GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// Base fields are copied first; the three fields below are copied only when the source
			// is a ProveedorBCtl, otherwise only base.Copy runs. PrrCodM and Activo go through
			// their setters and are marked Modified when they differ.
			base.Copy(objBO);
			ProveedorBCtl origen = objBO as ProveedorBCtl;
			if (origen != null)
			{
				PrrCodM = origen.PrrCodM;
				Activo = origen.Activo;
				GenericoEditable = origen.GenericoEditable;
			}
		}

        /// <summary>
        /// Calls OnPropertyChanged for ten names without changing any value, so listeners re-read
        /// those properties.
        /// </summary>
        public void notifyChanges()
        {
            base.OnPropertyChanged("NombreCompuesto");
            base.OnPropertyChanged("Pais");
            base.OnPropertyChanged("CodigoPais");
            base.OnPropertyChanged("Pais_CodigoPais");
            base.OnPropertyChanged("Provincia");
            base.OnPropertyChanged("CodigoProvincia");
            base.OnPropertyChanged("Provincia_CodigoProvincia");
            base.OnPropertyChanged("Poblacion");
            base.OnPropertyChanged("CodigoPostal");
            base.OnPropertyChanged("Poblacion_CodigoPostal");
        }

		#endregion

		#endregion
        
        #region Public methods
        
        /// <summary>
        /// Returns one more than the highest CodDireccion, or "1" when the collection is null or
        /// empty. For example, codes "1" and "3" raise q to 2 and then to 4, giving "4".
        /// Int32.Parse throws if any code is not integer text.
        /// </summary>
        public string getNextDelegacCod()
        {
            int q = 1;
            if (ProveedorDirecciones != null)
            foreach (ProveedorDireccion pd in ProveedorDirecciones)
            {
                if (Int32.Parse(pd.CodDireccion) >= q)
                {
                    q = Int32.Parse(pd.CodDireccion) + 1;
                }
            }
            return q.ToString();
        }

        public int getNextContactCod()
        {
            int q = 1;
            if (ProveedorContactos != null)
            foreach (ProveedorContacto pc in ProveedorContactos)
            {
                if (pc.Linea >= q)
                {
                    q = pc.Linea + 1;
                }
            }
            return q;
        }

        #endregion

        [DataMember(Name = "SupplierAndCode", Order = 30)]
        public string ProveedorToString
        {
            // A non-blank empresa gives "empresa [code]". Otherwise the surnames come first and
            // blank ones are dropped. For example, with a blank empresa, apellido1 "A", a blank
            // apellido2, nombre "N" and code "7", the result is "A N [7]".
            get 
            {
                string pc = prrCodM;
                if (!empresa.Trim().Equals(""))
                {
                    proveedorToString = empresa.TrimEnd() + " [" + pc + "]";
                }
                else
                {
                    string nombreN = nombre.TrimEnd();
                    string apellido1N = apellido1.TrimEnd();
                    string apellido2N = apellido2.TrimEnd();
                    if (!apellido1N.Trim().Equals(string.Empty))
                    {
                        if (!apellido2N.Trim().Equals(string.Empty))
                            proveedorToString = apellido1N + " " + apellido2N + " " + nombreN + " [" + pc + "]";
                        else
                            proveedorToString = apellido1N + " " + nombreN + " [" + pc + "]";
                    }
                    else if (!apellido2N.Trim().Equals(string.Empty))
                        proveedorToString = apellido2N + " " + nombreN + " [" + pc + "]";
                    else
                        proveedorToString = nombreN + " [" + pc + "]";
                }
                return proveedorToString; 
            }
            set {
				proveedorToString = value; 
			}
        }

    }
}
