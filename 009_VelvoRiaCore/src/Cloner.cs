/*
 * Deep-copies an object graph by reflection. Clone starts the walk with an identity-keyed map.
 * copy returns strings, primitives, enums, decimals, dates, time spans, delegates and reflection
 * objects as they are. Every other new object is shallow-cloned with MemberwiseClone, and then
 * each instance field, base-class fields included, is replaced by its own copy. Objects reached
 * twice map to a single copy, so shared references and cycles are preserved.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VelvoRia.Core
{
    /// <summary>Esta clase contiene una función estática para clonar contenedores.
    /// </summary>
    public static class Cloner
    {
        private static readonly MethodInfo memberwiseClone =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Deep copy of a container or business object: every field is copied, objects reached
        /// more than once are copied once, and text, numbers, dates, types and delegates are shared.
        /// </summary>
        public static object Clone(object obj) {
            // Keys compare by reference, so CarPago or DocCp instances that override Equals are
            // never merged into one copy.
            return copy(obj, new Dictionary<object, object>(new ReferenceComparer()));
        }

        private static object copy(object value, Dictionary<object, object> copies)
        {
            if (value == null || value is string || value is Delegate || value is MemberInfo || value is Pointer)
                return value;
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || value is decimal || value is DateTime || value is TimeSpan)
                return value;

            object result;
            if (copies.TryGetValue(value, out result))
                return result;

            Array array = value as Array;
            if (array != null)
            {
                Array arrayCopy = (Array)array.Clone();
                // The copy is registered before its elements are copied, so an element that points
                // back at the array resolves to this copy. Only one-dimensional arrays have their
                // elements copied; any other array keeps the elements from array.Clone.
                copies[value] = arrayCopy;
                if (array.Rank == 1)
                    for (int i = 0; i < array.Length; i++)
                        arrayCopy.SetValue(copy(array.GetValue(i), copies), i);
                return arrayCopy;
            }

            result = memberwiseClone.Invoke(value, null);
            // Storing the copy before walking its fields is what ends the recursion on cycles.
            copies[value] = result;
            for (Type t = type; t != null; t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(result, copy(field.GetValue(value), copies));
                }
            }
            return result;
        }

        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }

}
