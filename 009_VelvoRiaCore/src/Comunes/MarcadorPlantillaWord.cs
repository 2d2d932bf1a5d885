/*
 * Describes one marker with a type, a field and a description as a serialisable business object.
 * None of its setters reports to change tracking; the comparison before each assignment only skips
 * writing a value equal to the current one.
 */
using System;
using System.Runtime.Serialization;

#region Validaciones Automaticas
using EvilAttributes;
#endregion


namespace VelvoRia.Core.Comunes
{
    [DataContract(IsReference = true)] 
    public class MarcadorPlantillaWord : BusinessObject
    {

        private string tipo;
        private string _campo;
        private string descripcion;



        public MarcadorPlantillaWord()
        {
            tipo = String.Empty;
            _campo = String.Empty;
            descripcion = String.Empty;
        }

        /// <summary>
        /// Internal, so only code in the same assembly can build a marker with all three values at
        /// once.
        /// </summary>
        internal MarcadorPlantillaWord(string tipo, string campo, string descripcion)
        {

            this.tipo = tipo;
            this._campo = campo;
            this.descripcion = descripcion;
        }

        [DataMember]
        public string Tipo
        {
            get { return tipo; }
            set
            {
                if (tipo != value)
                {
                    tipo = value;
                }
            }
        }

        [DataMember]
        public string Campo
        {
            get { return _campo; }
            set
            {
                if (_campo != value)
                {
                    _campo = value;
                }
            }
        }

        [DataMember]
        public string Descripcion
        {
            get { return descripcion; }
            set
            {
                if (descripcion != value)
                {
                    descripcion = value;
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for other types; the values go through the setters,
        /// which still track nothing.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
            MarcadorPlantillaWord objCopy = (MarcadorPlantillaWord)objBO;
            Tipo = objCopy.Tipo;
            Campo = objCopy.Campo;
            Descripcion = objCopy.Descripcion;
        }

        
    }
}
