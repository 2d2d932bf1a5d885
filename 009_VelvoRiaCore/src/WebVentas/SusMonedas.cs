/*
 * Holds one serializable record made of a code, a name, a flag and an integer order, identified by
 * Codigo, with each real edit reported to the BusinessObject base through ChangePersistenceState.
 * Constructors write fields directly; setters compare, store and flag. Equals and GetHashCode use
 * only codigo. Descripcion builds a label from two properties, Clone goes through the base
 * GetClone, and Copy moves values through the setters.
 */
using System;
using System.Runtime.Serialization;
using EvilAttributes;

namespace VelvoRia.Core.WebVentas
{
    [DataContract(IsReference=true)]
    public class SusMonedas : BusinessObject
    {
        private string codigo;
        private string nombre;
        private bool activa;
        private int orden;

        /// <summary>
        /// Empty strings keep Equals and GetHashCode clear of a null key; Activa starts false and
        /// Orden starts at 0.
        /// </summary>
        public SusMonedas()
        {
            codigo = string.Empty;
            nombre = string.Empty;
            activa = false;
            orden = 0;
        }
        /// <summary>
        /// Writes the fields directly, so a freshly built instance has no recorded change and
        /// IsKeyChanged is untouched.
        /// </summary>
        public SusMonedas(string codigo, string nombre, bool activa, int orden)
        {
            this.codigo = codigo;
            this.nombre = nombre;
            this.activa = activa;
            this.orden = orden;
        }


        [DataMember]
        [ValidateNotBlankString("El Código no puede quedar en blanco.")]
        [ValidateRequired("Campo obligatorio.")]
        [ValidateMaxLength( 3, "El largo no puede superar 3 caracteres.")]
        public string Codigo
        {
            get { return codigo; }
            set
            {
                // Assigning the current code again skips both IsKeyChanged and the Modified call.
                if (codigo != value)
                {
                    codigo = value;
                    IsKeyChanged = true;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Codigo");
                }
            }
        }
        [DataMember]
        [ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
        public string Nombre
        {
            get { return nombre; }
            set
            {
                if (nombre != value)
                {
                    nombre = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Nombre");
                }
            }
        }
        [DataMember]
        public bool Activa
        {
            get { return activa; }
            set
            {
                if (activa != value)
                {
                    activa = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Activa");
                }
            }
        }
        [DataMember]
        public int Orden
        {
            get { return orden; }
            set
            {
                if (orden != value)
                {
                    orden = value;
                    ChangePersistenceState(PersistenceStateEnum.Modified, "Orden");
                }
            }
        }


       /// <summary>
       /// Read-only and not a DataMember, so it is not serialized and is rebuilt on each read. For
       /// example, Nombre "Alfa" and Codigo "X1" give "Alfa [X1]"; a null Nombre concatenates as
       /// nothing and gives " [X1]".
       /// </summary>
       public string Descripcion
		{
			get { return Nombre + " [" + Codigo + "]" ; }
		}

        #region Comparación

        /// <summary>
        /// Equality rests on the code alone, compared ordinally and case-sensitively; Nombre,
        /// Activa and Orden do not take part.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is SusMonedas &&
               this.codigo.Equals(((SusMonedas)obj).Codigo));
        }
        public override int GetHashCode()
        {
            return codigo.GetHashCode() ;
        }
        #endregion
       

        /// <summary>
        /// Declared with new, so it hides rather than overrides the base member. Only calls made
        /// through a SusMonedas-typed reference reach it, and the cast throws if GetClone returns
        /// another type.
        /// </summary>
        public new SusMonedas Clone()
        {
            return (SusMonedas)GetClone();
        }
        /// <summary>
        /// Expects a non-null SusMonedas. Values pass through the setters, so only differing ones
        /// flag Modified.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            SusMonedas otro = (SusMonedas)objBO;
            this.Codigo = otro.Codigo;
            this.Nombre = otro.Nombre;
            this.Activa = otro.Activa;
            this.Orden = otro.Orden;
        }
    }
}
