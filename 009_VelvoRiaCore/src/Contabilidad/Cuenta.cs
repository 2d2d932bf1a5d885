/*
 * Holds one account record in private fields behind paired get/set methods, with equality and
 * hashing taken from the account code alone. An instance is filled by calling the setters after
 * the parameterless constructor, and no setter validates or change-tracks anything. Clone returns
 * the inherited GetClone result cast to Cuenta.
 */
using System;

namespace VelvoRia.Core.Contabilidad
{
    /**
     * Clase para manejar los datos de las cuentas
     */
    [System.Runtime.Serialization.DataContract(IsReference = true)]
    public class Cuenta : BusinessObject
    {
        /// <summary>
        /// The parameterless constructor leaves every string field null and tercero at 0 until a
        /// setter runs.
        /// </summary>
        private string empresa; 
        private string ejercicio;
        private string codigo;
        private string descripcion;
        private string tipocuenta;
        private int tercero;

        public void setEmpresa(string empresa)
        {
            this.empresa = empresa;
        }

        public void setEjercicio(string ejercicio)
        {
            this.ejercicio = ejercicio;
        }

        public void setCodigo(string codigo)
        {
            this.codigo = codigo;
        }

        public void setDescripcion(string descripcion)
        {
            this.descripcion = descripcion;
        }

        public void setTercero(int tercero)
        {
            this.tercero = tercero;
        }

        public void setTipoCuenta(string tipocuenta)
        {
            this.tipocuenta = tipocuenta;
        }

        public string getEmpresa()
        {
            return empresa;
        }

        public string getEjercicio()
        {
            return ejercicio;
        }

        public string getCodigo()
        {
            return codigo;
        }

        public string getDescripcion()
        {
            return descripcion;
        }

        public int getTercero()
        {
            return tercero;
        }

        public string getTipoCuenta()
        {
            return tipocuenta;
        }

        public override bool Equals(object obj)
        {
            // Only codigo decides equality, so two accounts with codigo "100" but different
            // empresa or ejercicio compare equal. A null argument, or one of any other type, gives
            // false because the is test fails first.
            return (obj is Cuenta && codigo.Equals(((Cuenta)obj).getCodigo()));
        }

        /// <summary>
        /// Hashing is derived from codigo, so it is consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
                return codigo == null ? 0 : codigo.GetHashCode();
        }

        public Cuenta Clone()
        {
            return (Cuenta)this.GetClone();
        }

        #region Implementacion de Metodos Abstractos
        public override void Copy(BusinessObject objBO)
        {

        }
        #endregion

        public Cuenta() {
        }

    }
}
