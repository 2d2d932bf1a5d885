using System;
using System.CodeDom;
using System.Reflection;
using System.Collections;
using Microsoft.CSharp;
using System.CodeDom.Compiler;


namespace MetodosDinamicos.LibreriasCOM
{
    /// <summary>
    /// Esta Clase generica debe ser heredada por cada una de las clases que se
    /// quieran usar realizando un método dinámico.
    /// Es una clase abstracta por lo tanto debe ser implementada
    /// 
    /// Cada una de las clases que heredan a esta clase realizaran de forma 
    /// dinámica de la siguiente forma:
    /// primero tiene que instanciar la clase que implemente los métodos comunes a ambas 
    /// (Para ello tiene que pasarle la ruta donde se encuentran los metodos compilados en la 
    /// clase padre) luego en el constructor debe inicializar al menos los valores del nombre
    /// del método, los parámetros y la instancia de la clase, ya que estos valores
    /// son usados en la compilación de la clase, estos son utilizados dentro del método virtual
    /// CrearCuerpoMetodo para incrustar el código compilado. A continuación debe de instanciar el
    /// árbol del código, el cual se llena en el método virtual CrearParametrosDeEjecucion donde se 
    /// implementan los parámetros necesarios para invocar al método público que está en la clase antes
    /// mencionada, el método CrearCuerpoMetodo se tiene que implementar la lógica de la invocación del 
    /// método público. Por último hay que sobreescribir el método virtual para Ejecutar los métodos 
    /// dinámicos para que esta pueda invocar a la clase padre de forma predeterminada, sin embargo puede
    /// sobreescribir más de un método.
    /// </summary>
    public abstract class MetodosDinamicosCOM
    {
        protected string sNombreComponente;     // Nombre del componente que realiza la Instanciación dinámica.
        protected string sRutaComponente;       // Ruta del componente que realiza la instanciación dinámica.
        protected string sNombreMetodo;         // Nombre del metodo al que se quiere invocar.
        protected Assembly objAssembly;
        protected ArrayList objArrayParms = new ArrayList();           // ArrayList de parametros que se agregan al método dinámico.

        //-------------------------------------------------------------------------------------------
        public MetodosDinamicosCOM( string sNombreEnsamblado, string sRuta)
        {
            this.sNombreComponente = sNombreEnsamblado;
            this.sRutaComponente = sRuta;
        }

        //-------------------------------------------------------------------------------------------
        public string NombreComponente
        {
            get
            {
                return this.sNombreComponente;
            }
            set
            {
                this.sNombreComponente = value;
            }
        }

        //-------------------------------------------------------------------------------------------
        public string RutaComponente
        {
            get
            {
                return this.sRutaComponente;
            }
            set
            {
                this.sRutaComponente = value;
            }
        }

        //-------------------------------------------------------------------------------------------
        public string NombreMetodo
        {
            get
            {
                return this.sNombreMetodo;
            }
            set
            {
                this.sNombreMetodo = value;
            }
        }

