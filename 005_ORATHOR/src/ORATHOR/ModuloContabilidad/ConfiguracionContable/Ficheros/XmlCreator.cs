/*
 * Builds XML files from accounting records and saves them to a path. createArchivo writes an "iva"
 * root holding company and period header fields followed by compras, ventas and anulados sections.
 * createArchivoREOC writes a "reoc" root with a three-field header and a differently shaped
 * compras section. Each section method appends its container to doc.DocumentElement, so it must
 * run after the root element exists; per-record helpers then add one detail element per list
 * entry. Every leaf element comes from createElement, and elements appear in the output in the
 * order of the AppendChild calls.
 */
using System.Xml;
using VelvoRia.Core.Comunes;


namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    /// <summary>
    /// Stateless and fully static: the XmlDocument being built is passed from method to method
    /// instead of being kept in a field, so separate calls share nothing.
    /// </summary>
    public class XmlCreator
    {

        /// <summary>
        /// Creates an element with an empty prefix and an empty namespace URI in doc, so tags are
        /// written without a namespace. Text is set only when value differs from string.Empty, so
        /// "" gives an element with no child nodes. A null value is not caught by this check and
        /// reaches the InnerText setter.
        /// </summary>
        private static XmlElement createElement(string name, string value, XmlDocument doc)
        {
            XmlElement node = doc.CreateElement("", name, "");
            if (value != string.Empty)
                node.InnerText = value;
            return node;
        }

        /// <summary>
        /// ruc is written as rucContador, while numeroRuc comes from empresa.Cif. compras must hold
        /// only DetalleCompra objects and ventas only DetalleVenta objects, or the casts in the
        /// helpers throw InvalidCastException. Each anulados row needs at least seven entries.
        /// </summary>
        public static void createArchivo(string ruc, EmpresaOrathor empresa, string anio, string mes, string idRepre, string tipoIdRepre, System.Collections.ArrayList compras, System.Collections.ArrayList ventas, string[][] anulados, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            XmlNode anexos;

            // DocumentElement is still null here, so InsertBefore with a null reference node
            // appends the declaration to the empty document, making it the first node.
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            doc.InsertBefore(xmldecl, doc.DocumentElement);

            // Once this root is appended, doc.DocumentElement returns it; every following append
            // and all section methods depend on that.
            anexos = doc.CreateElement("iva");
            doc.AppendChild(anexos);

            // The eleven header fields are always written, in this fixed order, even when a value
            // is empty.
            doc.DocumentElement.AppendChild(createElement("numeroRuc", empresa.Cif, doc));
            doc.DocumentElement.AppendChild(createElement("razonSocial", empresa.Denominacion, doc));
            doc.DocumentElement.AppendChild(createElement("direccionMatriz", empresa.Domicilio, doc));
            doc.DocumentElement.AppendChild(createElement("telefono", empresa.Telefono, doc));
            doc.DocumentElement.AppendChild(createElement("fax", empresa.Fax, doc));
            doc.DocumentElement.AppendChild(createElement("email", empresa.EMail, doc));
            doc.DocumentElement.AppendChild(createElement("tpIdRepre", tipoIdRepre, doc));
            doc.DocumentElement.AppendChild(createElement("idRepre", idRepre, doc));
            doc.DocumentElement.AppendChild(createElement("rucContador", ruc, doc));
            doc.DocumentElement.AppendChild(createElement("anio", anio, doc));
            doc.DocumentElement.AppendChild(createElement("mes", mes, doc));
            // Sections are appended in the order compras, ventas, anulados. Each container is
            // created even when its list is empty, so an empty list still yields an empty section
            // element.
            createCompras(compras, doc);
            createVentas(ventas, doc);
            createAnulados(anulados, doc);

            // Save writes the document to the path in fileName, replacing any existing file there.
            doc.Save(fileName);
        }

        /// <summary>
        /// Same declaration and root steps as createArchivo, but with a "reoc" root and only three
        /// header fields. It has no ventas or anulados sections.
        /// </summary>
        public static void createArchivoREOC(string ruc, EmpresaOrathor empresa, string anio, string mes, string idRepre, string tipoIdRepre, System.Collections.ArrayList compras, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmldecl;
            XmlNode reoc;

            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "");
            doc.InsertBefore(xmldecl, doc.DocumentElement);

            reoc = doc.CreateElement("reoc");
            doc.AppendChild(reoc);

            doc.DocumentElement.AppendChild(createElement("numeroRuc", empresa.Cif, doc));
            doc.DocumentElement.AppendChild(createElement("anio", anio, doc));
            doc.DocumentElement.AppendChild(createElement("mes", mes, doc));

            // The REOC purchase layout differs from createCompras in tag names, order and which
            // fields are optional, so the two helpers cannot be swapped.
            createComprasREOC(compras, doc);

            doc.Save(fileName);
        }


        /// <summary>
        /// Appends a "compras" element to the root and adds one detalleCompras per entry, keeping
        /// the list order. Zero entries give an empty compras element.
        /// </summary>
        public static void createCompras(System.Collections.ArrayList comprasArray, XmlDocument doc)
        {
            XmlElement xmlCompras = doc.CreateElement("", "compras", "");
            doc.DocumentElement.AppendChild(xmlCompras);
            for (int i = 0; i < comprasArray.Count; i++)
            {
                createDetalleCompras(doc, (DetalleCompra)comprasArray[i], xmlCompras);
            }
        }

        /// <summary>
        /// Writes one purchase in a fixed field order. The detail element is attached to its parent
        /// before it is filled; this works because every node belongs to the same doc.
        /// </summary>
        private static void createDetalleCompras(XmlDocument doc, DetalleCompra detalle, XmlElement compras)
        {
            XmlElement xmlCompraDetalle = doc.CreateElement("", "detalleCompras", "");
            compras.AppendChild(xmlCompraDetalle);

            xmlCompraDetalle.AppendChild(createElement("codSustento", detalle.getCodSustento(), doc));
            xmlCompraDetalle.AppendChild(createElement("devIva", detalle.getDevIva(), doc));
            xmlCompraDetalle.AppendChild(createElement("tpIdProv", detalle.getTpIdProv(), doc));
            xmlCompraDetalle.AppendChild(createElement("idProv", detalle.getIdProv(), doc));
            xmlCompraDetalle.AppendChild(createElement("tipoComprobante", detalle.getTipoComprobante(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaRegistro", detalle.getFechaRegistro(), doc));
            xmlCompraDetalle.AppendChild(createElement("establecimiento", detalle.getEstablecimiento(), doc));
            xmlCompraDetalle.AppendChild(createElement("puntoEmision", detalle.getPuntoEmision(), doc));
            xmlCompraDetalle.AppendChild(createElement("secuencial", detalle.getSecuencial(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaEmision", detalle.getFechaEmision(), doc));
            xmlCompraDetalle.AppendChild(createElement("autorizacion", detalle.getAutorizacion(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaCaducidad", detalle.getFechaCaducidad(), doc));
            xmlCompraDetalle.AppendChild(createElement("baseImponible", detalle.getBaseImponible(), doc));
            xmlCompraDetalle.AppendChild(createElement("baseImpGrav", detalle.getBaseImpGrav(), doc));
            xmlCompraDetalle.AppendChild(createElement("porcentajeIva", detalle.getPorcentajeIva(), doc));
            xmlCompraDetalle.AppendChild(createElement("montoIva", detalle.getMontoIva(), doc));
            xmlCompraDetalle.AppendChild(createElement("baseImpIce", detalle.getBaseImpIce(), doc));
            xmlCompraDetalle.AppendChild(createElement("porcentajeIce", detalle.getPorcentajeIce(), doc));
            xmlCompraDetalle.AppendChild(createElement("montoIce", detalle.getMontoIce(), doc));
            xmlCompraDetalle.AppendChild(createElement("montoIvaBienes", detalle.getMontoIvaBienes(), doc));
            xmlCompraDetalle.AppendChild(createElement("porRetBienes", detalle.getPorRetBienes(), doc));
            xmlCompraDetalle.AppendChild(createElement("valorRetBienes", detalle.getValorRetBienes(), doc));
            xmlCompraDetalle.AppendChild(createElement("montoIvaServicios", detalle.getMontoIvaServicios(), doc));
            xmlCompraDetalle.AppendChild(createElement("porRetServicios", detalle.getPorRetServicios(), doc));
            xmlCompraDetalle.AppendChild(createElement("valorRetServicios", detalle.getValorRetServicios(), doc));

            // An "air" element is always written, even for a purchase with no Air entries, in
            // which case it stays empty. Each Air adds one detalleAir holding four fields.
            XmlElement xmlAir = createElement("air", "", doc);
            xmlCompraDetalle.AppendChild(xmlAir);

            System.Collections.ArrayList airs = detalle.getAirs();
            for (int i = 0; i < airs.Count; i++)
            {
                Air air = (Air)airs[i];
                XmlElement xddair = createElement("detalleAir", "", doc);
                xmlAir.AppendChild(xddair);
                xddair.AppendChild(createElement("codRetAir", air.getCodRetAir(), doc));
                xddair.AppendChild(createElement("baseImpAir", air.getBaseImpAir(), doc));
                xddair.AppendChild(createElement("porcentajeAir", air.getPorcentajeAir(), doc));
                xddair.AppendChild(createElement("valRetAir", air.getValRetAir(), doc));
            }

            // Unlike the fields above, the five retention fields are written only when non-empty.
            // Each is checked on its own, so some may appear without the others. A null value
            // passes the check.
            if (detalle.getEstabRetencion1() != string.Empty)
                xmlCompraDetalle.AppendChild(createElement("estabRetencion1", detalle.getEstabRetencion1(), doc));


            if (detalle.getPtoEmiRetencion1() != string.Empty)
                xmlCompraDetalle.AppendChild(createElement("ptoEmiRetencion1", detalle.getPtoEmiRetencion1(), doc));

            if (detalle.getSecRetencion1() != string.Empty)
                xmlCompraDetalle.AppendChild(createElement("secRetencion1", detalle.getSecRetencion1(), doc));

            if (detalle.getAutRetencion1() != string.Empty)
                xmlCompraDetalle.AppendChild(createElement("autRetencion1", detalle.getAutRetencion1(), doc));

            if (detalle.getFechaEmiRet1() != string.Empty)
                xmlCompraDetalle.AppendChild(createElement("fechaEmiRet1", detalle.getFechaEmiRet1(), doc));

            // The six modified-document fields are always written, even when empty.
            xmlCompraDetalle.AppendChild(createElement("docModificado", detalle.getDocModificado(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaEmiModificado", detalle.getFechaEmiModificado(), doc));
            xmlCompraDetalle.AppendChild(createElement("estabModificado", detalle.getEstabModificado(), doc));
            xmlCompraDetalle.AppendChild(createElement("ptoEmiModificado", detalle.getPtoEmiModificado(), doc));
            xmlCompraDetalle.AppendChild(createElement("secModificado", detalle.getSecModificado(), doc));
            xmlCompraDetalle.AppendChild(createElement("autModificado", detalle.getAutModificado(), doc));

        }


        /// <summary>
        /// Same container pattern as createCompras, but each entry goes through the REOC detail
        /// builder.
        /// </summary>
        public static void createComprasREOC(System.Collections.ArrayList comprasArray, XmlDocument doc)
        {
            XmlElement xmlCompras = doc.CreateElement("", "compras", "");
            doc.DocumentElement.AppendChild(xmlCompras);
            for (int i = 0; i < comprasArray.Count; i++)
            {
                createDetalleComprasREOC(doc, (DetalleCompra)comprasArray[i], xmlCompras);
            }
        }

        /// <summary>
        /// Reads the same DetalleCompra getters under shorter tag names, for example tipoComp from
        /// getTipoComprobante and aut from getAutorizacion. Here aut comes before estab, while in
        /// createDetalleCompras autorizacion comes after fechaEmision.
        /// </summary>
        private static void createDetalleComprasREOC(XmlDocument doc, DetalleCompra detalle, XmlElement compras)
        {
            XmlElement xmlCompraDetalle = doc.CreateElement("", "detalleCompras", "");
            compras.AppendChild(xmlCompraDetalle);

            xmlCompraDetalle.AppendChild(createElement("tpIdProv", detalle.getTpIdProv(), doc));
            xmlCompraDetalle.AppendChild(createElement("idProv", detalle.getIdProv(), doc));

            xmlCompraDetalle.AppendChild(createElement("tipoComp", detalle.getTipoComprobante(), doc));
            xmlCompraDetalle.AppendChild(createElement("aut", detalle.getAutorizacion(), doc));
            xmlCompraDetalle.AppendChild(createElement("estab", detalle.getEstablecimiento(), doc));
            xmlCompraDetalle.AppendChild(createElement("ptoEmi", detalle.getPuntoEmision(), doc));
            xmlCompraDetalle.AppendChild(createElement("sec", detalle.getSecuencial(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaEmiCom", detalle.getFechaEmision(), doc));

            // As in the iva layout, "air" is always present even when the Air list is empty.
            XmlElement xmlAir = createElement("air", "", doc);
            xmlCompraDetalle.AppendChild(xmlAir);

            System.Collections.ArrayList airs = detalle.getAirs();
            for (int i = 0; i < airs.Count; i++)
            {
                Air air = (Air)airs[i];
                XmlElement xddair = createElement("detalleAir", "", doc);
                xmlAir.AppendChild(xddair);
                xddair.AppendChild(createElement("codRetAir", air.getCodRetAir(), doc));
                // This detalleAir has seven children instead of four. porcentaje comes before
                // baseImpAir, and base0, baseGrav and baseNoGrav come from the Air base getters.
                xddair.AppendChild(createElement("porcentaje", air.getPorcentajeAir(), doc));
                xddair.AppendChild(createElement("baseImpAir", air.getBaseImpAir(), doc));
                xddair.AppendChild(createElement("base0", air.getBaseImponible(), doc));
                xddair.AppendChild(createElement("baseGrav", air.getBaseImpGrav(), doc));
                xddair.AppendChild(createElement("baseNoGrav", air.getBaseImpNoGrav(), doc));
                xddair.AppendChild(createElement("valRetAir", air.getValRetAir(), doc));
            }


            // Unlike createDetalleCompras, the retention fields are always written here, even when
            // empty, with autRet first.
            xmlCompraDetalle.AppendChild(createElement("autRet", detalle.getAutRetencion1(), doc));
            xmlCompraDetalle.AppendChild(createElement("estabRet", detalle.getEstabRetencion1(), doc));
            xmlCompraDetalle.AppendChild(createElement("ptoEmiRet", detalle.getPtoEmiRetencion1(), doc));
            xmlCompraDetalle.AppendChild(createElement("secRet", detalle.getSecRetencion1(), doc));
            xmlCompraDetalle.AppendChild(createElement("fechaEmiRet", detalle.getFechaEmiRet1(), doc));

        }

        /// <summary>
        /// Appends a "ventas" element to the root with one detalleVentas per entry. Any entry that
        /// is not a DetalleVenta throws on the cast.
        /// </summary>
        public static void createVentas(System.Collections.ArrayList ventas, XmlDocument doc)
        {
            XmlElement xmlVentas = doc.CreateElement("", "ventas", "");
            doc.DocumentElement.AppendChild(xmlVentas);
            for (int i = 0; i < ventas.Count; i++)
            {
                createDetalleVentas(doc, (DetalleVenta)ventas[i], xmlVentas);
            }
        }

        /// <summary>
        /// Writes one sale's 21 fields in a fixed order, each always present even when empty,
        /// followed by an "air" block built the same four-field way as in createDetalleCompras.
        /// </summary>
        private static void createDetalleVentas(XmlDocument doc, DetalleVenta detalle, XmlElement ventas)
        {
            XmlElement xmlVentasDetalle = doc.CreateElement("", "detalleVentas", "");
            ventas.AppendChild(xmlVentasDetalle);

            xmlVentasDetalle.AppendChild(createElement("tpIdCliente", detalle.getTpIdCliente(), doc));
            xmlVentasDetalle.AppendChild(createElement("idCliente", detalle.getIdCliente(), doc));
            xmlVentasDetalle.AppendChild(createElement("tipoComprobante", detalle.getTipoComprobante(), doc));
            xmlVentasDetalle.AppendChild(createElement("fechaRegistro", detalle.getFechaRegistro(), doc));
            xmlVentasDetalle.AppendChild(createElement("numeroComprobantes", detalle.getNumeroComprobantes(), doc));
            xmlVentasDetalle.AppendChild(createElement("fechaEmision", detalle.getFechaEmision(), doc));
            xmlVentasDetalle.AppendChild(createElement("baseImponible", detalle.getBaseImponible(), doc));
            xmlVentasDetalle.AppendChild(createElement("ivaPresuntivo", detalle.getIvaPresuntivo(), doc));
            xmlVentasDetalle.AppendChild(createElement("baseImpGrav", detalle.getBaseImpGrav(), doc));
            xmlVentasDetalle.AppendChild(createElement("porcentajeIva", detalle.getPorcentajeIva(), doc));
            xmlVentasDetalle.AppendChild(createElement("montoIva", detalle.getMontoIva(), doc));
            xmlVentasDetalle.AppendChild(createElement("baseImpIce", detalle.getBaseImpIce(), doc));
            xmlVentasDetalle.AppendChild(createElement("porcentajeIce", detalle.getPorcentajeIce(), doc));
            xmlVentasDetalle.AppendChild(createElement("montoIce", detalle.getMontoIce(), doc));
            xmlVentasDetalle.AppendChild(createElement("montoIvaBienes", detalle.getMontoIvaBienes(), doc));
            xmlVentasDetalle.AppendChild(createElement("porRetBienes", detalle.getPorRetBienes(), doc));
            xmlVentasDetalle.AppendChild(createElement("valorRetBienes", detalle.getValorRetBienes(), doc));
            xmlVentasDetalle.AppendChild(createElement("montoIvaServicios", detalle.getMontoIvaServicios(), doc));
            xmlVentasDetalle.AppendChild(createElement("porRetServicios", detalle.getPorRetServicios(), doc));
            xmlVentasDetalle.AppendChild(createElement("valorRetServicios", detalle.getValorRetServicios(), doc));
            xmlVentasDetalle.AppendChild(createElement("retPresuntiva", detalle.getRetPresuntiva(), doc));

            XmlElement xmlAir = createElement("air", "", doc);
            xmlVentasDetalle.AppendChild(xmlAir);

            System.Collections.ArrayList airs = detalle.getAirs();
            for (int i = 0; i < airs.Count; i++)
            {
                Air air = (Air)airs[i];
                XmlElement xddair = createElement("detalleAir", "", doc);
                // Two statements share this line: the detalleAir is attached first, then its first
                // child codRetAir is added.
                xmlAir.AppendChild(xddair); xddair.AppendChild(createElement("codRetAir", air.getCodRetAir(), doc));
                xddair.AppendChild(createElement("baseImpAir", air.getBaseImpAir(), doc));
                xddair.AppendChild(createElement("porcentajeAir", air.getPorcentajeAir(), doc));
                xddair.AppendChild(createElement("valRetAir", air.getValRetAir(), doc));

            }


        }

        /// <summary>
        /// Each inner array of the jagged array becomes one detalleAnulados. A zero-length array
        /// gives an empty anulados element.
        /// </summary>
        public static void createAnulados(string[][] anulados, XmlDocument doc)
        {
            XmlElement xmlAnulados = doc.CreateElement("", "anulados", "");
            doc.DocumentElement.AppendChild(xmlAnulados);
            for (int i = 0; i < anulados.Length; i++)
            {
                createDetalleAnulados(doc, anulados[i], xmlAnulados);
            }
        }

        /// <summary>
        /// Reads the row by position, and the output order differs from the index order. A row
        /// {a0..a6} is written as tipoComprobante=a0, establecimiento=a1, puntoEmision=a2,
        /// secuencialInicio=a5, secuencialFin=a6, autorizacion=a3, fechaAnulacion=a4. A row shorter
        /// than seven entries throws IndexOutOfRangeException after the detail element has already
        /// been attached.
        /// </summary>
        private static void createDetalleAnulados(XmlDocument doc, string[] detalle, XmlElement anuladosXml)
        {
            XmlElement xmlAnuladosDetalle = doc.CreateElement("", "detalleAnulados", "");
            anuladosXml.AppendChild(xmlAnuladosDetalle);

            xmlAnuladosDetalle.AppendChild(createElement("tipoComprobante", detalle[0], doc));
            xmlAnuladosDetalle.AppendChild(createElement("establecimiento", detalle[1], doc));
            xmlAnuladosDetalle.AppendChild(createElement("puntoEmision", detalle[2], doc));
            xmlAnuladosDetalle.AppendChild(createElement("secuencialInicio", detalle[5], doc));
            xmlAnuladosDetalle.AppendChild(createElement("secuencialFin", detalle[6], doc));
            xmlAnuladosDetalle.AppendChild(createElement("autorizacion", detalle[3], doc));
            xmlAnuladosDetalle.AppendChild(createElement("fechaAnulacion", detalle[4], doc));
        }
    }
}
