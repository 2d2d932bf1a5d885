/*
 * Loads an external assembly from disk at run time and calls methods on its classes through
 * reflection, so callers get plain decimals and string records without referencing that assembly's
 * types. The abstract base stores the file name, the folder, the loaded assembly and the most
 * recently instantiated class name. Each public operation of MPErpInmobiliario calls
 * CargarAssembly, then InstanciarClase, then Ejecutar, in that order. Ejecutar finds its type by
 * the class name that InstanciarClase stored, not by the object it is given. Returned records are
 * copied field by field into ProxyClsDatosPersonales.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using MetodosDinamicos.LibreriasCOM;

namespace MetodosDinamicos
{
    
    //-------------------------------------------------------------------------------------------
    public abstract class MetodosDinamicos
    {
        /// <summary>
        /// File name of the external assembly; it is appended to RutaAssembly to form the load
        /// path.
        /// </summary>
        private string sNombreAssembly;
        private string sRutaAssembly;
        /// <summary>
        /// Set by each InstanciarClase call and read by Ejecutar, so it always names the class that
        /// was instantiated last.
        /// </summary>
        private string sNombreClase;
        /// <summary>
        /// Stays null until CargarAssembly runs; after that it is reused for the life of the
        /// object.
        /// </summary>
        private Assembly objMiAssembly;

        //-------------------------------------------------------------------------------------------
        public MetodosDinamicos(string sRuta, string sNombre)
        {
            // A missing file name is rejected at once, while a missing folder has a default below.
            if ((sNombre == null) || (sNombre == String.Empty))
                throw new Exception("No se puede omitir el nombre del componente externo");

            this.NombreAssembly = sNombre;

            // Both null and an empty string fall back to the application's startup folder, which
            // is what the parameterless MPErpInmobiliario constructor relies on by passing "".
            if ((sRuta == null) | (sRuta == String.Empty))
                this.RutaAssembly = Application.StartupPath;
            else
                this.RutaAssembly = sRuta;
        }

        //-------------------------------------------------------------------------------------------
        protected string NombreAssembly
        {
            get
            {
                return sNombreAssembly;
            }
            set
            {
                sNombreAssembly = value;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected string RutaAssembly
        {
            get
            {
                return sRutaAssembly;
            }
            set
            {
                sRutaAssembly = value;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected string NombreRutaAssembly
        {
            get
            {
                // Joins folder and file with a backslash, for example folder "bin" and file
                // "MPErpInmobiliario.dll" give "bin\MPErpInmobiliario.dll".
                return this.RutaAssembly + "\\" + this.NombreAssembly;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected Assembly AssemblyActual
        {
            get
            {
                return this.objMiAssembly;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected void CargarAssembly()
        {
            // Loads only on the first call, so every operation can call this without loading the
            // file again.
            if (this.objMiAssembly == null)
                this.objMiAssembly = Assembly.LoadFrom(this.NombreRutaAssembly);
        }

        //-------------------------------------------------------------------------------------------
        protected object InstanciarClase( string sParamNombreClase )
        {
            // Stored before validation, so an empty name is recorded even though the next line
            // throws.
            this.sNombreClase = sParamNombreClase;
            this.ComprobarNombreClase(sParamNombreClase);
            Type objTipo;
            // throwOnError and ignoreCase are both true, so an unknown name raises an exception
            // instead of returning null, and letter case is not significant.
            objTipo = this.AssemblyActual.GetType(sParamNombreClase, true, true);
            // Creates the instance through the type's public parameterless constructor.
            return this.AssemblyActual.CreateInstance(objTipo.FullName, true);
        }

        //-------------------------------------------------------------------------------------------
        protected object Ejecutar(object objeto,string sMetodo, object[] argumentos)
        {
            MethodInfo objMetodoEjecuta;
            object lobjRetorno;

            // Needs a prior InstanciarClase call; the method is looked up on that class.
            Type objTipo = this.AssemblyActual.GetType(this.sNombreClase, true, true);
            // Matches by exact name only, so the class must expose exactly one public method with
            // that name; the argument array must fit its parameter list.
            objMetodoEjecuta = objTipo.GetMethod(sMetodo);
            lobjRetorno = objMetodoEjecuta.Invoke(objeto, argumentos);

            return lobjRetorno;
 
        }

        //-------------------------------------------------------------------------------------------
        private void ComprobarNombreClase(string sNombreClase)
        {
            if ((sNombreClase == null) || (sNombreClase == String.Empty))
                throw new Exception("No se puede omitir el nombre de la clase");
        }

    }

    //-------------------------------------------------------------------------------------------
    public class MPErpInmobiliario : MetodosDinamicos
    {

        // Constructor se la clase padre
        public MPErpInmobiliario(string sRuta)
            : base(sRuta, "MPErpInmobiliario.dll")
        {
        }

        /// <summary>
        /// An empty folder makes the base constructor use Application.StartupPath.
        /// </summary>
        public MPErpInmobiliario()
            : base("", "MPErpInmobiliario.dll")
        {
        }

        //-------------------------------------------------------------------------------------------
        public ProxyClsDatosPersonales[] GetDatosPersonales(string cuenta)
        {
            // Must run before InstanciarClase, because AssemblyActual is null until the assembly
            // is loaded.
            this.CargarAssembly();
            object objClaseErpFuncion = InstanciarClase("MPErpInmobiliario.clsErpFuncion");
            object[] aArgumentosEjecuta = new object[1];
            aArgumentosEjecuta[0] = cuenta;
            // The account string is the only argument passed to getDatosPersonales.
            object lobjRetorno = this.Ejecutar(objClaseErpFuncion, "getDatosPersonales", aArgumentosEjecuta);
            ProxyClsDatosPersonales[] aRetorno = this.ObtenerProxyArrayDatosPersonales(lobjRetorno);
            return aRetorno;
        }

        //-------------------------------------------------------------------------------------------
        public decimal SaldoCta(string cuenta)
        {
            this.CargarAssembly();
            object objClaseErpFuncion = InstanciarClase("MPErpInmobiliario.SaldoCtaDll");
            object[] aArgumentosEjecuta = new object[1];
            aArgumentosEjecuta[0] = cuenta;
            // Convert.ToDecimal turns a null result into 0 and converts numeric results, so the
            // method's return value must be numeric or null.
            return Convert.ToDecimal(this.Ejecutar(objClaseErpFuncion, "SaldoCta", aArgumentosEjecuta));
        }

        //-------------------------------------------------------------------------------------------
        public decimal ImporteCredito(string cuenta, string idBien)
        {
            this.CargarAssembly();
            object objClaseErpFuncion = InstanciarClase("MPErpInmobiliario.ImporteCreditoDll");
            // Argument order must match the external method: account first, then the property
            // identifier.
            object[] aArgumentosEjecuta = new object[2];
            aArgumentosEjecuta[0] = cuenta;
            aArgumentosEjecuta[1] = idBien;
            return Convert.ToDecimal(this.Ejecutar(objClaseErpFuncion, "ImporteCredito", aArgumentosEjecuta));
        }

        //-------------------------------------------------------------------------------------------
        private ProxyClsDatosPersonales[] ObtenerProxyArrayDatosPersonales(object objArrayOriginal)
        {
            object[] aObjetosOriginal = null;
            // The result must be a non-null array of a reference type; a typed array such as
            // clsdatosPersonales[] casts to object[] through array covariance.
            aObjetosOriginal = (object[])(objArrayOriginal);

            ProxyClsDatosPersonales[] aProxyObjs = null;
            // The proxy array has the same length as the source array, so an empty result gives an
            // empty array.
            aProxyObjs = new ProxyClsDatosPersonales[aObjetosOriginal.Length];

            Type objTipo = null;
            // The property lookups in the proxy use this type, so every element must be an
            // instance of clsdatosPersonales or of a subclass.
            objTipo = this.AssemblyActual.GetType("MPErpInmobiliario.clsdatosPersonales", true, true);

            ProxyClsDatosPersonales objProxy = null;
            int i = 0;
            foreach (object lObjDatosClase in aObjetosOriginal)
            {
                objProxy = new ProxyClsDatosPersonales(objTipo, lObjDatosClase);
                aProxyObjs[i] = objProxy;
                i++;
            }
            return aProxyObjs;

        }


    }

    //-------------------------------------------------------------------------------------------
    public class ProxyClsDatosPersonales
    {

        /// <summary>
        /// Plain string copies of the external record, so they stay readable without the loaded
        /// assembly's types.
        /// </summary>
        public string Cedula;
        public string Apellidos;
        public string Nombres;
        public string Empresa;
        public string CodigoPostal;
        public string CodPosExpDocId;
        public string Direccion;
        public string EstadoCivil;
        public string FechaExpDoc;
        public string TipoDocumento;

        //-------------------------------------------------------------------------------------------
        public ProxyClsDatosPersonales()
        {
        }

        //-------------------------------------------------------------------------------------------
        public ProxyClsDatosPersonales(Type objTipo,object objDatosPersonales)
        {
            // Each property is found by exact name on objTipo; Convert.ToString turns a null value
            // into an empty string and formats any other value as text.
            this.Cedula = Convert.ToString(objTipo.GetProperty("Cedula").GetValue(objDatosPersonales, null));
            this.Apellidos = Convert.ToString(objTipo.GetProperty("Apellidos").GetValue(objDatosPersonales, null));
            this.Nombres = Convert.ToString(objTipo.GetProperty("Nombres").GetValue(objDatosPersonales, null));
            this.Empresa = Convert.ToString(objTipo.GetProperty("Empresa").GetValue(objDatosPersonales, null));
            this.CodigoPostal = Convert.ToString(objTipo.GetProperty("CodigoPostal").GetValue(objDatosPersonales, null));
            this.CodPosExpDocId = Convert.ToString(objTipo.GetProperty("CodPosExpDocId").GetValue(objDatosPersonales, null));
            this.Direccion = Convert.ToString(objTipo.GetProperty("Direccion").GetValue(objDatosPersonales, null));
            this.EstadoCivil = Convert.ToString(objTipo.GetProperty("EstadoCivil").GetValue(objDatosPersonales, null));
            this.FechaExpDoc = Convert.ToString(objTipo.GetProperty("FechaExpDoc").GetValue(objDatosPersonales, null));
            this.TipoDocumento = Convert.ToString(objTipo.GetProperty("TipoDocumento").GetValue(objDatosPersonales, null));
        }

    }


}
