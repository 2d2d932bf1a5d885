/*
 * Stores one record of the layout in the block comment below as string fields plus one ArrayList,
 * each reached only through a set method and its matching get method. Nothing is parsed, checked
 * or derived: amounts, percentages, dates and identifiers go in and come out as the exact strings
 * given. A field that was never set reads back as null. The ArrayList is held by reference, so the
 * code that builds the list and any code that reads it through getAirs share one object. Calls may
 * come in any order, since no method reads a field other than its own.
 */
using System;
using System.Collections;

namespace ORATHOR.ModuloContabilidad.ConfiguracionContable.Ficheros
{
   public class DetalleCompra
    {
       /*
       <codSustento/>
   <devIva/>
   <tpIdProv/>
   <idProv/>
   <tipoComprobante/>
   <fechaRegistro/>
   <establecimiento/>
   <puntoEmision/>
   <secuencial/>
   <fechaEmision/>
   <autorizacion/>
   <fechaCaducidad/>
   <baseImponible/>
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
        <Airs tipoDocumentoOriginal="tipo Original">
            <codRetAir/>
            <baseImpAir/>
            <porcentajeAir/>
            <valRetAir/>
        </Airs>
        *en caso de NC, ND y guias de remision
        <estabRetencion1/>
        <ptoEmiRetencion1/>
        <secRetencion1/>
        <autRetencion1/>
        <fechaEmiRet1/>
        <docModificado/>
        <fechaEmiModificado/>
        <estabModificado/>
        <ptoEmiModificado/>
        <secModificado/>
        <autModificado/>
        *En caso de ventas locales gravadas a tarifa 0 por confiteria
        <contratoPartidoPolitico/>
        <montoTituloOneroso/>
        <montoTituloGratuito/>
        */
        private String codSustento;
        /// <summary>
        /// Field order follows the tag order in the block comment above, which makes each field
        /// easy to match to its tag. Each field is an independent string whose only default is
        /// null.
        /// </summary>
        private String devIva;
        private String tpIdProv;
        private String idProv;
        private String tipoComprobante;
        private String fechaRegistro;
        private String establecimiento;
        private String puntoEmision;
        private String secuencial;
        private String fechaEmision;
        private String autorizacion;
        private String fechaCaducidad;
        /// <summary>
        /// Amounts and rates are strings, so a value such as "12" or "12.00" is kept exactly as
        /// given. Nothing here derives montoIva from baseImpGrav and porcentajeIva, so a caller
        /// that changes one of them must set the others itself if they are to agree.
        /// </summary>
        private String baseImponible;
        private String baseImpGrav;
        private String porcentajeIva;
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
        /// The ArrayList is untyped, so nothing here restricts what its elements are or how many
        /// there are. It stays null until setAirs is called, so readers must handle both a null
        /// list and an empty one.
        /// </summary>
        private ArrayList airs;

        /// <summary>
        /// These fields match the tags listed under the NC, ND note in the block comment. They are
        /// stored like every other field, and no condition here requires them or clears them.
        /// </summary>
        private String estabRetencion1;
        private String ptoEmiRetencion1;
        private String secRetencion1;
        private String autRetencion1;
        private String fechaEmiRet1;
        private String docModificado;
        private String fechaEmiModificado;
        private String estabModificado;
        private String ptoEmiModificado;
        private String secModificado;
        private String autModificado;
        /// <summary>
        /// The last three fields match the tags listed after the tarifa 0 note, and like the rest
        /// they accept any string, including null or empty.
        /// </summary>
        private String contratoPartidoPolitico;
        private String montoTituloOneroso;
        private String montoTituloGratuito;

        /// <summary>
        /// Each setter overwrites its field with no checks. Null or an empty string is accepted,
        /// and the getter then returns that same value.
        /// </summary>
        public void setCodSustento(String codSustento)
        {
            this.codSustento=codSustento;
        }

        public void setDevIva(String devIva)
        {
            this.devIva=devIva;
        }

        public void setTpIdProv(String tpIdProv)
        {
            this.tpIdProv=tpIdProv;
        }

        public void setIdProv(String idProv)
        {
            this.idProv=idProv;
        }

        public void setTipoComprobante(String tipoComprobante)
        {
            this.tipoComprobante=tipoComprobante;
        }

        public void setFechaRegistro(String fechaRegistro)
        {
            this.fechaRegistro=fechaRegistro;
        }

        public void setEstablecimiento(String establecimiento)
        {
            this.establecimiento=establecimiento;
        }

        public void setPuntoEmision(String puntoEmision)
        {
            this.puntoEmision=puntoEmision;
        }

        public void setSecuencial(String secuencial)
        {
            this.secuencial=secuencial;
        }

        public void setFechaEmision(String fechaEmision)
        {
            this.fechaEmision=fechaEmision;
        }

        public void setAutorizacion(String autorizacion)
        {
            this.autorizacion=autorizacion;
        }

        public void setFechaCaducidad(String fechaCaducidad)
        {
            this.fechaCaducidad=fechaCaducidad;
        }

