// Plain stand-in for the butler server's admin service: server state, project name, settings and the files
// of a data folder (one sub-folder per FileType).
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Butler.WSContracts.Communication;
using Butler.WSContracts.FileTransfer;
using Butler.WSContracts.Service;

namespace ButlerServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ConfigService : IConfigService
    {
        private WSServerState mState = new WSServerState();
        private WSSettings mSettings = new WSSettings();
        private List<string> mExceptions = new List<string>();

        public ConfigService(string project, bool? master, string dataDir)
        {
            this.DataDir = dataDir;
            this.mState.ProjectName = project;
            this.mState.MasterMode = master;
            this.mState.ServerState = true;
            this.mSettings.ProjectPath = this.FilePath(FileType.ProjectFiles, "", "");
            this.mSettings.LogPath = this.FilePath(FileType.LogFiles, "", "");
            this.mSettings.VisuFilesPath = this.FilePath(FileType.VisuFiles, "", "");
            this.mSettings.IsMaster = master;
        }

        public string DataDir { get; private set; }

        public string FilePath(FileType ftype, string subdir, string name)
        {
            return Path.Combine(Path.Combine(Path.Combine(this.DataDir, ftype.ToString()), subdir ?? ""), name ?? "");
        }

        public WSServerState GetServerState()
        {
            return this.mState;
        }

        public bool LoadProject(string projectname)
        {
            this.mState.ProjectName = projectname;
            return true;
        }

        public bool StartServer()
        {
            this.mState.ServerState = true;
            return true;
        }

        public bool StopServer()
        {
            this.mState.ServerState = false;
            return true;
        }

        public List<string> GetFileList(FileType ftype, string subdir)
        {
            List<string> ret = new List<string>();
            string dir = this.FilePath(ftype, subdir, "");
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir))
                    ret.Add(Path.GetFileName(f));
            }
            return ret;
        }

        public void UploadProjectFile(RemoteFileInfo request)
        {
            try
            {
                string path = this.FilePath(request.Data.FileType, request.Data.SubDir, request.Data.FileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream fs = File.Create(path))
                {
                    request.FileByteStream.CopyTo(fs);
                }
            }
            catch (Exception ex)
            {
                this.mExceptions.Add(ex.ToString());
                throw;
            }
        }

        public RemoteFileInfo DownloadFile(DownloadRequest request)
        {
            try
            {
                string path = this.FilePath(request.Data.FileType, request.Data.SubDir, request.Data.FileName);
                FileStream fs = File.OpenRead(path);
                RemoteFileInfo ret = new RemoteFileInfo();
                ret.Data = request.Data;
                ret.Data.Length = fs.Length;
                ret.FileByteStream = fs;
                return ret;
            }
            catch (Exception ex)
            {
                this.mExceptions.Add(ex.ToString());
                throw;
            }
        }

        public WSSettings GetWSSettings()
        {
            return this.mSettings;
        }

        public bool SetWSSettings(WSSettings settings)
        {
            this.mSettings = settings;
            return true;
        }

        public List<string> GetExceptions()
        {
            return new List<string>(this.mExceptions);
        }

        public bool StartNetNNode()
        {
            this.mState.NetNNodeState = true;
            return true;
        }

        public bool StopNetNNode()
        {
            this.mState.NetNNodeState = false;
            return true;
        }

        public void OnPartnerStateChanged()
        {
            // no redundancy partner in the stand-in
        }

        public void RegisterRedundancyPartner()
        {
            // no redundancy partner in the stand-in
        }
    }
}
