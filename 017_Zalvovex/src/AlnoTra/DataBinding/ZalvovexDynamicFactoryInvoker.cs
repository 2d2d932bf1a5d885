using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;

namespace AlnoTra.DataBinding
{
    /// <summary>
    /// Clase de invocación de métodos de factoría, que permite obtener a partir
    /// del tipo del objeto a crear, un objeto del tipo correspondiente.
    /// </summary>
    public class ZalvovexDynamicFactoryInvoker
    {
        /// <summary>
        /// Static fields cache one compiled caller for one type at a time. They are shared across
        /// calls without any locking.
        /// </summary>
        private static MethodInfo objMethodToCall;
        private static Object objDynamicFactoryCaller;
        private static CompilerResults objCompilerResults;
        private static Boolean bInvalidCache;
        private static String sMetodo;
        private static Type tipoCacheado;

        /// <summary>
        /// Método de creación de objetos. Permite obtener un objeto del
        /// tipo deseado, a partir del tipo del mismo.
        /// </summary>
        /// <param name="tipoObjeto">Tipo del objeto a mostrar</param>
        /// <returns>Nuevo objeto, o nulo, en caso de no encontrarse el método
        /// de obtención correspondiente.</returns>
        public static Object CreateObject(Type tipoObjeto)
        {
            if (objDynamicFactoryCaller != null)
            {
                // tipoCacheado holds the type of the previous request. If it is not the new type,
                // the cached caller was built for another type.
                if (tipoCacheado != tipoObjeto)
                {
                    // Se almacena en la caché la llamada al método de otro tipo,
                    // por lo que es necesario volver a invalidar la caché.
                    bInvalidCache = true;
                }
                else
                {
                    bInvalidCache = false;
                }
            }
            else
            {
                bInvalidCache = true;
            }

            // tipoCacheado is set before Execute, so it always holds the type of the most recent
            // request.
            tipoCacheado = tipoObjeto;
            return ZalvovexDynamicFactoryInvoker.Execute(GetCodigo(tipoObjeto));
        }

        #region "Plantillas genericas"
        private static string GetCodigo(Type tipoObjeto)
        {
            // Template for the generated class. <TIPO> becomes the full type name used as the
            // return type, and <SUFIJO> becomes the short name used in the create method.
            string Src = @"using VelvoRia.Core;" +
                " namespace GenericObjectCreation.Util {" +
                "    public class DynamicFactoryCaller " +
                "    {" +
                "        private CoreFactory coreFactory;" +
                "        public <TIPO> CallFactory()" +
                "        {" +
                "            coreFactory = UtilCoreFactory.createCoreFactory();" +
                "            return coreFactory.create<SUFIJO>();" +
                "        }   " +
                "   } " +
                "}";

            // The full name is used for the return type because the template's only import is
            // VelvoRia.Core.
            string sCodigo = Src.Replace("<TIPO>", tipoObjeto.FullName);
            sCodigo = sCodigo.Replace("<SUFIJO>", tipoObjeto.Name);

            sMetodo = "create<SUFIJO>".Replace("<SUFIJO>", tipoObjeto.Name);

            return sCodigo;
        }
        #endregion "Plantillas genericas"

        #region "Ejecución dinámica del código"
        // Método que recibe el código de la clase a crear y la instancia, y los devuelve para poder llamar
        // a los métodos de la clase.
        private static object Execute(string sCodigoParam)
        {
            // The code is compiled only when there is no cached caller or the cached one is for
            // another type. Otherwise the cached method is invoked again.
            if (objDynamicFactoryCaller == null || bInvalidCache)
            {
                objDynamicFactoryCaller = null;
                CSharpCodeProvider CodeProvider = new CSharpCodeProvider();
                //CSharpCodeProvider Represents a CSharp code generator whose source language is csharp
                CompilerParameters Params = new CompilerParameters();
                //CompilerParameters contains options+settings to main the compiler
                //Create compiler params 
                Params.GenerateInMemory = true;
                Params.OutputAssembly = "DynamicFactoryCaller.dll";
                Params.MainClass = "DynamicFactoryCaller";
                Params.IncludeDebugInformation = true;

                // Incluir en las referencias la localización de todos los assemblies cargados por
                // el dominio de la aplicación actual.
                foreach (Assembly objAssembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    try
                    {
                        // Location throws for some assemblies, such as dynamic ones. Those
                        // assemblies are skipped.
                        Params.ReferencedAssemblies.Add(objAssembly.Location);
                    }
                    catch
                    {
                        // Ignorar cualquier excepción
                    }
                }

                // Checking compile 
                objCompilerResults = CodeProvider.CompileAssemblyFromSource(Params, sCodigoParam);
                // Store Compile Errors 
                string ErrorsCompile = "";
                // Only errors count. Warnings do not stop compilation.
                foreach (CompilerError error in objCompilerResults.Errors)
                {
                    if (!error.IsWarning)
                        ErrorsCompile += "Err.Nº: " + error.ErrorNumber + " Lín.: " + error.Line + " Col.: " + error.Column + " -- " + error.ErrorText + "\n";
                }
                // check compile error before run 
                if (ErrorsCompile != "")
                {
                    // All compile errors are reported together, one per line, with their number
                    // and position.
                    throw new Exception(ErrorsCompile);
                }

                string sClase = "GenericObjectCreation.Util.DynamicFactoryCaller";
                // The third argument makes the class-name lookup ignore case.
                objDynamicFactoryCaller = objCompilerResults.CompiledAssembly.CreateInstance(sClase, true, BindingFlags.CreateInstance, null, null, null, null);
                objMethodToCall = objCompilerResults.CompiledAssembly.GetType(sClase, true, true).GetMethod("CallFactory");
            }
            // A new object is built on every call, even when the compiled caller comes from the
            // cache.
            return objMethodToCall.Invoke(objDynamicFactoryCaller, null);
        }
        #endregion "Ejecución dinámica del código"
    }
}
