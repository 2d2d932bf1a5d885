/*
 * Carries one chapter node of a certification tree: its codes, description, origin, previous and
 * current amounts, level, numeric ids and percentage, plus a container of child nodes of the same
 * type. The constructor fills every value in one call and starts Hijos empty. The parent is named
 * twice, as CodigoPadre and as IdNodoPadre, and this class does not tie either to Hijos. Unlike
 * the other business objects here, its properties are plain auto-properties whose setters report
 * no change of state.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Mediciones
{
    /// <summary>
    /// Nodo del árbol de capítulos de una certificación con sus importes a origen, anterior y
    /// actual (las columnas de la tabla "NodoCapitulo" que arma MedicionCertificacionController).
    /// </summary>
    [DataContract(IsReference = true)]
    public class CapituloFacturacionCertif : BusinessObject
    {
        public CapituloFacturacionCertif(string codigo, string codigoPadre, string tipoNodo, string descripcion,
            decimal importeOrigen, decimal importeAnterior, decimal importeActual, int nivel, int idNodo, int idNodoPadre, decimal porcentaje)
        {
            this.Codigo = codigo;
            this.CodigoPadre = codigoPadre;
            this.TipoNodo = tipoNodo;
            this.Descripcion = descripcion;
            this.ImporteOrigen = importeOrigen;
            this.ImporteAnterior = importeAnterior;
            this.ImporteActual = importeActual;
            this.Nivel = nivel;
            this.IdNodo = idNodo;
            this.IdNodoPadre = idNodoPadre;
            this.Porcentaje = porcentaje;
            // HasHijos is not a constructor argument, so it stays false here even after children
            // are added to Hijos; the flag and the container are kept independently.
            this.Hijos = new BusinessContainer<CapituloFacturacionCertif>();
        }

        [DataMember] public string Codigo { get; set; }
        [DataMember] public string CodigoPadre { get; set; }
        [DataMember] public string TipoNodo { get; set; }
        [DataMember] public string Descripcion { get; set; }
        [DataMember] public decimal ImporteOrigen { get; set; }
        [DataMember] public decimal ImporteAnterior { get; set; }
        [DataMember] public decimal ImporteActual { get; set; }
        [DataMember] public int Nivel { get; set; }
        [DataMember] public int IdNodo { get; set; }
        [DataMember] public int IdNodoPadre { get; set; }
        [DataMember] public decimal Porcentaje { get; set; }
        [DataMember] public bool HasHijos { get; set; }
        [DataMember] public BusinessContainer<CapituloFacturacionCertif> Hijos { get; set; }

        /// <summary>
        /// Declares no Equals or GetHashCode of its own; Copy assigns every property, including
        /// HasHijos, which the constructor does not take.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            CapituloFacturacionCertif other = (CapituloFacturacionCertif)objBO;
            this.Codigo = other.Codigo;
            this.CodigoPadre = other.CodigoPadre;
            this.TipoNodo = other.TipoNodo;
            this.Descripcion = other.Descripcion;
            this.ImporteOrigen = other.ImporteOrigen;
            this.ImporteAnterior = other.ImporteAnterior;
            this.ImporteActual = other.ImporteActual;
            this.Nivel = other.Nivel;
            this.IdNodo = other.IdNodo;
            this.IdNodoPadre = other.IdNodoPadre;
            this.Porcentaje = other.Porcentaje;
            this.HasHijos = other.HasHijos;
            // The container itself is assigned, not rebuilt child by child, so after Copy this
            // node holds other's Hijos object.
            this.Hijos = other.Hijos;
        }
    }
}
