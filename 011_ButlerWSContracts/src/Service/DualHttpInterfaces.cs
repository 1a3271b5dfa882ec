/*
 * Declares WCF contracts for the Butler service: a duplex session contract where clients register
 * and then receive one-way change notifications, and a request contract for reading and writing
 * processors, ports and parameters. IDualHttpServer names IDualHttpClient as its callback, so a
 * client connecting through it must implement those notification methods. Writes and notifications
 * are one-way, so callers get neither a reply nor a service fault back.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Butler.WSContracts.Communication;
using Butler.WSContracts.Processor;


namespace Butler.WSContracts.Service{
    [ServiceContract(Name = "IDualHttpClient", Namespace = "http://ixmetia.example/Butler")]
    public interface IDualHttpClient
    {
        [OperationContract(IsOneWay = true)]
        void PortsChanged(List<WSPort> ports, List<Object> values);
        [OperationContract(IsOneWay = true)]
        void ParametersChanged(List<WSParam> parameters, List<Object> values);
        [OperationContract(IsOneWay = true)]
        void ProcessorChanged(WSIdentifier procID);
        [OperationContract(IsOneWay = true)]
        void Error(String message);
        [OperationContract(IsOneWay = true)]
        void Message(String message);
        [OperationContract(IsOneWay = true)]
        void MasterModeChanged();
    }

    /// <summary>
    /// SessionMode.Required means the binding must support sessions, which keeps one callback
    /// channel per registered client for later notifications.
    /// </summary>
    [ServiceContract(Name = "IDualHttpServer",
        Namespace = "http://ixmetia.example/Butler",
        SessionMode = SessionMode.Required,
        CallbackContract = typeof(IDualHttpClient))]
    public interface IDualHttpServer
    {
        /// <summary>
        /// Registration is two-way and returns a string, while deregistration is one-way.
        /// </summary>
        [OperationContract]
        String RegisterClient(String clientName, String language);
        [OperationContract(IsOneWay = true)]
        void DeregisterClient(String clientName);
    }

    [ServiceContract(Name = "IServer",
        Namespace = "http://ixmetia.example/Butler")]
    public interface IServer
    {
        /// <summary>
        /// The count, id-range and detail operations let a caller page through processors, and
        /// likewise ports: first the count, then ids by index and count, then the full objects for
        /// those ids.
        /// </summary>
        [OperationContract]
        Int32 NProcessors();
        [OperationContract]
        List<WSIdentifier> ProcessorIds(Int32 index, Int32 count);
        [OperationContract]
        List<WSProcessor> Processors(List<WSIdentifier> ids);
        [OperationContract]
        Int32 NPorts();
        [OperationContract]
        List<WSIdentifier> PortIds(Int32 index, Int32 count);
        [OperationContract]
        List<WSPort> Ports( List<WSIdentifier> ids );
        /// <summary>
        /// The result is typed Object, so its runtime type must be known to the serializer to cross
        /// the wire.
        /// </summary>
        [OperationContract]
        Object ReadPort(WSIdentifier portID);
        [OperationContract(IsOneWay = true)]
        void WritePort(WSIdentifier portID, String value);
        /// <summary>
        /// Port ids and values travel as separate arrays in one call.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void WritePorts(WSIdentifier[] portIDs, String[] value);
        [OperationContract]
        object ReadParameter(WSIdentifier moduleId, WSIdentifier parameterID);
        [OperationContract(IsOneWay = true)]
        void WriteParameter(WSIdentifier moduleId, WSIdentifier parameterID, String value);
        [OperationContract(IsOneWay = true)]
        void WriteParameters(WSIdentifier[] moduleIds, WSIdentifier[] parameterID, String[] value);

        [OperationContract]
        Structure.WSBuilding GetWSBuilding(string uid);

        [OperationContract]
        String GetWSUserID(String name, String pw);

        /// <summary>
        /// Request a direct link of the type of the object represented by info.
        /// </summary>
        [OperationContract]
        Butler.WSContracts.TypeInfo.WSAbstractType GetAbstractType(Butler.WSContracts.TypeInfo.WSTypeInfo info);
    }
}