        /// <summary>
        /// This is the same plain assignment as the other setters. The stored string is never
        /// compared with baseImpGrav, so the two may hold any pair of values.
        /// </summary>
        public void setBaseImponible(String baseImponible)
        {
            this.baseImponible=baseImponible;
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

        /// <summary>
        /// Stores the caller's list reference, not a copy. Later Add or Remove calls on that list
        /// show through getAirs, and passing null leaves the record with no list.
        /// </summary>
        public void setAirs(ArrayList airs)
        {
            this.airs=airs;
        }


        /// <summary>
        /// From here the setters fill the second group of fields. They follow the same pattern and
        /// keep no link to the fields set above.
        /// </summary>
        public void setEstabRetencion1(String estabRetencion1)
        {
            this.estabRetencion1 = estabRetencion1;
        }


        public void setPtoEmiRetencion1(String ptoEmiRetencion1)
        {
            this.ptoEmiRetencion1 = ptoEmiRetencion1;
        }

        public void setSecRetencion1(String secRetencion1)
        {
            this.secRetencion1 = secRetencion1;
        }

        public void setAutRetencion1(String autRetencion1)
        {
            this.autRetencion1 = autRetencion1;
        }

        public void setFechaEmiRet1(String fechaEmiRet1)
        {
            this.fechaEmiRet1 = fechaEmiRet1;
        }

        /// <summary>
        /// estabModificado, ptoEmiModificado, secModificado and autModificado are stored separately
        /// and never joined here, so each one must be set with its own call.
        /// </summary>
        public void setDocModificado(String docModificado)
        {
            this.docModificado = docModificado;
        }

        public void setFechaEmiModificado(String fechaEmiModificado)
        {
            this.fechaEmiModificado = fechaEmiModificado;
        }

        public void setEstabModificado(String estabModificado)
        {
            this.estabModificado = estabModificado;
        }

        public void setPtoEmiModificado(String ptoEmiModificado)
        {
            this.ptoEmiModificado = ptoEmiModificado;
        }

        public void setSecModificado(String secModificado)
        {
            this.secModificado = secModificado;
        }

        public void setAutModificado(String autModificado)
        {
            this.autModificado = autModificado;
        }

        /// <summary>
        /// These three setters accept any string, and no numeric form is enforced for
        /// montoTituloOneroso or montoTituloGratuito.
        /// </summary>
        public void setContratoPartidoPolitico(String contratoPartidoPolitico)
        {
            this.contratoPartidoPolitico = contratoPartidoPolitico;
        }

        public void setMontoTituloOneroso(String montoTituloOneroso)
        {
            this.montoTituloOneroso = montoTituloOneroso;
        }

        public void setMontoTituloGratuito(String montoTituloGratuito)
        {
            this.montoTituloGratuito = montoTituloGratuito;
        }

        /// <summary>
        /// Getters return the stored string as is, so an unset field reads as null rather than as
        /// an empty string or zero.
        /// </summary>
        public String getCodSustento()
        {
            return codSustento;
        }

        public String getDevIva()
        {
            return devIva;
        }

        public String getTpIdProv()
        {
            return tpIdProv;
        }

        public String getIdProv()
        {
            return idProv;
        }

        public String getTipoComprobante()
        {
            return tipoComprobante;
        }

        public String getFechaRegistro()
        {
            return fechaRegistro;
        }

        public String getEstablecimiento()
        {
            return establecimiento;
        }

        public String getPuntoEmision()
        {
            return puntoEmision;
        }

        public String getSecuencial()
        {
            return secuencial;
        }

        public String getFechaEmision()
        {
            return fechaEmision;
        }

        public String getAutorizacion()
        {
            return autorizacion;
        }

        public String getFechaCaducidad()
        {
            return fechaCaducidad;
        }

        /// <summary>
        /// Returns baseImponible unchanged; no total is built from it and the other base fields.
        /// </summary>
        public String getBaseImponible()
        {
            return baseImponible;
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

        /// <summary>
        /// Returns the same ArrayList instance that setAirs received, so changing the returned list
        /// changes this record. It is null if setAirs was never called.
        /// </summary>
        public ArrayList getAirs()
        {
            return airs;
        }


        /// <summary>
        /// These getters read the second group of fields, and each returns null until its setter
        /// has run.
        /// </summary>
        public String getEstabRetencion1()
        {
            return estabRetencion1;
        }

        public String getPtoEmiRetencion1()
        {
            return ptoEmiRetencion1;
        }

        public String getSecRetencion1()
        {
            return secRetencion1;
        }

        public String getAutRetencion1()
        {
            return autRetencion1;
        }

        public String getFechaEmiRet1()
        {
            return fechaEmiRet1;
        }

        /// <summary>
        /// docModificado and the fields after it are returned one by one, so a reader that needs
        /// the whole referenced document must read each part.
        /// </summary>
        public String getDocModificado()
        {
            return docModificado;
        }

        public String getFechaEmiModificado()
        {
            return fechaEmiModificado;
        }

        public String getEstabModificado()
        {
            return estabModificado;
        }

        public String getPtoEmiModificado()
        {
            return ptoEmiModificado;
        }

        public String getSecModificado()
        {
            return secModificado;
        }

        public String getAutModificado()
        {
            return autModificado;
        }

        /// <summary>
        /// The last getters return the strings set by their matching setters, with no conversion to
        /// a number.
        /// </summary>
        public String getContratoPartidoPolitico()
        {
            return contratoPartidoPolitico;
        }

        public String getMontoTituloOneroso()
        {
            return montoTituloOneroso;
        }

        /// <summary>
        /// No method resets the record except a setter given null, so each field keeps the last
        /// value set on it.
        /// </summary>
        public String getMontoTituloGratuito()
        {
            return montoTituloGratuito;
        }




    }
    
}
