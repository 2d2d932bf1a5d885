/*
 * Links a zone code to a breakdown item of a budget chapter and stores a Porcentaje for that
 * pairing. The key has six parts: work, budget type, chapter, breakdown counter, breakdown code
 * and zone code. Every key setter sets IsKeyChanged, and like the Porcentaje setter, calls
 * ChangePersistenceState only when the value actually changes. Equals and GetHashCode use the six
 * key fields and leave Porcentaje out, and Copy replays every field through the setters.
 */
using System;
using System.Runtime.Serialization;

using EvilAttributes;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
    [DataContract(IsReference=true)]
    public class ZonificacionDescompuesto : BusinessObject
    {

        private string codObra;
        private string tPrecod;
        private string codCapitulo;
        private int descompuestoCon;
        private string codDescompuesto;
        private string codZonaDesc;
        private decimal porcentaje;

        /// <summary>
        /// Empty strings and zeros let Equals and GetHashCode run on a new object without hitting
        /// null.
        /// </summary>
        public ZonificacionDescompuesto()
        {
            codObra = string.Empty;
            tPrecod = string.Empty;
            codCapitulo = string.Empty;
            descompuestoCon = 0;
            codDescompuesto = string.Empty;
            codZonaDesc = string.Empty;
            porcentaje=0;
        }
        /// <summary>
        /// Assigns fields directly, so neither ChangePersistenceState nor IsKeyChanged is touched
        /// when the object is built.
        /// </summary>
        public ZonificacionDescompuesto( string codObra, string tPrecod, string codCapitulo, int descompuestoCon, string codDescompuesto , string codZonaDesc , decimal porcentaje)
        {
            this.codObra = codObra;
            this.tPrecod = tPrecod;
            this.codCapitulo = codCapitulo;
            this.descompuestoCon = descompuestoCon;
            this.codDescompuesto = codDescompuesto ;
            this.codZonaDesc = codZonaDesc ;
            this.porcentaje = porcentaje;
        }

        #region Propiedades
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodObra
        {
            get { return codObra; }
            set 
            {
                if (codObra != value)
                {
                    codObra = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodObra");
                }
            }
        }
        
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string TPrecod
        {
            get { return tPrecod; }
            set 
            {
                if (tPrecod != value)
                {
                    tPrecod = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "TPrecod");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
        public string CodCapitulo
        {
            get { return codCapitulo; }
            set 
            {
                if (codCapitulo != value)
                {
                    codCapitulo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodCapitulo");
                }
            }
        }

        /// <summary>
        /// The integer part of the key; Equals compares it as an int, while GetHashCode hashes its
        /// string form.
        /// </summary>
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
        public int DescompuestoCon
        {
            get { return descompuestoCon; }
            set 
            {
                if (descompuestoCon != value)
                {
                    descompuestoCon = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "DescompuestoCon");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        public string CodDescompuesto
        {
            get { return codDescompuesto; }
            set 
            {
                if (codDescompuesto != value)
                {
                    codDescompuesto = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodDescompuesto");
                }
            }
        }

        [ValidateRequired("Campo obligatorio.")]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
        public string CodZonaDesc
        {
            get { return codZonaDesc; }
            set 
            {
                if (codZonaDesc != value)
                {
                    codZonaDesc = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "CodZonaDesc");  
                }
            }
        }

        /// <summary>
        /// The only non-key field. Changing it marks the object Modified but leaves IsKeyChanged
        /// alone and does not affect equality, so two rows for the same key with different
        /// percentages compare equal.
        /// </summary>
        [ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
        public decimal Porcentaje
        {
            get { return porcentaje; }
            set 
            {
                if (porcentaje != value)
                {
                    porcentaje = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Porcentaje");
                } 
            }
        }

        #endregion Propiedades

        #region Redefinidos
        /// <summary>
        /// All six key fields must match; null or another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ZonificacionDescompuesto
                && (codObra.Equals(((ZonificacionDescompuesto)obj).CodObra)
                && tPrecod.Equals(((ZonificacionDescompuesto)obj).TPrecod)
                && codCapitulo.Equals(((ZonificacionDescompuesto)obj).CodCapitulo)
                && descompuestoCon.Equals(((ZonificacionDescompuesto)obj).DescompuestoCon)
                && codDescompuesto.Equals(((ZonificacionDescompuesto)obj).CodDescompuesto)
                && codZonaDesc.Equals(((ZonificacionDescompuesto)obj).CodZonaDesc));
        }

        /// <summary>
        /// Adds the key fields' hash codes, the counter through its string form. Because the sum
        /// draws on exactly the fields Equals compares, equal keys give equal results.
        /// </summary>
        public override int GetHashCode()
        {
            return codObra.GetHashCode()
                + tPrecod.GetHashCode()
                + codCapitulo.GetHashCode()
                + descompuestoCon.ToString().GetHashCode()
                + codDescompuesto.GetHashCode()
                + codZonaDesc.GetHashCode();
        }

        /// <summary>
        /// Returns what GetClone produces, cast to this type; the cast throws if GetClone returns
        /// any other type.
        /// </summary>
        public ZonificacionDescompuesto Clone()
        {
            return (ZonificacionDescompuesto)this.GetClone();
        }

        /// <summary>
        /// Sets the key fields first and Porcentaje last, each through its setter, so only
        /// differing values mark the object Modified. Passing another BusinessObject subtype throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            ZonificacionDescompuesto objXX = (ZonificacionDescompuesto)objBO;
            CodObra = objXX.CodObra;
            TPrecod = objXX.TPrecod;
            CodCapitulo = objXX.CodCapitulo;
            DescompuestoCon = objXX.DescompuestoCon;
            CodDescompuesto = objXX.CodDescompuesto;
            CodZonaDesc = objXX.CodZonaDesc;
            Porcentaje = objXX.Porcentaje;
        } 
        #endregion Redefinidos

    }

    
}
