/*
 * Builds contract, price-request and order documents from stored templates and writes their data
 * into the current user's temporary folder. The constructor fixes one .doc path in that folder.
 * CrearFichero writes the template bytes to that path and copies EvvaLix.dll beside it, and
 * IniciarFichero opens that file, so CrearFichero must run first. Each document method creates a
 * ZalvovexWord, sets its flags, registers placeholder replacements and one named table from
 * database lookups, and ends with GuardarDataSet on the same temporary folder. Every document type
 * has a parameterless overload plus matching BBDD and Transaccion overloads whose steps run in the
 * same order.
 */
using System;
using System.Diagnostics;
using System.Data;
using BrariTor;
using VelvoRia.SQLOrathor.Tablas;
using Zalvovex.BasesDatos;
using BrariTor.Office;
using System.IO;
using System.Windows.Forms;

namespace VelvoRia.LogicaNegocio
{
    /// <summary>
    /// Only CrearFichero and IniciarFichero use instance state. The document methods read the
    /// shared DatosUserGeneral values and their parameters, so they give the same output on any
    /// instance.
    /// </summary>
    public class Plantillas
    {
        /// <summary>
        /// Full path of the .doc file. It is set once in the constructor. CrearFichero writes to it
        /// and returns it, and IniciarFichero opens it.
        /// </summary>
        private String sRutaCompletaFicheroDoc;

        /// <summary>
        /// The name must not be null, because EndsWith is called on it before anything else. The
        /// result is always a path directly inside DatosUserGeneral.RutaDatosUsuarioTemporal.
        /// </summary>
        public Plantillas(string sNombreFicheroDoc)
        {
            // The check is case-sensitive. "Contrato" becomes "Contrato.doc", "Contrato.doc" stays
            // as it is, and "Contrato.DOC" becomes "Contrato.DOC.doc".
            if (!sNombreFicheroDoc.EndsWith(".doc"))
            {
                sNombreFicheroDoc += ".doc";
            }
            // The folder and the file name are joined with a literal backslash. A folder value
            // that already ends in a backslash therefore gives a doubled separator, and the path
            // is the same on every call for this instance.
            sRutaCompletaFicheroDoc = DatosUserGeneral.RutaDatosUsuarioTemporal + "\\" + sNombreFicheroDoc;
        }

        /// <summary>
        /// Loads the template stored under iCodPlantilla through the open BBDD connection, writes
        /// it to the instance path and returns that path. The return value is the string that
        /// IniciarFichero will later open.
        /// </summary>
        public string CrearFichero(Int64 iCodPlantilla, BBDD objBBDD)
        {
            try
            {
                // The whole template comes back as one byte array and is written in a single call.
                // The document is never built piece by piece.
                Byte[] arrConten = NetPlantillasWord.GetFichero(iCodPlantilla, objBBDD);
                // FileMode.Create replaces any earlier file at the same path. Running this twice
                // with different template codes leaves only the second template on disk.
                FileStream fs1 = new FileStream(sRutaCompletaFicheroDoc, FileMode.Create);
                fs1.Write(arrConten, 0, arrConten.Length);
                fs1.Close();
                // The final true argument lets the copy replace an EvvaLix.dll that is already in
                // the temporary folder. This copy runs after the document is written, so a failed
                // copy still raises the error below even though the .doc file now exists.
                BrariTor.Ficheros.CopiarFichero(Application.StartupPath + "\\EvvaLix.dll", DatosUserGeneral.RutaDatosUsuarioTemporal + "\\EvvaLix.dll", true);
                return sRutaCompletaFicheroDoc;
            }
            catch (Exception excCodigo)
            {
                // The original exception is only logged here. The exception thrown to the caller
                // carries the PLANTILLAS type and a message with the template code, for example a
                // newline followed by "Código de plantilla: 42" for code 42.
                BrariTor.Log.LogException(excCodigo);
                throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.PLANTILLAS, "\nCódigo de plantilla: " + Convert.ToString(iCodPlantilla));
            }
        }

        /// <summary>
        /// Follows the same steps as the BBDD overload, but reads the template inside the caller's
        /// Transaccion. It writes the same file and returns the same instance path.
        /// </summary>
        public String CrearFichero(long iCodPlantilla, Transaccion objTransaccion)
        {
            try
            {
                // The read goes through the caller's transaction, so it can see rows that
                // transaction has written but not yet committed.
                Byte[] arrConten = NetPlantillasWord.GetFichero(iCodPlantilla, objTransaccion);
                FileStream fs1 = new FileStream(sRutaCompletaFicheroDoc, FileMode.Create);
                fs1.Write(arrConten, 0, arrConten.Length);
                fs1.Close();
                // Copies the same library from the application's startup folder into the temporary
                // folder. The file name must match in both places.
                BrariTor.Ficheros.CopiarFichero(System.Windows.Forms.Application.StartupPath + "\\EvvaLix.dll", DatosUserGeneral.RutaDatosUsuarioTemporal + "\\EvvaLix.dll", true);
                return sRutaCompletaFicheroDoc;
            }
            catch (Exception excCodigo)
            {
                // Handles failures the same way as the BBDD overload: the cause goes to the log
                // and a PLANTILLAS exception naming the template code is thrown.
                BrariTor.Log.LogException(excCodigo);
                throw new VelvoRiaException((int) VelvoRiaException.eExceptionsTYPE.PLANTILLAS, "\nCódigo de plantilla: " + Convert.ToString(iCodPlantilla));
            }
        }

