using System;
using System.ServiceModel;

namespace Butler.WSContracts.Simulation
{
    [ServiceContract( Name = "ISimulatorIO",
        Namespace = "http://ixmetia.example/Butler",
        SessionMode = SessionMode.Required,
        CallbackContract = typeof(ISimulatorIOCallback) )]
    public interface ISimulatorIO
    {
        [OperationContract]
        void ReadRequest(String uuid, String address);
        [OperationContract]
        void Write(String uuid, String address, Byte[] data);
        /// <summary>
        /// Register the client on the simulator. 
        /// The clientUri is used that the simulator is able to create a callback connection.
        /// </summary>
        /// <returns> Returns the generated client uuid.</returns>
        [OperationContract]
        String RegisterClient(String clientName, String clientUri, Boolean isDataSimulator);
        [OperationContract(IsOneWay = true)]
        void DeregisterClient(String uuid);
    }

    [ServiceContract(Name = "ISimulatorIOCallback",
        Namespace = "http://ixmetia.example/Butler")]
    public interface ISimulatorIOCallback
    {
        [OperationContract(IsOneWay=true)]
        void DataAvailable(String address, Byte[] data);
    }
}
