using Butler.WSContracts.Communication;
using Butler.WSContracts.FileTransfer;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Butler.WSContracts.Service
{
    [ServiceContract(Name = "IServer", Namespace = "http://ixmetia.example/ButlerGUI")]
    public interface IConfigService
    {
        /// <summary>
        /// Desired Host state
        /// </summary>
        [OperationContract]
        WSServerState GetServerState();

        /// <summary>
        /// Load a system of the list of all systems under a certain path
        /// </summary>
        [OperationContract]
        bool LoadProject(string projectname);

        /// <summary>
        /// Required configuration and hardware services will be started.
        /// </summary>
        [OperationContract]
        bool StartServer();

        /// <summary>
        /// Required configuration and hardware services will be shutted down.
        /// </summary>
        [OperationContract]
        bool StopServer();

        [OperationContract]
        List<string> GetFileList(FileType ftype, string subdir);

        [OperationContract]
        void UploadProjectFile(RemoteFileInfo request);

        [OperationContract]
        RemoteFileInfo DownloadFile(DownloadRequest request);

        [OperationContract]
        WSSettings GetWSSettings();

        [OperationContract]
        bool SetWSSettings(WSSettings settings);

        [OperationContract]
        List<String> GetExceptions();
        [OperationContract]
        bool StartNetNNode();
        [OperationContract]
        bool StopNetNNode();
        [OperationContract]
        void OnPartnerStateChanged();

        [OperationContract]
        void RegisterRedundancyPartner();
    }
}
