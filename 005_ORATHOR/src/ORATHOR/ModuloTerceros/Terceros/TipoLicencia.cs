/*
 * Holds a license type as a code and description pair, where the code alone decides equality.
 */
using System;
using VelvoRia.Core;


namespace ORATHOR.ModuloTerceros.Terceros
{
    public class TipoLicencia : BusinessObject
    {
        string codigoTipoLicencia;
        string descripcionTipoLicencia;

        /// <summary>
        /// Starts both fields as empty strings, so the getters and Equals on a default instance
        /// never see null.
        /// </summary>
        public TipoLicencia()
        {
            this.codigoTipoLicencia = "";
            this.descripcionTipoLicencia = "";
        }

        public TipoLicencia(string codigoTipoLicencia,
                            string descripcionTipoLicencia)
        {
            this.codigoTipoLicencia         = codigoTipoLicencia;
            this.descripcionTipoLicencia    = descripcionTipoLicencia;
        }        

        public void setCodigoTipoLicencia(string codigoTipoLicencia)
        {
            this.codigoTipoLicencia   = codigoTipoLicencia;
        }

        public void setDescripcionTipoLicencia(string descripcionTipoLicencia)
        {
            this.descripcionTipoLicencia = descripcionTipoLicencia;
        }

        public string getCodigoTipoLicencia()
        {
            return this.codigoTipoLicencia;
        }

        public string getDescripcionTipoLicencia()
        {
            return this.descripcionTipoLicencia;
        }

        /// <summary>
        /// Only the code is compared: two instances with code "A" and different descriptions are
        /// equal, while null or any other type gives false because the is test fails first.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is TipoLicencia && this.codigoTipoLicencia.Equals(((TipoLicencia)obj).getCodigoTipoLicencia());
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

       #region BusinessObject Members

        /// <summary>
        /// Casts the result of GetClone, so it throws InvalidCastException if that returns another
        /// type.
        /// </summary>
        public TipoLicencia Clone()
        {
            return (TipoLicencia)this.GetClone();
        }

        public override void Copy(VelvoRia.Core.BusinessObject objBO)
        {
        }

        #endregion

    }
}
