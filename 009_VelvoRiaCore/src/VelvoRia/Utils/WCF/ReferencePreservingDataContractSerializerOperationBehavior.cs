/*
 * Replaces the serializer WCF builds for an operation with a DataContractSerializer that preserves
 * object references, so shared and cyclic object graphs round-trip. Both CreateSerializer
 * overloads build the same kind of serializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.ServiceModel.Description;
using VelvoRia.Core;
 

namespace VelvoRia.Utils.WCF
{
    /// <summary>
    /// Operation behavior enabling back-references during serialization
    /// </summary>
    public class ReferencePreservingDataContractSerializerOperationBehavior : DataContractSerializerOperationBehavior
    {
        public ReferencePreservingDataContractSerializerOperationBehavior(OperationDescription operationDescription)
            : base(operationDescription)
        {
        }

        public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            return CreateDataContractSerializer(type, name, ns, knownTypes);
        }

        private static XmlObjectSerializer CreateDataContractSerializer(Type type, string name, string ns, IList<Type> knownTypes)
        {
            // The arguments after knownTypes are maxItemsInObjectGraph 32767,
            // ignoreExtensionDataObject false, preserveObjectReferences true and no surrogate. A
            // graph with more than 32767 items fails to serialize.
            return new DataContractSerializer(type, name, ns, knownTypes, 32767, false, true, null);
        }

        public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
        {
            return new DataContractSerializer(type, name, ns, knownTypes, 32767, false, true, null);
        }
    }
}
