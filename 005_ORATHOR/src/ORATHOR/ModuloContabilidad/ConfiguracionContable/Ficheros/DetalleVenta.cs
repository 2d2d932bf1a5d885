/*
 * Stores one record of the layout in the block comment below as string fields plus one ArrayList,
 * each written by a set method and read by its matching get method. No value is parsed, validated
 * or computed, so every amount, rate and date comes back exactly as it was stored. Fields never
 * set read as null. The airs list is kept by reference, which means the list passed to setAirs and
 * the one returned by getAirs are the same object.
 */
using System;
using System.Collections;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
    public class DetalleVenta
    {
     /*
     <DetalleVentas>
	    <tpIdCliente/>
	    <idCliente/>
	    <parteRel>SI</parteRel>
	    <tipoComprobante/>
	    <fechaRegistro/>
	    <numeroComprobantes/>
	    <fechaEmision/>
	    <baseImponible/> base 0
	    <ivaPresuntivo/>
	    <baseImpGrav/>
	    <porcentajeIva/>
	    <montoIva/>
	    <baseImpIce/>
	    <porcentajeIce/>
	    <montoIce/>
	    <montoIvaBienes/>
	    <porRetBienes/>
	    <valorRetBienes/>
	    <montoIvaServicios/>
	    <porRetServicios/>
	    <valorRetServicios/>
	    <retPresuntiva/>
	    <Airs tipoDocumentoOriginal="tipo Original">
		    <codRetAir/> % retencion
		    <baseImpAir/>  Base imponible de la factura parte p.p.
		    <porcentajeAir/> obtenga solo para imprimir
		    <valRetAir/>
	    </Airs>
    </DetalleVentas>     
     */
        private String tpIdCliente;
        /// <summary>
        /// Fields follow the order of the tags in the block comment and hold whatever string the
        /// caller supplies, null included.
        /// </summary>
        private String idCliente;
        private String tipoComprobante;
        private String fechaRegistro;
        private String numeroComprobantes;
        private String fechaEmision;
        /// <summary>
        /// baseImponible and ivaPresuntivo are independent strings, and nothing here checks one
        /// against the other or against baseImpGrav.
        /// </summary>
        private String baseImponible;
        private String ivaPresuntivo;
        private String baseImpGrav;
        private String porcentajeIva;
        /// <summary>
        /// montoIva is not computed from baseImpGrav and porcentajeIva. For example, with "100" and
        /// "12" stored, montoIva holds whatever was last set, not "12", until a caller sets it to
        /// match.
        /// </summary>
        private String montoIva;
        private String baseImpIce;
        private String porcentajeIce;
        private String montoIce;
        private String montoIvaBienes;
        private String porRetBienes;
        private String valorRetBienes;
        private String montoIvaServicios;
        private String porRetServicios;
        private String valorRetServicios;
        /// <summary>
        /// retPresuntiva is stored like the other strings and is not linked to ivaPresuntivo by any
        /// code here.
        /// </summary>
        private String retPresuntiva;
        /// <summary>
        /// Untyped list whose elements are not checked on set or get. It remains null until setAirs
        /// is called.
        /// </summary>
        private ArrayList airs;

        /// <summary>
        /// Each setter replaces its field outright, and calling it again overwrites the earlier
        /// value with no history kept.
        /// </summary>
        public void setTpIdCliente(String tpIdCliente)
        {
            this.tpIdCliente=tpIdCliente;
        }

        public void setIdCliente(String idCliente)
        {
            this.idCliente=idCliente;
        }

        public void setTipoComprobante(String tipoComprobante)
        {
            this.tipoComprobante=tipoComprobante;
        }

        public void setFechaRegistro(String fechaRegistro)
        {
            this.fechaRegistro=fechaRegistro;
        }

        public void setNumeroComprobantes(String numeroComprobantes)
        {
            this.numeroComprobantes=numeroComprobantes;
        }

        public void setFechaEmision(String fechaEmision)
        {
            this.fechaEmision=fechaEmision;
        }

        public void setBaseImponible(String baseImponible)
        {
            this.baseImponible=baseImponible;
        }

        /// <summary>
        /// Accepts any string, so a flag or an amount is stored in the same way and read back
        /// unchanged.
        /// </summary>
        public void setIvaPresuntivo(String ivaPresuntivo)
        {
            this.ivaPresuntivo=ivaPresuntivo;
        }

        public void setBaseImpGrav(String baseImpGrav)
        {
            this.baseImpGrav=baseImpGrav;
        }

        public void setPorcentajeIva(String porcentajeIva)
        {
            this.porcentajeIva=porcentajeIva;
        }

        public void setMontoIva(String montoIva)
        {
            this.montoIva=montoIva;
        }

        public void setBaseImpIce(String baseImpIce)
        {
            this.baseImpIce=baseImpIce;
        }

        public void setPorcentajeIce(String porcentajeIce)
        {
            this.porcentajeIce=porcentajeIce;
        }

        public void setMontoIce(String montoIce)
        {
            this.montoIce=montoIce;
        }

        public void setMontoIvaBienes(String montoIvaBienes)
        {
            this.montoIvaBienes=montoIvaBienes;
        }

        public void setPorRetBienes(String porRetBienes)
        {
            this.porRetBienes=porRetBienes;
        }

        public void setValorRetBienes(String valorRetBienes)
        {
            this.valorRetBienes=valorRetBienes;
        }

        public void setMontoIvaServicios(String montoIvaServicios)
        {
            this.montoIvaServicios=montoIvaServicios;
        }

        public void setPorRetServicios(String porRetServicios)
        {
            this.porRetServicios=porRetServicios;
        }

        public void setValorRetServicios(String valorRetServicios)
        {
            this.valorRetServicios=valorRetServicios;
        }

        public void setRetPresuntiva(String retPresuntiva)
        {
            this.retPresuntiva=retPresuntiva;
        }

        /// <summary>
        /// Keeps the caller's list reference, so later edits to that list are visible to anyone
        /// calling getAirs on this record.
        /// </summary>
        public void setAirs(ArrayList airs)
        {
            this.airs=airs;
        }

        /// <summary>
        /// Getters only return the stored field, and an unset field reads as null.
        /// </summary>
        public String getTpIdCliente()
        {
            return tpIdCliente;
        }

        public String getIdCliente()
        {
            return idCliente;
        }

        public String getTipoComprobante()
        {
            return tipoComprobante;
        }

        public String getFechaRegistro()
        {
            return fechaRegistro;
        }

        public String getNumeroComprobantes()
        {
            return numeroComprobantes;
        }

        public String getFechaEmision()
        {
            return fechaEmision;
        }

        public String getBaseImponible()
        {
            return baseImponible;
        }

        /// <summary>
        /// Returns ivaPresuntivo as set, with no default substituted when it is null.
        /// </summary>
        public String getIvaPresuntivo()
        {
            return ivaPresuntivo;
        }

        public String getBaseImpGrav()
        {
            return baseImpGrav;
        }

        public String getPorcentajeIva()
        {
            return porcentajeIva;
        }

        public String getMontoIva()
        {
            return montoIva;
        }

        public String getBaseImpIce()
        {
            return baseImpIce;
        }

        public String getPorcentajeIce()
        {
            return porcentajeIce;
        }

        public String getMontoIce()
        {
            return montoIce;
        }

        public String getMontoIvaBienes()
        {
            return montoIvaBienes;
        }

        public String getPorRetBienes()
        {
            return porRetBienes;
        }

        public String getValorRetBienes()
        {
            return valorRetBienes;
        }

        public String getMontoIvaServicios()
        {
            return montoIvaServicios;
        }

        public String getPorRetServicios()
        {
            return porRetServicios;
        }

        public String getValorRetServicios()
        {
            return valorRetServicios;
        }

        public String getRetPresuntiva()
        {
            return retPresuntiva;
        }

        /// <summary>
        /// Returns the stored list itself, so changes made through the result affect this record.
        /// It returns null when no list was ever set.
        /// </summary>
        public ArrayList getAirs()
        {
            return airs;
        }




    }
}
