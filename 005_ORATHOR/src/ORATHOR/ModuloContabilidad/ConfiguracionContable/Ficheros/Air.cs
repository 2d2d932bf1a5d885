/*
 * Holds seven string values for one Air entry, each written by a set method and read back by the
 * matching get method, with nothing parsed, checked or computed between them. The first four
 * fields share their names with the tags inside the Airs block shown in DetalleCompra and
 * DetalleVenta, both of which keep an ArrayList under that name.
 */
using System;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    public class Air
    {
        /// <summary>
        /// Each field stays null until its setter runs, so a get before the matching set returns
        /// null.
        /// </summary>
        private String codRetAir;
        private String baseImpAir;
        private String porcentajeAir;
        private String valRetAir;

        /// <summary>
        /// These three fields are stored apart from the four above, and no method here ties their
        /// values together.
        /// </summary>
        private String baseImponible;
        private String baseImpGrav;
        private String baseImpNoGrav;

        public void setCodRetAir(String codRetAir)
        {
            this.codRetAir = codRetAir;
        }

        public void setBaseImpAir(String baseImpAir)
        {
            this.baseImpAir = baseImpAir;
        }

        public void setPorcentajeAir(String porcentajeAir)
        {
            this.porcentajeAir = porcentajeAir;
        }

        public void setValRetAir(String valRetAir)
        {
            this.valRetAir = valRetAir;
        }

        public void setBaseImponible(String baseImponible)
        {
            this.baseImponible = baseImponible;
        }

        public void setBaseImpGrav(String baseImpGrav)
        {
            this.baseImpGrav = baseImpGrav;
        }

        public void setBaseImpNoGrav(String baseImpNoGrav)
        {
            this.baseImpNoGrav = baseImpNoGrav;
        }

        public String getCodRetAir()
        {
            return codRetAir;
        }

        public String getBaseImpAir()
        {
            return baseImpAir;
        }

        public String getPorcentajeAir()
        {
            return porcentajeAir;
        }

        public String getBaseImponible()
        {
            return baseImponible;
        }

        public String getBaseImpGrav()
        {
            return baseImpGrav;
        }

        public String getBaseImpNoGrav()
        {
            return baseImpNoGrav;
        }

        public String getValRetAir()
        {
            return valRetAir;
        }

    }
}
