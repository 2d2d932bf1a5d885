/*
 * Operation attribute that makes a WCF operation serialize with reference preservation. On both
 * the client proxy and the service dispatcher, it builds a
 * ReferencePreservingDataContractSerializerOperationBehavior for the operation and passes the same
 * call on to it. Binding parameters and validation are left untouched.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using VelvoRia.Core;
 

namespace VelvoRia.Utils.WCF
{
    /// <summary>
    /// Attribute to turn on support for serialization/deserialization of object graphs
    /// </summary>
    /// <remarks>
    /// Usage:
    /// 
    /// // Server side
    /// [OperationContract]
    /// [ReferencePreservingDataContract]
    /// List&lt;SampleData> GetGraph(List&lt;SampleData> graph);
    /// 
    /// // Client side
    /// var proxy = new TestClient("echoGraphEndpoint");
    /// proxy.GetGraph(data).Dump();
    /// </remarks>
    public class ReferencePreservingDataContractAttribute : Attribute, IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription description, BindingParameterCollection parameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription description, System.ServiceModel.Dispatcher.ClientOperation proxy)
        {
            // A fresh behavior, built from the same description, applies the reference-preserving
            // serializer to the client operation.
            IOperationBehavior dataContractBehavior = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            dataContractBehavior.ApplyClientBehavior(description, proxy);
        }

        public void ApplyDispatchBehavior(OperationDescription description, System.ServiceModel.Dispatcher.DispatchOperation dispatch)
        {
            // The same delegation, for the service-side dispatcher.
            IOperationBehavior dataContractBehavior = new ReferencePreservingDataContractSerializerOperationBehavior(description);
            dataContractBehavior.ApplyDispatchBehavior(description, dispatch);
        }

        public void Validate(OperationDescription description)
        {
        }
    }
}
