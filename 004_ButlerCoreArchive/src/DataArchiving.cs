using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;
using System.Security;
using log4net;

namespace Butler.Core.Archive {
    /// <summary>
    /// Class for creating and extracting zipped files.
    /// </summary>
    public class DataArchiving {
        /// <summary>
        /// Logger used by the DataArchiving class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DataArchiving));
        /// <summary>
        /// Constructor.
        /// </summary>
        private DataArchiving() {
        }
        /// <summary>
        /// Encrypt the source folder and create a zipped archive.
        /// </summary>
        /// <param name="sources">The source folders; comma separated.</param>
        /// <param name="tempEncryptionFolder">The temporary folder. Will contain the encrypted version of the source data.</param>
        /// <param name="destinationZipFile">The destination zip file.</param>
        /// <param name="key">The encrypt key.</param>
        /// <param name="extensions">The desired extensions. This is optional and if not defined then all files will be encrypted.</param>
        public static void EncryptAndZipFolder(List<string> sources, string tempEncryptionFolder, string destinationZipFile, string key, string[] extensions) {
            //check if any source folders are provided
            if (sources == null ||0==sources.Count )
                throw new System.ArgumentNullException("Source folders not defined!");
            //check if the source folders are valid
            foreach (string source in sources) {
                if (String.IsNullOrEmpty(source))
                    throw new System.ArgumentNullException("Source folder name not valid!");
                if (!Directory.Exists(source))
                    throw new System.Exception("Source folder '" + source + "' does not exist!");
            }

            //check if the destinatio file is valid
            if (String.IsNullOrEmpty(destinationZipFile))
                throw new System.Exception("Destination file not specified!");
            //check if the destination folder is valid. If it is not existent then try to create it.
            if (String.IsNullOrEmpty(tempEncryptionFolder))
                throw new System.ArgumentNullException("Temporary folder not defined!");
            if (!Directory.Exists(tempEncryptionFolder))
                try {
                    Directory.CreateDirectory(tempEncryptionFolder);
                } catch (System.Exception ex) { throw ex; }


            //call the encryption which will encrypt all source folders
            foreach (string source in sources) {
                Butler.Core.Archive.DataEncryption.EncryptFolder(source, tempEncryptionFolder, key, extensions);
            }

            //after the data has been encrypted create the zip archive
            Butler.Core.Archive.SharpZipHandler.ZipFiles(tempEncryptionFolder, destinationZipFile);
        }
        public static void EncryptAndZipFolder(string source, string tempEncryptionFolder, string destinationZipFile, string key, string[] extensions) {
            //check if it is a valid folder
            if (String.IsNullOrEmpty(source))
                throw new System.ArgumentNullException("Source folder not defined!");

            if (!Directory.Exists(source))
                throw new System.Exception("Source folder does not exist!");
            if (String.IsNullOrEmpty(destinationZipFile))
                throw new System.Exception("Destination file not specified!");
            if (String.IsNullOrEmpty(tempEncryptionFolder))
                throw new System.ArgumentNullException("Temporary folder not defined!");
            if (!Directory.Exists(tempEncryptionFolder))
                try {
                    Directory.CreateDirectory(tempEncryptionFolder);
                } catch (System.Exception ex) { throw ex; }

            //call the encryption
            Butler.Core.Archive.DataEncryption.EncryptFolder(source, tempEncryptionFolder, key, extensions);

            //after the data has been encrypted create the zip archive
            Butler.Core.Archive.SharpZipHandler.ZipFiles(tempEncryptionFolder, destinationZipFile);

        }
        /// <summary>
        /// Unzip the archive and decrypt its content.
        /// </summary>
        /// <param name="sourceFile">Source zipped archive.</param>
        /// <param name="tempDecryptionFolder">Temporary folder. Will contain the decrypted version.</param>
        /// <param name="destinationFolder">The destination folder.</param>
        /// <param name="encryptKey">The encryption key.</param>
        public static void UnzipAndDecryptFolder(string sourceFile, string tempDecryptionFolder, string destinationFolder, string encryptKey) {
            UnzipAndDecryptFolder(sourceFile, tempDecryptionFolder, destinationFolder, encryptKey, null);
        }
        public static void UnzipAndDecryptFolder(string sourceFile, string tempDecryptionFolder, string destinationFolder, string encryptKey, string[] extensions) {
            //check parameters
            //invalid parameter should have raised an exception
            if (String.IsNullOrEmpty(sourceFile))
                throw new System.ArgumentNullException("Source folder not specified!");

            if (!File.Exists(sourceFile))
                throw new System.Exception("Source file does not exist!");

            if (String.IsNullOrEmpty(destinationFolder))
                throw new System.ArgumentNullException("Destination folder not specified!");

            if (String.IsNullOrEmpty(tempDecryptionFolder))
                throw new System.ArgumentNullException("Temporary folder not specified!");

            //uncompress the file to the temp folder
            log.Debug("UnzipAndDecryptFolder: start unzip");
            Butler.Core.Archive.SharpZipHandler.UnZipFiles(sourceFile, tempDecryptionFolder, false);

            //call the decryption
            log.Debug("UnzipAndDecryptFolder: start decrypt");
            Butler.Core.Archive.DataEncryption.DecryptFolder(tempDecryptionFolder, destinationFolder, encryptKey, extensions);

            log.Debug("UnzipAndDecryptFolder: end");
        }
        
        /// <summary>
        /// Collect all files of the folder and its subfolders; empty folders are added with a trailing "/".
        /// </summary>
        /// <param name="Dir">The folder to scan.</param>
        /// <returns>The list of files and empty folders.</returns>
        private static ArrayList GenerateFileList(string Dir) {
            ArrayList fils = new ArrayList();
            bool Empty = true;
            foreach (string file in Directory.GetFiles(Dir)) {
                // add each file in directory
                fils.Add(file);
                Empty = false;
            }

            if (Empty)
                if (Directory.GetDirectories(Dir).Length == 0)
                    fils.Add(Dir + "/");

            foreach (string dirs in Directory.GetDirectories(Dir))
                // scan folders from current directory
                foreach (object obj in GenerateFileList(dirs))
                    fils.Add(obj);   // add file to stack

            return fils;
        }
    }
}