        //-------------------------------------------------------------------------------------------
        public string NombreRutaComponente
        {
            get
            {
                // Joins with a single backslash, e.g. "lib" and "SaldoCtaDll.dll" give
                // "lib\SaldoCtaDll.dll". A route ending in "\" yields a doubled separator.
                return this.RutaComponente + "\\" + this.NombreComponente;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected void GenerarEnsamblado(CodeCompileUnit objGrafoCodigo)
        {
            CSharpCodeProvider objProveedorCSharp = new CSharpCodeProvider();
            ICodeCompiler icc = objProveedorCSharp.CreateCompiler();
            CompilerResults crtr;

            // Only System.dll plus the component below are referenced, so generated code can use
            // nothing else.
            CompilerParameters objParams = new CompilerParameters(new string[] { "System.dll" });
            // Compiled in memory; OutputAssembly only names the result.
            objParams.GenerateInMemory = true;

            // Opciones de compilación
            objParams.GenerateExecutable = false;
            objParams.MainClass = "ClasePrincipal";
            objParams.OutputAssembly = "InvocacionMetodosDinamicosCOM.dll";
            objParams.IncludeDebugInformation = false;

            // Loads the component into the current domain and references it by its real location.
            // A missing file throws before compilation.
            objParams.ReferencedAssemblies.Add(Assembly.LoadFrom(NombreRutaComponente).Location);

            crtr = icc.CompileAssemblyFromDom(objParams, objGrafoCodigo);

            // The Errors collection also holds warnings, so a warning alone makes this throw.
            if (crtr.Errors.Count > 0)
            {
                this.objAssembly = null;
                //Error en la compilación
                throw new Exception("Hubo errores de compilación del método dinámico " + this.NombreMetodo);
            }
            else
            {
                // Instanciamos el objeto compilado en memoria, podríamos salvarlo al disco
                this.objAssembly = crtr.CompiledAssembly;
            }
        }

        //-------------------------------------------------------------------------------------------
        protected CodeCompileUnit GetGrafoCodigo()
        {
            CodeMemberMethod objMetodoNet = new CodeMemberMethod();
            objMetodoNet.Name = NombreMetodo;
            objMetodoNet.Attributes = MemberAttributes.Public;

            // Parameters are added before the body. The base hooks do nothing, so without
            // overrides the result is an empty parameterless public method.
            this.CrearParametrosDeEjecucion(ref objMetodoNet);

            this.CrearCuerpoMetodo(ref objMetodoNet);

            //Tipo de la clase donde se creará el método:
            CodeTypeDeclaration objClassNet = new CodeTypeDeclaration("ClasePrincipal");
            objClassNet.Attributes = MemberAttributes.Public;
            objClassNet.Members.Add(objMetodoNet);

            objClassNet.IsClass = true;

            // Namespace and class names must stay in step with the "MiNamespace.ClasePrincipal"
            // lookup in Ejecutar.
            CodeNamespace objNameSpace = new CodeNamespace("MiNamespace");
            objNameSpace.Imports.Add(new CodeNamespaceImport("System"));
            objNameSpace.Types.Add(objClassNet);

            CodeCompileUnit objCompileUnit = new CodeCompileUnit();
            objCompileUnit.Namespaces.Add(objNameSpace);

            return objCompileUnit;
        }

        //-------------------------------------------------------------------------------------------
        protected virtual void CrearParametrosDeEjecucion(ref CodeMemberMethod objMetodo)
        {
            return;
        }

        //-------------------------------------------------------------------------------------------
        protected virtual void CrearCuerpoMetodo(ref CodeMemberMethod objMetodo)
        {
            return;
        }

        //-------------------------------------------------------------------------------------------
        protected virtual object Ejecutar(object[] aParametros )
        {
            // Regenerates and recompiles on every call; each call loads a new assembly into the
            // domain.
            this.GenerarEnsamblado(this.GetGrafoCodigo());
            Type objTipo = objAssembly.GetType("MiNamespace.ClasePrincipal", true, true);
            object objInstanciaC = objAssembly.CreateInstance(objTipo.FullName, true);
            // The lookup is by name only, and aParametros must match the parameters added in
            // CrearParametrosDeEjecucion.
            MethodInfo objMetodoEjecutar = objTipo.GetMethod(NombreMetodo);
            object lobjRetorno = objMetodoEjecutar.Invoke(objInstanciaC, aParametros);
            return lobjRetorno;
        }

    }

    //-------------------------------------------------------------------------------------------
    /* El programador deberá colocar los metodos que realicen invocaciones dinamicamente
     * en esta forma, sobreescribiendo los métodos: CrearParametrosDeEjecucion(), 
     * CrearCuerpoMetodo() y si fuera necesario Ejecutar() */
    //----------------------------------------------------------------------------------------------
    public class SaldoCta : MetodosDinamicosCOM
     {
        /// <summary>
        /// Both hooks are empty, so Ejecutar compiles and calls an empty parameterless method;
        /// aParametros must therefore be null or empty.
        /// </summary>
        public SaldoCta(string sRuta) : base("SaldoCtaDll.dll", sRuta)
        {
        }

        protected override void CrearParametrosDeEjecucion(ref CodeMemberMethod objMetodo)
        {
        }

        protected override void CrearCuerpoMetodo(ref CodeMemberMethod objMetodo)
        {
        }

        protected override object Ejecutar(object[] aParametros)
        {
            return base.Ejecutar(aParametros);
        }

    }
}
