/*
 * Creates Net10BasculaAlbaranes, one row per scale delivery note, with the scale's own item,
 * customer, site, weight, price, vehicle and driver data next to columns prefixed Ora that hold
 * matching local codes. The key is scale code, sub-code, note number and type, so the same number
 * can exist once for each type.
 */
using System;
using BrariTor;
using Zalvovex.BasesDatos;
using BasesDatos = Zalvovex.BasesDatos;

namespace VelvoRia.SQLOrathor.Tablas
{
    public class Net10BasculaAlbaranes
    {
        public static void Construir(BasesDatos.BBDD objBBDD)
        {
            _ = objBBDD.SQL;
            try
            {
                foreach (string sentencia in new string[]{
"Create Table Net10BasculaAlbaranes (BasCodigo Char(5) not null,"
+"BasSDCod  Char(10) not null,"
+"BasAlbNum\tNumber(10) not null,"
+"BasAlbTip Varchar2(1) not null,"
+"BasArtCod\tVarchar2(18),"
+"BasArtDes\tVarchar2(60),"
+"BasFecha\tDate,"
+"BasCliCod\tNumber(10),"
+"BasCliNom\tVarchar2(36),"
+"BasPesoBruto Number(13,2),"
+"BasPesoTara\tNumber(13,2),"
+"BasPesoNeto\tNumber(13,2),"
+"BasPrecio Number(13,6),"
+"BasObraCod\tNumber(10),"
+"BasObraNom\tVarchar2(36),"
+"BasCamMat\tVarchar2(10),"
+"BasRemMat\tVarchar2(10),"
+"BasConDNI\tVarchar2(15),"
+"BasConNom\tVarchar2(40),"
+"OraCodArt\tChar(15),"
+"OraAglom\tVarchar2(1),"
+"OraCodCli\tNumber(5),"
+"OraCodObr\tChar(5),"
+"OraCodInmC Char(15),"
+"OraCodInmR Char(15),"
+"OraCodTra\tNumber(5),"
+"OraIntCod\tNumber(10),"
+"OraIntDes\tVarchar2(1),"
+"OraAlbNro\tNumber(15),"
+"Constraint PK_Net10BasculaAlbaranes Primary Key (BasCodigo,"
+"  BasSDCod , BasAlbNum, BasAlbTip),"
+"Constraint CK_Net10BasculaAlbaranes_Tipo "
+" Check(BasAlbTip in ('E','S')),"
+"Constraint CK_Net10BasculaAlbaranes_Aglom Check(OraAglom in ('S','N')),"
+"Constraint CK_Net10BasculaAlbaranes_Desco Check(OraIntDes in ('S','N')))"

  	  })
                {
                    objBBDD.ExecuteNonQuery(sentencia);
                }

            }
            catch (Exception e)
            {
                BrariTor.Log.LogException(e, "Error al crear la tabla Net10BasculaAlbaranes");
                throw e;
            }
        }
    }
}
