/*
 * Builds the client, supplier and bank listings as SQL run through Funciones.GenerarListado. For
 * clients and suppliers the query is chosen by database type: the Access branch uses iif and the
 * other branch uses decode. Both branches insert the concatenation operator returned by
 * SQL.SimboloConcat.
 */
using System.Data;
using Zalvovex.BaseDatos;

namespace BrineVan
{
    public class Terceros
    {
        #region Constructores
        public Terceros()
        { }
        #endregion

        #region Métodos Públicos

        public static System.Data.DataSet Clientes()
        {
            string sConcatenador = SQL.SimboloConcat();
            string sSql = null;

            if (BBDD.IsAccess())
            {
                sSql = "select CltCod as Codigo, iif(trim(CltApe1 <> ''), trim(CltApe1) " + sConcatenador + " ' ' " + sConcatenador + " trim(CltApe2)  " + sConcatenador + " ', ' " + sConcatenador + " CltNom, CltEmpr) as NombreEmpresa, CltDir as Direccion, CltCP as CodPostal, CltTelPar1 as Telefono, CltTelFAX as FAX, CltMail as Mail From Tecli ";
            }
            else
            {
                // When the trimmed first surname is not empty, the name reads first surname,
                // second surname, comma, first name; for example Ruiz, Gil and Ana give "Ruiz Gil,
                // Ana". Otherwise the company name CltEmpr is shown.
                sSql = "select CltCod as Codigo, decode(trim(CltApe1), '', CltEmpr, trim(CltApe1) " + sConcatenador + " ' ' " + sConcatenador + " trim(CltApe2)  " + sConcatenador + " ', ' " + sConcatenador + " CltNom) as NombreEmpresa, CltDir as Direccion, CltCP as CodPostal, CltTelPar1 as Telefono, CltTelFAX as FAX, CltMail as Mail From Tecli ";
            }

            return Funciones.GenerarListado(sSql);
        }

        public static System.Data.DataSet Proveedores()
        {
            string sConcatenador = SQL.SimboloConcat();
            string sSql = null;

            if (BBDD.IsAccess())
                sSql = "select PrrCod as Codigo, iif((trim(PrrApe1)<>''),trim(PrrApe1) " + sConcatenador + " ' ' + trim(PrrApe2) " + sConcatenador + " ', ' " + sConcatenador + " trim(PrrNom), PrrEmpr) as NombreEmpresa, PrrDNI as DNI, PrrDir as Direccion, PrrCP as CodPostal, PrrTel as Telefono, PrrFax as Fax, PrrMail as Mail from Repro ";
            else
                sSql = "select PrrCod as Codigo, decode(trim(PrrApe1),'', PrrEmpr, trim(PrrApe1) " + sConcatenador + " ' ' " + sConcatenador + " trim(PrrApe2) " + sConcatenador + " ', ' " + sConcatenador + " trim(PrrNom)) as NombreEmpresa, PrrDNI as DNI, PrrDir as Direccion, PrrCP as CodPostal, PrrTel as Telefono, PrrFax as Fax, PrrMail as Mail from Repro ";

            return Funciones.GenerarListado(sSql);
        }
        #endregion

        public static System.Data.DataSet Bancos()
        {
            // There is no ORDER BY, so the database decides the row order.
            return Funciones.GenerarListado("select bancod as Codigo, Banden as Denominacion from bancos");

        }
    }
}