        /// <summary>
        /// Método que open el word
        /// </summary>
        public void IniciarFichero()
        {
            // With a bare file path, Process.Start opens the file in whatever program the system
            // associates with .doc. If CrearFichero has not written the file yet, the call fails
            // because there is nothing at the path.
            Process.Start(sRutaCompletaFicheroDoc);
        }


        /// <summary>
        /// Turns AplicarCambios off, keeps the application visible, disables automatic printing,
        /// and saves without registering any text replacement or table. These are the same three
        /// setter calls the data-filled overloads make, but with fixed values.
        /// </summary>
        public void ContratoSuministroArticulos()
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(false);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(false);
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Fills the supply-contract placeholders from the contract, its work site, its supplier
        /// and the current company, all read through objBBDD. It then adds the contract's article
        /// lines as the "Articulos" table and saves. Any exception from a lookup stops the method
        /// before GuardarDataSet runs.
        /// </summary>
        public void ContratoSuministroArticulos(Int64 iCodContrato, Boolean bImprimirAutomaticamente, BBDD objBBDD)
        {
            try
            {
                String sTmp;
                String sObra;
                Int64 iCodProveedor;
                String sEmpresa;
                DataTable dtApoderados;
                String sNIFApoderado;
                Int64 iTmp;
                Decimal dTmp;
                ZalvovexWord oWord = new ZalvovexWord();
                // AplicarCambios is true here, unlike in the parameterless overload. The caller's
                // flag decides whether printing is automatic.
                oWord.SetAplicarCambios(true);
                oWord.SetMostrarAplicacionWord(true);
                oWord.SetImprimirAuto(bImprimirAutomaticamente);
                // The work-site code and supplier code are looked up first, because the supplier
                // and work-site sections below are keyed on them rather than on the contract code.
                sObra = G7Contra.Obra(iCodContrato, objBBDD);
                iCodProveedor = G7Contra.Proveedor(iCodContrato, objBBDD);
                sEmpresa = DatosUserGeneral.Empresa;
                // Only the first returned row is used. If the company has several representatives,
                // the one that comes first in the table's order supplies the NIF, and through it
                // the job title and notary further down.
                dtApoderados = EmApo.dtDNIsApoderadosEmpresa(sEmpresa, objBBDD);
                if (dtApoderados.Rows.Count > 0)
                {
                    // Convert.ToString turns a DBNull cell into an empty string. A null NIF in the
                    // database therefore behaves the same as having no representative row at all.
                    sNIFApoderado = Convert.ToString(dtApoderados.Rows[0]["EmADNI"]).Trim();
                }
                else
                {
                    sNIFApoderado = "";
                }
                Decimal dPrecioTotal = G7Contra.GetPrecioTotal(iCodContrato, objBBDD);
                //*********** DATOS EMPRESA ***********
                sTmp = Empresa.Poblacion(sEmpresa, objBBDD).Trim();
                // Each text value is registered only when it is non-empty. A blank database field
                // leaves its ##ID_...## token without a registered replacement, rather than
                // registering an empty value.
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionEmp##", "Población Empresa", sTmp);
                // The "D" format gives the long date pattern of the current culture, with the
                // weekday and month names in that language. This string is never empty, so the
                // date token is always registered.
                sTmp = G7Contra.Fecha(iCodContrato, objBBDD).ToString("D");
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_FechaContrato##", "Fecha Contrato", sTmp);
                sTmp = Empresa.Descripcion(sEmpresa, objBBDD);
                // The company name and address are not trimmed, unlike most fields here. A value
                // made only of spaces passes the empty-string test and is registered as it is.
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreEmp##", "Nombre Empresa", sTmp);
                sTmp = Empresa.Direccion(sEmpresa, objBBDD);
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionEmp##", "Dirección Empresa", sTmp);
                sTmp = Convert.ToString(Empresa.CodigoPostal(sEmpresa, objBBDD));
                // The postcode is tested as text after conversion. If Empresa.CodigoPostal returns
                // a number, a zero value becomes "0" and is still registered, unlike the supplier
                // and work-site postcodes, which are tested against numeric zero.
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CPEmp##", "Código Postal Empresa", sTmp);
                sTmp = Empresa.ProvinciaDesc(sEmpresa, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaEmp##", "Provincia Empresa", sTmp);
                sTmp = Empresa.PaisDescripcion(sEmpresa, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PaisEmp##", "País Empresa", sTmp);
                sTmp = Empresa.CIF(sEmpresa, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CIFEmp##", "CIF Empresa", sTmp);
                sTmp = Empresa.Apoderado(sEmpresa, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreApoderadoEmp##", "Apoderado Empresa", sTmp);
                sTmp = sNIFApoderado;
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NIFApoderadoEmp##", "NIF Apoderado Empresa", sTmp);
                // Cargo and Notario are looked up even when no representative row was found. In
                // that case they are called with an empty NIF, and they register their tokens only
                // if that lookup returns non-empty text.
                sTmp = EmApo.Cargo(sEmpresa, sNIFApoderado, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CargoApoderadoEmp##", "Cargo Apoderado Empresa", sTmp);
                sTmp = EmApo.Notario(sEmpresa, sNIFApoderado, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NotarioApoderadoEmp##", "Notario Apoderado Empresa", sTmp);
                //*********** DATOS PROVEEDOR ***********
                sTmp = RePro.NombreCompleto(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreProv##", "Nombre Proveedor", sTmp);
                sTmp = RePro.Direccion(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionProv##", "Dirección Proveedor", sTmp);
                iTmp = RePro.CodigoPostal(iCodProveedor, objBBDD);
                // A postcode of 0 is treated as missing, so ##ID_CPProv## is not replaced. Any
                // non-zero code is written as plain digits, for example 28001 becomes "28001".
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_CPProv##", "Código Postal Proveedor", Convert.ToString(iTmp));
                sTmp = RePro.Ciudad(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionProv##", "Población Proveedor", sTmp);
                sTmp = RePro.Provincia(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaProv##", "Provincia Proveedor", sTmp);
                sTmp = RePro.DNI(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NIFProv##", "NIF/CIF Proveedor", sTmp);
                sTmp = RePro.NombreApoderado(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreApoderadoProv##", "Nombre Apoderado Proveedor", sTmp);
                sTmp = RePro.CargoApoderado(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CargoApoderadoProv##", "Cargo Apoderado Proveedor", sTmp);
                sTmp = RePro.NotarioApoderado(iCodProveedor, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NotarioApoderadoProv##", "Notario Apoderado Proveedor", sTmp);
                //*********** DATOS CONTRATO ***********
                iTmp = G7Contra.GetDiasEntrega(iCodContrato, objBBDD);
                // Zero delivery days counts as not set, so the token is only registered for a
                // non-zero count.
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_DiasEntrega##", "Días entrega", Convert.ToString(iTmp));
                dTmp = G7Contra.GetImporteAval(iCodContrato, objBBDD);
                // The guarantee, advance amount and advance percentage have no emptiness test, so
                // each token is always replaced and a zero becomes "0". Convert.ToString on a
                // decimal uses the current culture, so 1500.5 becomes "1500,5" in a Spanish
                // culture.
                oWord.ReemplazarTexto("##ID_ImporteAval##", "Aval", Convert.ToString(dTmp));
                dTmp = G7Contra.GetImporteAnticipo(iCodContrato, objBBDD);
                oWord.ReemplazarTexto("##ID_ImporteAnticipo##", "Importe Anticipo", Convert.ToString(dTmp));
                dTmp = G7Contra.GetPorcentajeAnticipo(iCodContrato, objBBDD);
                oWord.ReemplazarTexto("##ID_PorcentajeAnticipo##", "Porcentaje Anticipo", Convert.ToString(dTmp));
                // The payment-method code is trimmed before it is used as the key for
                // FPago.Descripcion. The description it returns is tested but not trimmed.
                sTmp = G7Contra.GetFormaPago(iCodContrato, objBBDD).Trim();
                sTmp = FPago.Descripcion(sTmp, objBBDD);
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_FormaPago##", "Forma Pago", sTmp);
                //*********** DATOS OBRA ***********
                sTmp = Obra.Descripcion(sObra, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreObra##", "Nombre Obra", sTmp);
                sTmp = Obra.Direccion(sObra, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionObra##", "Dirección Obra", sTmp);
                iTmp = Obra.CodigoPostal(sObra, objBBDD);
                // Same rule as the supplier postcode: a work-site postcode of 0 leaves
                // ##ID_CPObra## without a registered replacement.
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_CPObra##", "Código Postal Obra", Convert.ToString(iTmp));
                sTmp = Obra.Poblacion(sObra, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionObra##", "Población Obra", sTmp);
                sTmp = Obra.ProvinciaDesc(sObra, objBBDD).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaObra##", "Provincia Obra", sTmp);
                //*********** ARTICULOS ***********
                DataTable dtArticulosContrato = G7ProCon.dtGetArticulosContrato(iCodContrato, objBBDD);
                // The table must be registered under "Articulos" before the column calls. Each of
                // those calls refers to the table by this same name.
                oWord.InicializarTabla("Articulos", dtArticulosContrato);
                // Each call pairs a column name from the article DataTable with the label given as
                // the third argument. A column name that does not appear in dtArticulosContrato
                // has nothing to pair with.
                oWord.ReemplazarColumnaTabla("Articulos", "ArtCod", "Código Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "ArtDes", "Nombre Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "Precio", "Precio Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "FePetici", "Fecha Petición");
                oWord.ReemplazarColumnaTabla("Articulos", "FeRecepc", "Fecha Recepción");
                oWord.ReemplazarColumnaTabla("Articulos", "Descuent", "Descuento");
                oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
                // Saving is always the last step. Replacements and table settings registered after
                // this call would not be part of what gets saved.
                oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
            }
            catch (Exception excCodigo)
            {
                // The exception is not logged or wrapped, so lookup failures reach the caller as
                // they are. This differs from CrearFichero, which logs and raises a PLANTILLAS
                // exception.
                throw excCodigo;
            }
        }

        /// <summary>
        /// Same sequence as the BBDD overload, with every lookup going through objTransaccion.
        /// Changes to tokens, tests or column labels have to be made in both overloads to keep the
        /// two documents the same.
        /// </summary>
        public void ContratoSuministroArticulos(Int64 iCodContrato, Boolean bImprimirAutomaticamente, Transaccion objTransaccion)
        {
            try
            {
                String sTmp;
                String sObra;
                Int64 iCodProveedor;
                String sEmpresa;
                DataTable dtApoderados;
                String sNIFApoderado;
                Int64 iTmp;
                Decimal dTmp;
                ZalvovexWord oWord = new ZalvovexWord();
                oWord.SetAplicarCambios(true);
                oWord.SetMostrarAplicacionWord(true);
                oWord.SetImprimirAuto(bImprimirAutomaticamente);
                sObra = G7Contra.Obra(iCodContrato, objTransaccion);
                iCodProveedor = G7Contra.Proveedor(iCodContrato, objTransaccion);
                sEmpresa = DatosUserGeneral.Empresa;
                // Representative data read inside the transaction can include rows the caller has
                // inserted but not committed.
                dtApoderados = EmApo.dtDNIsApoderadosEmpresa(sEmpresa, objTransaccion);
                if (dtApoderados.Rows.Count > 0)
                {
                    // As in the BBDD overload, the first representative row decides the NIF, and
                    // an empty table or a null cell gives an empty string.
                    sNIFApoderado = Convert.ToString(dtApoderados.Rows[0]["EmADNI"]).Trim();
                }
                else
                {
                    sNIFApoderado = "";
                }
                Decimal dPrecioTotal = G7Contra.GetPrecioTotal(iCodContrato, objTransaccion);
                //*********** DATOS EMPRESA ***********
                sTmp = Empresa.Poblacion(sEmpresa, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionEmp##", "Población Empresa", sTmp);
                // The contract date becomes a long date string in the current culture and is never
                // empty, so ##ID_FechaContrato## is always registered.
                sTmp = G7Contra.Fecha(iCodContrato, objTransaccion).ToString("D");
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_FechaContrato##", "Fecha Contrato", sTmp);
                sTmp = Empresa.Descripcion(sEmpresa, objTransaccion);
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreEmp##", "Nombre Empresa", sTmp);
                sTmp = Empresa.Direccion(sEmpresa, objTransaccion);
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionEmp##", "Dirección Empresa", sTmp);
                // The company postcode is tested as text here too, so a numeric zero would still
                // be registered as "0".
                sTmp = Convert.ToString(Empresa.CodigoPostal(sEmpresa, objTransaccion));
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CPEmp##", "Código Postal Empresa", sTmp);
                sTmp = Empresa.ProvinciaDesc(sEmpresa, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaEmp##", "Provincia Empresa", sTmp);
                sTmp = Empresa.PaisDescripcion(sEmpresa, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PaisEmp##", "País Empresa", sTmp);
                sTmp = Empresa.CIF(sEmpresa, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CIFEmp##", "CIF Empresa", sTmp);
                sTmp = Empresa.Apoderado(sEmpresa, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreApoderadoEmp##", "Apoderado Empresa", sTmp);
                sTmp = sNIFApoderado;
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NIFApoderadoEmp##", "NIF Apoderado Empresa", sTmp);
                sTmp = EmApo.Cargo(sEmpresa, sNIFApoderado, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CargoApoderadoEmp##", "Cargo Apoderado Empresa", sTmp);
                sTmp = EmApo.Notario(sEmpresa, sNIFApoderado, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NotarioApoderadoEmp##", "Notario Apoderado Empresa", sTmp);
                //*********** DATOS PROVEEDOR ***********
                sTmp = RePro.NombreCompleto(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreProv##", "Nombre Proveedor", sTmp);
                sTmp = RePro.Direccion(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionProv##", "Dirección Proveedor", sTmp);
                iTmp = RePro.CodigoPostal(iCodProveedor, objTransaccion);
                // A supplier postcode of zero is skipped, matching the BBDD overload.
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_CPProv##", "Código Postal Proveedor", Convert.ToString(iTmp));
                sTmp = RePro.Ciudad(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionProv##", "Población Proveedor", sTmp);
                sTmp = RePro.Provincia(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaProv##", "Provincia Proveedor", sTmp);
                sTmp = RePro.DNI(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NIFProv##", "NIF/CIF Proveedor", sTmp);
                sTmp = RePro.NombreApoderado(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreApoderadoProv##", "Nombre Apoderado Proveedor", sTmp);
                sTmp = RePro.CargoApoderado(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_CargoApoderadoProv##", "Cargo Apoderado Proveedor", sTmp);
                sTmp = RePro.NotarioApoderado(iCodProveedor, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NotarioApoderadoProv##", "Notario Apoderado Proveedor", sTmp);
                //*********** DATOS CONTRATO ***********
                iTmp = G7Contra.GetDiasEntrega(iCodContrato, objTransaccion);
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_DiasEntrega##", "Días entrega", Convert.ToString(iTmp));
                dTmp = G7Contra.GetImporteAval(iCodContrato, objTransaccion);
                // The guarantee and advance values are written even when zero, using the current
                // culture's decimal separator.
                oWord.ReemplazarTexto("##ID_ImporteAval##", "Aval", Convert.ToString(dTmp));
                dTmp = G7Contra.GetImporteAnticipo(iCodContrato, objTransaccion);
                oWord.ReemplazarTexto("##ID_ImporteAnticipo##", "Importe Anticipo", Convert.ToString(dTmp));
                dTmp = G7Contra.GetPorcentajeAnticipo(iCodContrato, objTransaccion);
                oWord.ReemplazarTexto("##ID_PorcentajeAnticipo##", "Porcentaje Anticipo", Convert.ToString(dTmp));
                sTmp = G7Contra.GetFormaPago(iCodContrato, objTransaccion).Trim();
                // The payment-method description is found from the trimmed code that the contract
                // stores.
                sTmp = FPago.Descripcion(sTmp, objTransaccion);
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_FormaPago##", "Forma Pago", sTmp);
                //*********** DATOS OBRA ***********
                sTmp = Obra.Descripcion(sObra, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_NombreObra##", "Nombre Obra", sTmp);
                sTmp = Obra.Direccion(sObra, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_DireccionObra##", "Dirección Obra", sTmp);
                iTmp = Obra.CodigoPostal(sObra, objTransaccion);
                if (iTmp != 0)
                    oWord.ReemplazarTexto("##ID_CPObra##", "Código Postal Obra", Convert.ToString(iTmp));
                sTmp = Obra.Poblacion(sObra, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_PoblacionObra##", "Población Obra", sTmp);
                sTmp = Obra.ProvinciaDesc(sObra, objTransaccion).Trim();
                if (sTmp != "")
                    oWord.ReemplazarTexto("##ID_ProvinciaObra##", "Provincia Obra", sTmp);
                //*********** ARTICULOS ***********
                DataTable dtArticulosContrato = G7ProCon.dtGetArticulosContrato(iCodContrato, objTransaccion);
                // The table name "Articulos" must match what the template expects, and it must be
                // registered before its columns are mapped.
                oWord.InicializarTabla("Articulos", dtArticulosContrato);
                oWord.ReemplazarColumnaTabla("Articulos", "ArtCod", "Código Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "ArtDes", "Nombre Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "Precio", "Precio Artículo");
                oWord.ReemplazarColumnaTabla("Articulos", "FePetici", "Fecha Petición");
                oWord.ReemplazarColumnaTabla("Articulos", "FeRecepc", "Fecha Recepción");
                oWord.ReemplazarColumnaTabla("Articulos", "Descuent", "Descuento");
                oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
                // GuardarDataSet runs only after every lookup has succeeded. Any exception above
                // skips the save.
                oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
            }
            catch (Exception excCodigo)
            {
                // Rethrows to the caller without logging, like the BBDD overload.
                throw excCodigo;
            }
        }

        /// <summary>
        /// Same fixed setup as the other parameterless overloads: AplicarCambios is off, nothing is
        /// registered, and the result is saved to the temporary folder.
        /// </summary>
        public void PeticionPrecioArticulos()
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(false);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(false);
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Builds a price request for a list of articles that the caller supplies, for one work
        /// site and one supplier. Unlike the contract methods, it registers every token with no
        /// emptiness test, so empty lookups become empty replacements.
        /// </summary>
        public void PeticionPrecioArticulos(String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePeticion, DataTable objDataTableArticulos, Boolean bImprimirAutomaticamente,
            Transaccion objTransaccion)
        {
            // Nothing here is wrapped in try/catch, so any exception from a lookup goes straight
            // to the caller and the save at the end is skipped.
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_NombreEmpresa##", "Nombre empresa",
                Empresa.Descripcion(objTransaccion));
            // Some company lookups take only the transaction, while Poblacion and ProvinciaDesc
            // are given DatosUserGeneral.Empresa explicitly.
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objTransaccion));
            oWord.ReemplazarTexto("##ID_CodigoPostalEmpresa##", "CP empresa",
                Convert.ToString(Empresa.CodigoPostal(objTransaccion)));
            oWord.ReemplazarTexto("##ID_PoblacionEmpresa##", "Población empresa",
                Empresa.Poblacion(DatosUserGeneral.Empresa, objTransaccion));
            oWord.ReemplazarTexto("##ID_ProvinciaEmpresa##", "CP empresa",
                Empresa.ProvinciaDesc(DatosUserGeneral.Empresa, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionComplemento##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objTransaccion));
            oWord.ReemplazarTexto("##ID_Telefono##", "Teléfono",
                Empresa.Telefono(objTransaccion));
            oWord.ReemplazarTexto("##ID_FaxEmpresa##", "Fax empresa",
                Empresa.Fax(objTransaccion));
            oWord.ReemplazarTexto("##ID_EMailEmpresa##", "E-Mail empresa",
                Empresa.Email(objTransaccion));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_NombreContacto##", "Destinatario",
                ProConta.PrimerNombreContacto(iCodigoProveedor, objTransaccion));
            // This overload also fills the supplier's address, postcode, town and province and the
            // company name, postcode, town and province. The BBDD overload registers none of these
            // tokens, so the same template filled through BBDD leaves those placeholders without a
            // replacement.
            oWord.ReemplazarTexto("##ID_DireccionProveedor##", "Dirección proveedor",
                RePro.Direccion(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_CodigoPostalProveedor##", "CP proveedor",
                Convert.ToString(RePro.CodigoPostal(iCodigoProveedor, objTransaccion)));
            oWord.ReemplazarTexto("##ID_PoblacionProveedor##", "Población proveedor",
                RePro.Ciudad(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_ProvinciaProveedor##", "Provincia proveedor",
                RePro.Provincia(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objTransaccion));
            //--- Datos Usuario ---
            oWord.ReemplazarTexto("##ID_NombreUsuario##", "Nombre usuario",
                DatosUserGeneral.Nombre);
            //--- Fecha Petición ---
            oWord.ReemplazarTexto("##ID_FechaPeticion##", "Fecha petición",
                objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));
            //--- Datos obra ---
            oWord.ReemplazarTexto("##ID_Obra##", "Obra",
                sCodigoObra + " " + Obra.Descripcion(sCodigoObra, objTransaccion));
            // The work-site address and its complement are joined with one space. If the
            // complement is empty, the result ends with a trailing space.
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Dirección obra",
                Obra.Direccion(sCodigoObra, objTransaccion) + " " + Obra.DireccionComplemento(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_CodigoPostalObra##", "CP Obra",
                Convert.ToString(Obra.CodigoPostal(sCodigoObra, objTransaccion)));
            oWord.ReemplazarTexto("##ID_PoblacionObra##", "Población Obra",
                Obra.Poblacion(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_ProvinciaObra##", "Provincia Obra",
                Obra.ProvinciaDesc(sCodigoObra, objTransaccion));
            // The guarantee for this work site and supplier pair is converted with the current
            // culture and followed directly by a euro sign, so 300 becomes "300€" with no space
            // between.
            oWord.ReemplazarTexto("##ID_Aval##", "Aval",
                Convert.ToString(G7ProCon.Aval(sCodigoObra, iCodigoProveedor, objTransaccion)) + "€");
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Articulos", objDataTableArticulos);
            oWord.ReemplazarColumnaTabla("Articulos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Articulos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
            oWord.ReemplazarColumnaTabla("Articulos", "PreObservaciones", "Observaciones");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Registers a smaller set of tokens than the Transaccion overload. It has no company name,
        /// postcode, town or province, and no supplier address, postcode, town or province. The
        /// remaining steps and the table mapping are the same.
        /// </summary>
        public void PeticionPrecioArticulos(String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePeticion, DataTable objDataTableArticulos, Boolean bImprimirAutomaticamente,
            BBDD objBBDD)
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionComplemento##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objBBDD));
            oWord.ReemplazarTexto("##ID_Telefono##", "Teléfono",
                Empresa.Telefono(objBBDD));
            oWord.ReemplazarTexto("##ID_FaxEmpresa##", "Fax empresa",
                Empresa.Fax(objBBDD));
            oWord.ReemplazarTexto("##ID_EMailEmpresa##", "E-Mail empresa",
                Empresa.Email(objBBDD));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_NombreContacto##", "Destinatario",
                ProConta.PrimerNombreContacto(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objBBDD));
            //--- Datos Usuario ---
            oWord.ReemplazarTexto("##ID_NombreUsuario##", "Nombre usuario",
                DatosUserGeneral.Nombre);
            //--- Fecha Petición ---
            oWord.ReemplazarTexto("##ID_FechaPeticion##", "Fecha petición",
                objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));
            //--- Datos obra ---
            oWord.ReemplazarTexto("##ID_Obra##", "Obra",
                sCodigoObra + " " + Obra.Descripcion(sCodigoObra, objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Direccion obra",
                Obra.Direccion(sCodigoObra, objBBDD) + " " + Obra.DireccionComplemento(sCodigoObra, objBBDD));
            // The guarantee text is built the same way as in the Transaccion overload: the
            // culture-formatted amount with "€" appended.
            oWord.ReemplazarTexto("##ID_Aval##", "Aval",
                Convert.ToString(G7ProCon.Aval(sCodigoObra, iCodigoProveedor, objBBDD)) + "€");
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Articulos", objDataTableArticulos);
            oWord.ReemplazarColumnaTabla("Articulos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Articulos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
            oWord.ReemplazarColumnaTabla("Articulos", "PreObservaciones", "Observaciones");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Parameterless form for the breakdown price request. It registers nothing and saves with
        /// AplicarCambios off.
        /// </summary>
        public void PeticionPrecioDescompuestos()
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(false);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(false);
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Builds a price request for breakdown items. Its company fax and e-mail tokens are
        /// ##ID_Fax## and ##ID_EMail##, not the ##ID_FaxEmpresa## and ##ID_EMailEmpresa## used by
        /// the article request, so each template must use the token names of its own method.
        /// </summary>
        public void PeticionPrecioDescompuestos(String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePeticion, DataTable objDataTableDescompuestos, Boolean bImprimirAutomaticamente,
            Transaccion objTransaccion)
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionComplemento##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objTransaccion));
            oWord.ReemplazarTexto("##ID_Telefono##", "Teléfono",
                Empresa.Telefono(objTransaccion));
            // These token names only match a template that contains exactly ##ID_Fax##. A template
            // written with the article-request names would not be filled.
            oWord.ReemplazarTexto("##ID_Fax##", "Fax empresa",
                Empresa.Fax(objTransaccion));
            oWord.ReemplazarTexto("##ID_EMail##", "E-Mail empresa",
                Empresa.Email(objTransaccion));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_NombreContacto##", "Destinatario",
                ProConta.PrimerNombreContacto(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objTransaccion));
            //--- Datos Usuario ---
            oWord.ReemplazarTexto("##ID_NombreUsuario##", "Nombre usuario",
                DatosUserGeneral.Nombre);
            //--- Fecha Petición ---
            oWord.ReemplazarTexto("##ID_FechaPeticion##", "Fecha petición",
                objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));
            //--- Datos obra ---
            oWord.ReemplazarTexto("##ID_Obra##", "Obra",
                sCodigoObra + " " + Obra.Descripcion(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Direccion obra",
                Obra.Direccion(sCodigoObra, objTransaccion) + " " + Obra.DireccionComplemento(sCodigoObra, objTransaccion));
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Descompuestos", objDataTableDescompuestos);
            oWord.ReemplazarColumnaTabla("Descompuestos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Tipo", "Tipo");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Unidades", "Unidades");
            // Aval and Tipo are expected as columns of the caller's DataTable, along with Codigo,
            // Descripcion, Unidades and PreObservaciones.
            oWord.ReemplazarColumnaTabla("Descompuestos", "Aval", "Aval");
            oWord.ReemplazarColumnaTabla("Descompuestos", "PreObservaciones", "Observaciones");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Registers the same tokens and table columns as the Transaccion overload, but reads
        /// through objBBDD. The two overloads stay identical apart from the data source.
        /// </summary>
        public void PeticionPrecioDescompuestos(String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePeticion, DataTable objDataTableDescompuestos, Boolean bImprimirAutomaticamente,
            BBDD objBBDD)
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionComplemento##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objBBDD));
            oWord.ReemplazarTexto("##ID_Telefono##", "Teléfono",
                Empresa.Telefono(objBBDD));
            // Uses the same shorter fax and e-mail token names as the Transaccion overload of this
            // method.
            oWord.ReemplazarTexto("##ID_Fax##", "Fax empresa",
                Empresa.Fax(objBBDD));
            oWord.ReemplazarTexto("##ID_EMail##", "E-Mail empresa",
                Empresa.Email(objBBDD));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_NombreContacto##", "Destinatario",
                ProConta.PrimerNombreContacto(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objBBDD));
            //--- Datos Usuario ---
            oWord.ReemplazarTexto("##ID_NombreUsuario##", "Nombre usuario",
                DatosUserGeneral.Nombre);
            //--- Fecha Petición ---
            oWord.ReemplazarTexto("##ID_FechaPeticion##", "Fecha petición",
                objDateTimePeticion.ToString("dd/MM/yyyy HH:mm:ss"));
            //--- Datos obra ---
            oWord.ReemplazarTexto("##ID_Obra##", "Obra",
                sCodigoObra + " " + Obra.Descripcion(sCodigoObra, objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Direccion obra",
                Obra.Direccion(sCodigoObra, objBBDD) + " " + Obra.DireccionComplemento(sCodigoObra, objBBDD));
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Descompuestos", objDataTableDescompuestos);
            oWord.ReemplazarColumnaTabla("Descompuestos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Tipo", "Tipo");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Unidades", "Unidades");
            oWord.ReemplazarColumnaTabla("Descompuestos", "Aval", "Aval");
            oWord.ReemplazarColumnaTabla("Descompuestos", "PreObservaciones", "Observaciones");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Parameterless order document. It has the same setup as the other parameterless methods
        /// and nothing is filled in.
        /// </summary>
        public void PedidoArticulos()
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(false);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(false);
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Fills a purchase order. The order number and company select the header data, and the
        /// caller passes the work site, supplier, date and article lines. Every token is registered
        /// without an emptiness test.
        /// </summary>
        public void PedidoArticulos(Int64 iNumeroPedido, String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePedido, DataTable objDataTableArticulos,
            Boolean bImprimirAutomaticamente, BBDD objBBDD)
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionComplementoEmpresa##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objBBDD));
            oWord.ReemplazarTexto("##ID_CIFEmpresa##", "CIF",
                Empresa.CIF(objBBDD));
            oWord.ReemplazarTexto("##ID_TelefonoEmpresa##", "Teléfono",
                Empresa.Telefono(objBBDD));
            oWord.ReemplazarTexto("##ID_FaxEmpresa##", "Fax empresa",
                Empresa.Fax(objBBDD));
            oWord.ReemplazarTexto("##ID_EMailEmpresa##", "E-Mail empresa",
                Empresa.Email(objBBDD));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_CodigoProveedor##", "Destinatario",
                Convert.ToString(iCodigoProveedor));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objBBDD));
            // Several supplier tokens share the label "Nombre proveedor". Only the token, as the
            // first argument, decides where each value goes.
            oWord.ReemplazarTexto("##ID_DireccionProveedor##", "Nombre proveedor",
                RePro.Direccion(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionComplementoProveedor##", "Nombre proveedor",
                RePro.DireccionComplemento(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_CIFProveedor##", "Nombre proveedor",
                RePro.DNI(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_TelefonoProveedor##", "Nombre proveedor",
                RePro.Telefono(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objBBDD));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objBBDD));
            //--- Datos de Obra ---
            oWord.ReemplazarTexto("##ID_CodigoObra##", "Código obra", sCodigoObra);
            oWord.ReemplazarTexto("##ID_DescripcionObra##", "Descripción obra",
                Obra.Descripcion(sCodigoObra, objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Direccion obra",
                Obra.Direccion(sCodigoObra, objBBDD));
            oWord.ReemplazarTexto("##ID_DireccionComplementoObra##", "Código postal, población y provincia obra",
                Obra.DireccionComplemento(sCodigoObra, objBBDD));
            // The site manager token is filled from Obra.JefeProduccion for this work site.
            oWord.ReemplazarTexto("##ID_EncargadoObra##", "Encargado obra",
                Obra.JefeProduccion(sCodigoObra, objBBDD));
            oWord.ReemplazarTexto("##ID_NumeroPedido##", "Número pedido",
                Convert.ToString(iNumeroPedido));
            // The payment method and delivery date come from the order header, found by the
            // company from DatosUserGeneral and the order number. An order number with no header
            // there depends on what PediCab returns.
            oWord.ReemplazarTexto("##ID_FormaPago##", "Forma de pago",
                PediCab.FormaPago(DatosUserGeneral.Empresa, iNumeroPedido, objBBDD));
            oWord.ReemplazarTexto("##ID_FechaPedido##", "Fecha de pedido",
                objDateTimePedido.ToString("dd/MM/yyyy HH:mm:ss"));
            // The delivery date uses the same 24-hour, zero-padded pattern as the order date. If
            // the header has no time part, the time appears as 00:00:00.
            oWord.ReemplazarTexto("##ID_FechaEntrega##", "Fecha de entrega",
                PediCab.FechaEntrega(DatosUserGeneral.Empresa, iNumeroPedido, objBBDD).ToString("dd/MM/yyyy HH:mm:ss"));
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Articulos", objDataTableArticulos);
            oWord.ReemplazarColumnaTabla("Articulos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Articulos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Articulos", "Descuento", "Descuento");
            oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
            oWord.ReemplazarColumnaTabla("Articulos", "Precio", "Precio");
            oWord.ReemplazarColumnaTabla("Articulos", "Importe", "Importe");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }

        /// <summary>
        /// Same order document as the BBDD overload, read through objTransaccion. An order header
        /// written earlier in the same transaction can be seen by the PediCab lookups.
        /// </summary>
        public void PedidoArticulos(Int64 iNumeroPedido, String sCodigoObra, Int64 iCodigoProveedor,
            DateTime objDateTimePedido, DataTable objDataTableArticulos,
            Boolean bImprimirAutomaticamente, Transaccion objTransaccion)
        {
            ZalvovexWord oWord = new ZalvovexWord();
            oWord.SetAplicarCambios(true);
            oWord.SetMostrarAplicacionWord(true);
            oWord.SetImprimirAuto(bImprimirAutomaticamente);
            //--- Datos Empresa ---
            oWord.ReemplazarTexto("##ID_DireccionEmpresa##", "Dirección empresa",
                Empresa.Direccion(objTransaccion));
            // The company address complement has its own token,
            // ##ID_DireccionComplementoEmpresa##, in order documents. The request documents use a
            // shorter token for this.
            oWord.ReemplazarTexto("##ID_DireccionComplementoEmpresa##", "Código postal, población y provincia empresa",
                Empresa.DireccionComplemento(objTransaccion));
            oWord.ReemplazarTexto("##ID_CIFEmpresa##", "CIF",
                Empresa.CIF(objTransaccion));
            oWord.ReemplazarTexto("##ID_TelefonoEmpresa##", "Teléfono",
                Empresa.Telefono(objTransaccion));
            oWord.ReemplazarTexto("##ID_FaxEmpresa##", "Fax empresa",
                Empresa.Fax(objTransaccion));
            oWord.ReemplazarTexto("##ID_EMailEmpresa##", "E-Mail empresa",
                Empresa.Email(objTransaccion));
            //--- Datos Proveedor ---
            oWord.ReemplazarTexto("##ID_CodigoProveedor##", "Destinatario",
                Convert.ToString(iCodigoProveedor));
            oWord.ReemplazarTexto("##ID_NombreProveedor##", "Nombre proveedor",
                RePro.NombreCompleto(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionProveedor##", "Nombre proveedor",
                RePro.Direccion(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionComplementoProveedor##", "Nombre proveedor",
                RePro.DireccionComplemento(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_CIFProveedor##", "Nombre proveedor",
                RePro.DNI(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_TelefonoProveedor##", "Nombre proveedor",
                RePro.Telefono(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_FaxProveedor##", "Fax proveedor",
                RePro.Fax(iCodigoProveedor, objTransaccion));
            oWord.ReemplazarTexto("##ID_EMailProveedor##", "E-Mail proveedor",
                RePro.Email(iCodigoProveedor, objTransaccion));
            //--- Datos de Obra ---
            oWord.ReemplazarTexto("##ID_CodigoObra##", "Código obra", sCodigoObra);
            oWord.ReemplazarTexto("##ID_DescripcionObra##", "Descripción obra",
                Obra.Descripcion(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionObra##", "Direccion obra",
                Obra.Direccion(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_DireccionComplementoObra##", "Código postal, población y provincia obra",
                Obra.DireccionComplemento(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_EncargadoObra##", "Encargado obra",
                Obra.JefeProduccion(sCodigoObra, objTransaccion));
            oWord.ReemplazarTexto("##ID_NumeroPedido##", "Número pedido",
                Convert.ToString(iNumeroPedido));
            // This payment-method lookup uses the same company and order number key as in the BBDD
            // overload.
            oWord.ReemplazarTexto("##ID_FormaPago##", "Forma de pago",
                PediCab.FormaPago(DatosUserGeneral.Empresa, iNumeroPedido, objTransaccion));
            oWord.ReemplazarTexto("##ID_FechaPedido##", "Fecha de pedido",
                objDateTimePedido.ToString("dd/MM/yyyy HH:mm:ss"));
            oWord.ReemplazarTexto("##ID_FechaEntrega##", "Fecha de entrega",
                PediCab.FechaEntrega(DatosUserGeneral.Empresa, iNumeroPedido, objTransaccion).ToString("dd/MM/yyyy HH:mm:ss"));
            //--- "Insertar tabla" ---
            oWord.InicializarTabla("Articulos", objDataTableArticulos);
            oWord.ReemplazarColumnaTabla("Articulos", "Codigo", "Código");
            oWord.ReemplazarColumnaTabla("Articulos", "Descripcion", "Descripción");
            oWord.ReemplazarColumnaTabla("Articulos", "Descuento", "Descuento");
            oWord.ReemplazarColumnaTabla("Articulos", "Unidades", "Unidades");
            oWord.ReemplazarColumnaTabla("Articulos", "Precio", "Precio");
            oWord.ReemplazarColumnaTabla("Articulos", "Importe", "Importe");
            oWord.GuardarDataSet(DatosUserGeneral.RutaDatosUsuarioTemporal);
        }
    }
}
