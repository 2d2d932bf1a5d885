using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace MetodosDinamicos.DynamicExecution
{
    // Solo para uso interno
    // Delegado generico para invocar a un método o probiedad de una clase
    delegate object DynamicInvokeHandler(object target, object[] paramters);

    /// <summary>
    /// Clase que ejecuta métodos dinamicamente utilizando la técnica de 
    /// emisión de código MSIL. Con esta técnica se genera un supremamente 
    /// rápido, más rápido que la invocación tardía de método.
    /// 
    /// La función generada en tiempo de ejecución se puede reutilizar en todas
    /// las invocaciones que sean necesarias sin la necesidad de serializar al ObjetoLN.
    /// 
    /// Nota:
    ///     Todos las variables necesarias para calcular el objetivo es necesario que se definan en constructor
    /// </summary>
    public class DynamicMethodInvoker
    {
        /// <summary>
        /// Built once in the constructor and reused by every ExecuteMethod call, so the IL is
        /// emitted only once per instance.
        /// </summary>
        private DynamicInvokeHandler objInvokerDelegate;
        private ParameterInfo[] aParameterInfo;
        private object objHostObject;
        /// <summary>
        /// Filled by Parse on the first ExecuteMethod call and reused afterwards; ref and out
        /// results are written back into this array by the emitted code.
        /// </summary>
        private object[] FunctionParameters;
        private string sMethodToInvoke;
        private ArrayList objArrayListParameters;
        private bool bParsed;
        private bool bError;

        //----------------------------------------------------------------
        public bool Error
        {
            get { return bError; }
            private set { bError = value; }
        }

        //----------------------------------------------------------------
        // PUBLIC METHODS
        //----------------------------------------------------------------
        public DynamicMethodInvoker(object objTargetInstance, string sMethod, params object[] objParameters)
        {
            // Passing an explicit null array instead of arguments throws here, because Length is
            // read before anything else.
            ArrayList objArrayParameter = new ArrayList(objParameters.Length);
            foreach (object objParameter in objParameters)
            {
                objArrayParameter.Add(objParameter);
            }
            Construct(objTargetInstance, sMethod, objArrayParameter);
        }

        //----------------------------------------------------------------
        private void Construct(object objTargetInstance, string sMethod, ArrayList objParameters)
        {
            sMethodToInvoke = sMethod;
            objHostObject = objTargetInstance;

            Type objInstanceType = objTargetInstance.GetType();
            // Must be assigned before GetMethod runs, since overload selection reads the argument
            // count and runtime types from it.
            ParameterList = objParameters;
            // sMethod must contain "(": only the text before the first parenthesis is used as the
            // name, so "SaldoCta(string)" looks up "SaldoCta". Without "(" IndexOf returns -1 and
            // Substring throws. The text after the parenthesis plays no part in choosing the
            // overload.
            MethodInfo objMethodInfo = GetMethod(objInstanceType, sMethodToInvoke.Substring(0, sMethodToInvoke.IndexOf("(")));
            if (objMethodInfo == null)
            {
                // Algo salio mal, se debe terminar el proceso..
                throw new Exception(@"No se ha encontrado un método cuya firma coincida con la especificada");
            }

            objInvokerDelegate = GetMethodInvoker(objMethodInfo);
            // Kept so Parse can convert each argument to the declared parameter type.
            aParameterInfo = objMethodInfo.GetParameters();
            bParsed = false;
            bError = false;
        }

        //----------------------------------------------------------------
        private MethodInfo GetMethod(Type objInstanceType, string sMethod)
        {
            // GetMethods with no flags returns only public methods, instance and static, inherited
            // ones included.
            MethodInfo[] aMethodInfo = objInstanceType.GetMethods();
            // Buscar el método por el nombre
            List<MethodInfo> aResults = new List<MethodInfo>();
            foreach (MethodInfo objMethodInfo in aMethodInfo)
            {
                if (objMethodInfo.Name == sMethod)
                {
                    // El método se ha encontrado se guarda en la lista
                    aResults.Add(objMethodInfo);
                }
            }

            foreach (MethodInfo objMethodInfo in aResults)
            {
                ParameterInfo[] paramsInfo = objMethodInfo.GetParameters();
                // A null list is treated as zero arguments, so only a parameterless overload can
                // match.
                int nLength = ParameterList == null ? 0 : ParameterList.Count;
                // Si ambos tienen la misma longitud
                if (paramsInfo.Length == nLength)
                {
                    // Verificar que el tipo de cada parámetro coincida con el tipo de cada objeto
                    if (paramsInfo.Length == 0)
                    {
                        // Se ha encontrado el método
                        return objMethodInfo;
                    }
                    else
                    {
                        bool bMatch = true;
                        for (int nCont = 0; nCont < paramsInfo.Length; nCont++)
                        {
                            // Every argument must be an instance of its parameter's type; a subclass
                            // instance matches a base-class parameter, a null argument matches none.
                            if (!paramsInfo[nCont].ParameterType.IsInstanceOfType(ParameterList[nCont]))
                            {
                                bMatch = false;
                                break;
                            }
                        }
                        if (bMatch)
                        {
                            // Se ha encontrado el método que tiene la misma firma 
                            return objMethodInfo;
                        }
                    }
                }
            }
            // Si no se ha encontrado ninguno .. se retorna NULO;
            return null;
        }

        //----------------------------------------------------------------
        private ArrayList ParameterList
        {
            get { return objArrayListParameters; }
            set { objArrayListParameters = value; }
        }

        //----------------------------------------------------------------
        private void Parse()
        {
            // Conversion happens only once. Later calls reuse the same converted values, including
            // any ref or out values written back by the previous call.
            if (!bParsed)
            {
                if (ParameterList != null)
                {
                    FunctionParameters = new object[ParameterList.Count];
                    int nPosArray = 0;
                    object objObjetoATransformar;
                    foreach (object objParameter in ParameterList)
                    {
                        objObjetoATransformar = null;
                        // double and DateTime values go through Convert to the same type, so their
                        // value is unchanged before TypeConvert.
                        if (objParameter is double)
                        {
                            objObjetoATransformar = Convert.ToDouble(objParameter);
                        }
                        else if (objParameter is DateTime)
                        {
                            objObjetoATransformar = Convert.ToDateTime(objParameter);
                        }
                        else
                        {
                            objObjetoATransformar = objParameter;
                        }
                        // Converts to the declared type by position, e.g. an int 5 passed to a
                        // long parameter becomes 5L.
                        FunctionParameters[nPosArray] = this.TypeConvert(objObjetoATransformar, aParameterInfo[nPosArray].ParameterType);
                        nPosArray++;
                    }
                }
                else
                {
                    FunctionParameters = new object[0];
                }
                bParsed = true;
            }
        }

        //----------------------------------------------------------------
        public object ExecuteMethod()
        {
            Parse();
            // For static methods the target is pushed nowhere and is ignored.
            return objInvokerDelegate(objHostObject, FunctionParameters);
        }

        //----------------------------------------------------------------
        // Utilizando MSIL Dynamic Methods
        //--------------------------------------------------------------------
        private DynamicInvokeHandler GetMethodInvoker(MethodInfo methodInfo)
        {
            //-----------------
            // Crear DynamicMethod método dinamico y el generador de código MSIL
            DynamicMethod dynamicMethod = new DynamicMethod(
                                        // Nombre del método dinámico
                                        string.Empty,
                                        // Tipo de retorno
                                        typeof(object),
                                        // parámetros el objeto y una lista de parámetros
                                        new Type[] { typeof(object), typeof(object[]) },
                                        // Obtener el módulo para asociar a esta función
                                        methodInfo.DeclaringType.Module);

            //-------------
            // Crear gnenerador de código intermediario
            ILGenerator objILGenerator = dynamicMethod.GetILGenerator();

            // Obtener los parámetros que son necesarios para invocar el método
            ParameterInfo[] objParameters = methodInfo.GetParameters();
            Type[] aParameterTypes = new Type[objParameters.Length];
            for (int nCont = 0; nCont < aParameterTypes.Length; nCont++)
            {
                if (objParameters[nCont].ParameterType.IsByRef)
                {
                    // A by-ref type such as Int32& is replaced by its element type Int32, so a
                    // plain local can hold the value.
                    aParameterTypes[nCont] = objParameters[nCont].ParameterType.GetElementType();
                }
                else
                {
                    aParameterTypes[nCont] = objParameters[nCont].ParameterType;
                }
            }

            // Crear variables locales a partir de los parámetros
            LocalBuilder[] aLocalBuilder = new LocalBuilder[aParameterTypes.Length];
            for (int nCont = 0; nCont < aParameterTypes.Length; nCont++)
            {
                // One pinned local per parameter. It receives the unpacked argument and, for ref
                // parameters, the callee's write.
                aLocalBuilder[nCont] = objILGenerator.DeclareLocal(aParameterTypes[nCont], true);
            }

            // Ingresar los parámetros que vienen del arreglo de parámetros a las variables locales
            for (int nCont = 0; nCont < aParameterTypes.Length; nCont++)
            {
                // For argument i: load the array, index i and the element, then unbox or cast it
                // and store it in local i. A wrong type throws InvalidCastException when the
                // delegate runs, not when it is built.
                objILGenerator.Emit( OpCodes.Ldarg_1);
                EmitFastInt(objILGenerator, nCont);
                objILGenerator.Emit(OpCodes.Ldelem_Ref);
                EmitCastToReference(objILGenerator, aParameterTypes[nCont]);
                objILGenerator.Emit(OpCodes.Stloc, aLocalBuilder[nCont]);
            }

            // Si el método no es statico, el código IL debe ser accedido desde el objeto..
            if (methodInfo.IsStatic == false)
            {
                // The instance must be on the stack before the arguments, as the call expects the
                // target first.
                objILGenerator.Emit(OpCodes.Ldarg_0);
                if (methodInfo.DeclaringType.IsValueType)
                {
                    objILGenerator.Emit(OpCodes.Unbox, methodInfo.DeclaringType);
                }
            }

            // Pasar los valores de los parámetros al apilador
            for (int nCont = 0; nCont < aParameterTypes.Length; nCont++)
            {
                if (objParameters[nCont].ParameterType.IsByRef)
                {
                    // By-ref parameters receive the local's address, so the callee's write lands
                    // in the local and can be copied back.
                    objILGenerator.Emit(OpCodes.Ldloca_S, aLocalBuilder[nCont]);
                }
                else
                {
                    objILGenerator.Emit(OpCodes.Ldloc, aLocalBuilder[nCont]);
                }
            }

            // Static methods and methods declared on value types use call. Other instance methods
            // use callvirt, which also throws NullReferenceException on a null target.
            if (methodInfo.IsStatic || methodInfo.DeclaringType.IsValueType)
            {
                // Ejecutar el método, llamando al apilador de código MSIL con los parámetros y el método estático
                objILGenerator.EmitCall(OpCodes.Call, methodInfo, null);
            }
            else
            {
                // Ejecutar el método, llamando al apilador de código MSIL con parámetros y el método que se obtuvo desde el objeto
                objILGenerator.EmitCall(OpCodes.Callvirt, methodInfo, null);
            }

            // Si el método retorna un void, retornar nulo ya que no hay tipo de retorno..
            if (methodInfo.ReturnType == typeof(void))
            {
                // void methods yield null so the delegate always returns an object.
                objILGenerator.Emit(OpCodes.Ldnull);
            }
            else
            {
                // Es necesario hacer boxing si el tipo de retorno es un tipo valor
                EmitBoxIfNeeded(objILGenerator, methodInfo.ReturnType);
            }

            // Asignar los valores de las variables locales al arreglo de parámetros
            for (int nCont = 0; nCont < aParameterTypes.Length; nCont++)
            {
                // Runs after the call, with the return value still on the stack beneath. Each ref
                // or out result is boxed if needed and stored back into the same slot of the
                // argument array.
                if (objParameters[nCont].ParameterType.IsByRef)
                {
                    objILGenerator.Emit(OpCodes.Ldarg_1);
                    EmitFastInt(objILGenerator, nCont);
                    objILGenerator.Emit(OpCodes.Ldloc, aLocalBuilder[nCont]);
                    if (aLocalBuilder[nCont].LocalType.IsValueType)
                    {
                        objILGenerator.Emit(OpCodes.Box, aLocalBuilder[nCont].LocalType);
                    }
                    objILGenerator.Emit(OpCodes.Stelem_Ref);
                }
            }

            // Retornar el código
            objILGenerator.Emit(OpCodes.Ret);

            // Crear el delegado que se usará para invocar el método
            DynamicInvokeHandler objInvoker =
                      (DynamicInvokeHandler)dynamicMethod.CreateDelegate(
                                                  typeof(DynamicInvokeHandler));
            return objInvoker;
        }

        //----------------------------------------------------------------
        // Emitir el código correspondiente para realizar un cast..
        private static void EmitCastToReference(ILGenerator objILGenerator, Type type)
        {
            // Value types need unbox.any to read the boxed value; reference types only need
            // castclass.
            if (type.IsValueType)
            {
                objILGenerator.Emit(OpCodes.Unbox_Any, type);
            }
            else
            {
                objILGenerator.Emit(OpCodes.Castclass, type);
            }
        }

        //----------------------------------------------------------------
        // Realizar el boxing correspondiente..
        // Todo en .NET debe ser siempre un objeto..
        private static void EmitBoxIfNeeded(ILGenerator il, Type type)
        {
            if (type.IsValueType)
            {
                il.Emit(OpCodes.Box, type);
            }
        }

        //----------------------------------------------------------------
        // Emitir la carga de una constante entera con la instrucción más corta..
        private static void EmitFastInt(ILGenerator objILGenerator, int value)
        {
            // Picks the shortest encoding. -1 to 8 have single-byte opcodes, -128 to 127 use
            // ldc.i4.s, and others use ldc.i4. For example, 100 becomes ldc.i4.s 100 and 200
            // becomes ldc.i4 200.
            switch (value)
            {
                case -1:
                    objILGenerator.Emit(OpCodes.Ldc_I4_M1);
                    return;

                case 0:
                    objILGenerator.Emit(OpCodes.Ldc_I4_0);
                    return;

                case 1:
                    objILGenerator.Emit(OpCodes.Ldc_I4_1);
                    return;

                case 2:
                    objILGenerator.Emit(OpCodes.Ldc_I4_2);
                    return;

                case 3:
                    objILGenerator.Emit(OpCodes.Ldc_I4_3);
                    return;

                case 4:
                    objILGenerator.Emit(OpCodes.Ldc_I4_4);
                    return;

                case 5:
                    objILGenerator.Emit(OpCodes.Ldc_I4_5);
                    return;

                case 6:
                    objILGenerator.Emit(OpCodes.Ldc_I4_6);
                    return;

                case 7:
                    objILGenerator.Emit(OpCodes.Ldc_I4_7);
                    return;

                case 8:
                    objILGenerator.Emit(OpCodes.Ldc_I4_8);
                    return;

                default:
                    if (value > -129 && value < 128)
                    {
                        objILGenerator.Emit(OpCodes.Ldc_I4_S, (sbyte)value);
                    }
                    else
                    {
                        objILGenerator.Emit(OpCodes.Ldc_I4, value);
                    }
                    return;
            }
        }

        //----------------------------------------------------------------
        private object TypeConvert(object objSource, Type objTargetType)
        {
            // Realizar la conversión a menos que sea una clase
            if (!objTargetType.IsClass)
            {
                // Non-class targets (value types, and interfaces too) go through ChangeType, e.g.
                // the string "12" to an int parameter gives 12. A null source for a value type
                // throws InvalidCastException.
                object objTarget = Convert.ChangeType(objSource, objTargetType);
                return objTarget;
            }
            // Class-typed parameters receive the object unchanged; the cast is left to the emitted
            // castclass.
            return objSource;
        }
    }
}
