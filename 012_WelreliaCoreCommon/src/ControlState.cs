/*
 * Base for state kept in one file. The constructor splits the given path into a directory and a
 * file name. Save makes sure the directory and the file exist before passing the full path to
 * OnSave. Load calls OnLoad only when the file is present; subclasses do the actual reading and
 * writing.
 */
using System;
using Welrelia.Core.Common;
using System.IO;

namespace Welrelia.Core.Common
{
    public abstract class ControlState
    {
        private String mFileName;
        private String mDirectory;

        
        protected ControlState(String path)
        {
            if (path == null)
                throw new ArgumentNullException("path");
            // FileInfo resolves a relative path against the current directory at this moment, so
            // later changes to the current directory do not move the file.
            FileInfo fileInfo = new FileInfo(path);
            mFileName = fileInfo.Name;
            mDirectory = fileInfo.DirectoryName;
        }

        public String Path
        {
            get
            {
                // Combines the stored parts back into the full path, which Save and Load both use.
                String result = System.IO.Path.Combine(mDirectory, mFileName);
                return result;
            }
        }

        protected abstract void OnSave(String path);
        protected abstract void OnLoad(String path);

        public void Save()
        {
            FileInfo fileInfo = new FileInfo(Path);
            
            //create directory if not existent
            if (!Directory.Exists(fileInfo.DirectoryName))
            {
                Directory.CreateDirectory(fileInfo.DirectoryName);
            }

            //create file if not existent (create 'overrides' a file if it exists, so call it only if the file does not exist)
            if (!File.Exists(fileInfo.FullName))
            {
                // The stream is disposed right away, so OnSave receives an existing, unlocked
                // file, empty if it was just created.
                using (File.Create(fileInfo.FullName))
                { }
            }

            OnSave(fileInfo.FullName);
        }

        public void Load()
        {
            String settingsFile = Path;
            // With no file, Load returns silently and leaves the subclass's state unchanged.
            if (!File.Exists(settingsFile))
                return;

            OnLoad(settingsFile);
        }
    }
}
