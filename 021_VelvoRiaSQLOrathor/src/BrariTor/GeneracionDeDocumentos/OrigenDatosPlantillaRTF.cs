using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;

namespace BrariTor.GeneracionDeDocumentos
{
    ///-********************************************************************************************
    /// <summary>
    /// Con esta Clase se identifican las Variables y las Tablas que se utilizan en una Plantilla de
    /// Word
    /// </summary>
    ///-********************************************************************************************
    public class OrigenDatosPlantillaRTF
    {
        /// <summary>
        /// Keys are variable names and values are VariableRtf entries. Both collections compare
        /// string keys case-sensitively by default, so "Fecha" and "FECHA" are separate entries.
        /// </summary>
        private Hashtable objHashTableVariables;
        private Dictionary<string, DataTable> objDictionaryTables;
        private Boolean bReset; 
		/// <summary>
		/// The tag tells the consumer how to format a value. DateOnly and DateTime both hold a full
		/// DateTime and differ only in this tag.
		/// </summary>
		internal enum eTipoDatos
		{
			Double,
			Boolean,
			DateOnly,
			DateTime,
			String
		}

		/// <summary>
		/// Pairs a value with its eTipoDatos tag. The value is boxed as object, so the tag is the
		/// only record of which AgregarVariable overload stored it.
		/// </summary>
		internal class VariableRtf
		{
            internal VariableRtf(eTipoDatos eTipoPar, object objValorPar)
			{
				TipoDatos = eTipoPar;
				Valor = objValorPar;
            }
            ///-**************************
            /// <summary>
            /// Atributo Tipo de Variable
            /// </summary>
            ///-***************************
            private eTipoDatos objTipo;
            internal eTipoDatos TipoDatos
            {
                get { return objTipo; }
                set { objTipo = value; }
            }
            ///-**************************
            /// <summary>
            /// Atributo Valor de Variable
            /// </summary>
            ///-***************************
            private object objValor;
            internal object Valor
            {
                get { return objValor; }
                set { objValor = value; }
            }
		}
        ///-*********************
        /// <summary>
        /// Contructor de Clase
        /// </summary>
        ///-*********************
        internal OrigenDatosPlantillaRTF()
        {
            // Both collections are created only here and never replaced, so Variables and
            // TablasDictionary always return the same instances.
            objDictionaryTables = new Dictionary<string, DataTable>();
            objHashTableVariables = new Hashtable();
            bReset = false;
        }

        ///-****************************
        /// <summary>
        /// Propiedad con Todas las Variables
        /// </summary>
        ///-*****************************
        public System.Collections.Hashtable Variables
        {
            // Returns the live collection rather than a copy. Entries added through it directly
            // skip the duplicate check and are not wrapped in VariableRtf.
            get { return objHashTableVariables ; }
        }
        ///-*********************************
        /// <summary>
        /// Propiedad con Todas las Tablas
        /// </summary>
        ///-*********************************
        public Dictionary<string, DataTable> TablasDictionary
        {
            get { return objDictionaryTables; }
        }
        ///-*********************************************************************
        /// <summary>
        /// Agrega un Tabla
        /// </summary>
        /// <param name="objDataTable"></param>Tabla
        /// <param name="sAlias"></param>Nombre de Tabla
        ///-*********************************************************************
        public Boolean AgregararTabla(DataTable objDataTable, string sAlias)
        {
            // An alias already in use returns false and keeps the first table. A null alias throws
            // ArgumentNullException from the dictionary.
            if (objDictionaryTables.ContainsKey(sAlias))
            {
                return false;
            }
            // The dictionary keeps a reference to the table, so later changes to the DataTable are
            // seen through the alias.
            objDictionaryTables.Add(sAlias, objDataTable);
            return true;

        }
        ///-*********************************************************************
        /// <summary>
        /// Quita una Tabla
        /// </summary>
        /// <param name="sAlias"></param>Nombre de Tabla
        ///-*********************************************************************
        public Boolean QuitarTabla(string sAlias)
        {
            // An unknown alias returns false instead of throwing.
            if (objDictionaryTables.ContainsKey(sAlias))
            {
                objDictionaryTables.Remove(sAlias);
            }
            else
            {
                return false;
            }
            return true;
        }
        ///-********************************************************************************
        /// <summary>
        /// Funcion que Agrega una Variable Tipo Numerica a la Coleccion de Variables
        /// </summary>
        ///-********************************************************************************
        public Boolean AgregarVariable(string sNombre, double dValor)
        {
            // The first value for a name wins. A duplicate name returns false and keeps the
            // existing variable, whatever its type. Every overload repeats this check.
            if (objHashTableVariables.ContainsKey(sNombre))
            {
                return false;
            }
            else
            {
                objHashTableVariables.Add(sNombre, new VariableRtf(eTipoDatos.Double, dValor));
            }
            return true; 
        }
        ///-********************************************************************************
        /// <summary>
        /// Funcion que Agrega una Variable Tipo Boolean a la Coleccion de Variables
        /// </summary>
        ///-********************************************************************************
        public Boolean AgregarVariable(string sNombre, Boolean bValor)
        {
            if (objHashTableVariables.ContainsKey(sNombre))
            {
                return false;
            }
            else
            {
                objHashTableVariables.Add(sNombre, new VariableRtf(eTipoDatos.Boolean, bValor));
            }
            return true;
        }
        ///-********************************************************************************
        /// <summary>
        /// Funcion que Agrega una Variable Tipo Fecha a la Coleccion de Variables
        /// </summary>
        ///-********************************************************************************
        public Boolean AgregarVariable(string sNombre, DateTime dateValor, Boolean bSoloFecha)
        {
            if (objHashTableVariables.ContainsKey(sNombre))
            {
                return false;
            }
            else
            {
                // The time part of dateValor is stored either way; bSoloFecha only chooses the
                // tag.
                if (bSoloFecha)
                {
                    objHashTableVariables.Add(sNombre, new VariableRtf(eTipoDatos.DateOnly, dateValor));
                }
                else
                {
                    objHashTableVariables.Add(sNombre, new VariableRtf(eTipoDatos.DateTime, dateValor));
                }
            }
            return true;
        }
        ///-********************************************************************************
        /// <summary>
        /// Funcion que Agrega una Variable Tipo String a la Coleccion de Variables
        /// </summary>
        ///-********************************************************************************
        public Boolean AgregarVariable(string sNombre, string sValor)
        {
            if (objHashTableVariables.ContainsKey(sNombre))
            {
                return false;
            }
            else
            {
                objHashTableVariables.Add(sNombre, new VariableRtf(eTipoDatos.String, sValor));
            }
            return true;
        }
        ///-********************************************************************************
        /// <summary>
        /// Funcion que Quita una Variable de la Colección de Variables
        /// </summary>
        ///-********************************************************************************        
        public Boolean QuitarVariable(string sNombre)
        {
            // A name that is not present returns false.
            if (objHashTableVariables.ContainsKey(sNombre))
            {
                objHashTableVariables.Remove(sNombre);
            }
            else
            {
                return false;
            }
            return true;
        }


    }
}
