/*
 * Returns a fixed SELECT of fourteen columns from Net03CLientesZALVOVEX with no WHERE clause or
 * ordering; it executes nothing and builds the same text on every call.
 */
using Zalvovex.BasesDatos;
using BrariTor;


namespace VelvoRia.SQLOrathor.Tablas
{
     public static class Net03CLientesZALVOVEX
     {
           public static string GetSQLCompleto()
           {
                 string sSql;

                 sSql = "Select CODCLI, FECCADUCPROG, FECCADUCMANTE, TIPOBD, VERSIONBD, TARJETARED, IPPUBLICA, NOMBREEQUIPO, CIFINTRODUCIDO, VERSIONANTERIOR, VERSIONACTUAL, "
                   + "FECHAVERSIONDAT, FECHAREGACT, VECESSOBREPASADO " +
                  "From Net03CLientesZALVOVEX";
                 
                 return sSql;
           }
     }
}
