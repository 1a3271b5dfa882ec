using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Security.Authentication;
using System.Security;

using log4net;

namespace Butler.Core.Archive {
    /// <summary>
    /// This is a wrapper around rijnadel.
    /// </summary>
    public class DataEncryption
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        private DataEncryption() {
        }
        #region members

        #endregion

        #region public methods

        /// <summary>
        /// Encrypt the file.
        /// </summary>
        /// <param name="inputFile">Path to input data.</param>
        /// <param name="outputFile">Path to save encrypted data.</param>
        /// <param name="encryptionKey">Secret key.</param>
        public static void EncryptFile(string inputFile, string outputFile, string encryptionKey) {
            //the source file needs to be available
            if(String.IsNullOrEmpty(inputFile))
                throw new System.ArgumentNullException("Source file not specified!");
            else if (!File.Exists(inputFile))
                    throw new System.Exception("Source file does not exist!");
            // The destination file string needs to be intialize
            if(String.IsNullOrEmpty(outputFile))
                throw new System.ArgumentNullException("Output file not specified!");
            // the encryption key has to have exactly 8 chars
            ValidateEncrytpionKey(encryptionKey);

            CryptoStream cryptoStream = null;
            FileStream inFile = null;
            FileStream outFile = null;
            try {
                string cryptoKey = encryptionKey;
                UnicodeEncoding unicode = new UnicodeEncoding();
                byte[] key = unicode.GetBytes(cryptoKey);

                string eFile = outputFile;
                outFile = new FileStream(eFile, FileMode.Create);

                RijndaelManaged RMCrypto = new RijndaelManaged();
                RMCrypto.Padding = PaddingMode.ISO10126;
                cryptoStream = new CryptoStream(outFile, RMCrypto.CreateEncryptor(key, key), CryptoStreamMode.Write);
                inFile = new FileStream(inputFile, FileMode.Open);

                int data;
                while ((data = inFile.ReadByte()) != -1)
                    cryptoStream.WriteByte((byte)data);
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                if (null != cryptoStream)
                    cryptoStream.Close();
                if (null != outFile)
                    outFile.Close();
                if (null != inFile)
                    inFile.Close();
            }
        }

        /// <summary>
        /// Decrypt the file.
        /// </summary>
        /// <param name="inputFile">Path to input encrypted data.</param>
        /// <param name="outputFile">Path to save the decrypted data.</param>
        /// <param name="encryptionKey">Secret key.</param>
        public static void DecryptFile(string inputFile, string outputFile, string encryptionKey) {
            //invalid parameter should have raised an exception
            if (String.IsNullOrEmpty(inputFile))
                throw new System.ArgumentNullException("Source file not specified!");
            else if (!File.Exists(inputFile))
                throw new System.Exception("Source file does not exist!");

            if (String.IsNullOrEmpty(outputFile))
                throw new System.ArgumentNullException("Output file not specified!");

            ValidateEncrytpionKey(encryptionKey);

            // set the original key
            string cryptoKey = encryptionKey;

            FileStream fsInput = null;
            CryptoStream cryptoStream = null;
            FileStream fsOutputFile = null;
            try {
                UnicodeEncoding unicode = new UnicodeEncoding();
                byte[] key = unicode.GetBytes(cryptoKey);

                fsInput = new FileStream(inputFile, FileMode.Open);

                // load the encrypted data and decrypt it
                RijndaelManaged RMCrypto = new RijndaelManaged();
                RMCrypto.Padding = PaddingMode.ISO10126;
                cryptoStream = new CryptoStream(fsInput, RMCrypto.CreateDecryptor(key, key), CryptoStreamMode.Read);

                fsOutputFile = new FileStream(outputFile, FileMode.Create);

                int data;
                while ((data = cryptoStream.ReadByte()) != -1)
                    fsOutputFile.WriteByte((byte)data);
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                if (null != cryptoStream)
                    cryptoStream.Close();
                if (null != fsOutputFile)
                    fsOutputFile.Close();
                if (null != fsInput)
                    fsInput.Close();
            }
        }
        /// <summary>
        /// Encrypt all files in the folder.
        /// </summary>
        /// <param name="sourceFolder">input folder with data.</param>
        /// <param name="destinationFolder">destination folder for encrypted data.</param>
        /// <param name="encryptionKey">secret key.</param>
        public static void EncryptFolder(string sourceFolder, string destinationFolder, string encryptionKey, string[]extensions) {
            //invalid parameter should have raised an exception
            if(String.IsNullOrEmpty(sourceFolder))
                throw new System.ArgumentNullException("Source folder not specified!");
            if(!Directory.Exists(sourceFolder))
                throw new System.Exception("Source folder does not exist!");

            if(String.IsNullOrEmpty(destinationFolder))
                throw new System.ArgumentNullException("Destination folder not specified!");
            if(!Directory.Exists(destinationFolder))
                Directory.CreateDirectory(destinationFolder);

            //makesure that the provided encryption keyis valid
            ValidateEncrytpionKey(encryptionKey);

            // all extensiosn must be defined
            if(extensions==null || extensions.Length ==0)
                extensions=new string[]{"*.*"};

            List<FileInfo> entryFiles = new List<FileInfo>();
            DirectoryInfo dir = new DirectoryInfo(sourceFolder);
            // the files' folders are full paths without a trailing separator, so the offset is taken from the same form
            sourceFolder = dir.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            foreach (string eachPattern in extensions) {
                FileInfo[] files = dir.GetFiles(eachPattern, SearchOption.AllDirectories);

                foreach (FileInfo file in files) {
                    if ((file.Attributes & FileAttributes.Directory) != 0)
                        continue;
                    entryFiles.Add(file);
                }
            }

            foreach(FileInfo fi in entryFiles) {
                try {
                    string currDirName = "";
                    if (fi.DirectoryName.Length > sourceFolder.Length+1)
                        currDirName = fi.DirectoryName.Substring(sourceFolder.Length+1);
                    
                    // full path of current folder
                    string folderName = destinationFolder + "\\" + currDirName;
                    if(!Directory.Exists(folderName))
                        Directory.CreateDirectory(folderName);

                        // encrypt the file
                        EncryptFile(fi.FullName, folderName + "\\" + fi.Name, encryptionKey);
                } catch(System.Exception ex){
                    throw ex;    
                }
            }
        }

        /// <summary>
        /// Decrypt all files in the folder.
        /// </summary>
        /// <param name="sourceFolder">Input folder with encrypted data.</param>
        /// <param name="destinationFolder">Destination folder for decrypted data.</param>
        /// <param name="encryptionKey">Secret key.</param>
        public static void DecryptFolder(string sourceFolder, string destinationFolder, string encryptionKey, string[] extensions) {
            if (String.IsNullOrEmpty(sourceFolder))
                throw new System.ArgumentNullException("Source folder not specified!");
            else
                    if (!Directory.Exists(sourceFolder))
                    throw new System.Exception("Source folder does not exist!");

            if (String.IsNullOrEmpty(destinationFolder))
                throw new System.ArgumentNullException("Destination folder not specified!");
            else
                        if (!Directory.Exists(destinationFolder))
                        Directory.CreateDirectory(destinationFolder);

            ValidateEncrytpionKey(encryptionKey);

            //if no extensions are specified then use all for file search
            if (extensions == null || extensions.Length == 0) {
                extensions = new string[1];
                extensions[0] = "*.*";
            }

            List<FileInfo> entryFiles = new List<FileInfo>();
            string sourceFolderr = new DirectoryInfo(sourceFolder).FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            string destFolder = destinationFolder;

            DirectoryInfo dir = new DirectoryInfo(sourceFolderr);
            string[] arPattern = extensions;
            foreach (var eachPattern in arPattern) {
                FileInfo[] files = dir.GetFiles(eachPattern, SearchOption.AllDirectories);

                foreach (FileInfo file in files) {
                    if ((file.Attributes & FileAttributes.Directory) != 0)
                        continue;
                    entryFiles.Add(file);
                }
            }

            entryFiles.ForEach(delegate(FileInfo fi) {
                try {
                    string currDirName = "";
                    if (fi.DirectoryName.Length > sourceFolderr.Length+1)
                        currDirName = fi.DirectoryName.Substring(sourceFolderr.Length+1);

                    string outPath = destFolder + "\\" + currDirName;
                    if (!Directory.Exists(outPath))
                        Directory.CreateDirectory(outPath);

                    string destinationFile = outPath + "\\" + fi.Name;

                    // decrypt file and put it to the destination folder
                    DecryptFile(fi.FullName, destinationFile, encryptionKey);

                } catch(Exception ex) {
                    throw ex;
                }
            });
        }

        #endregion

        #region private methods

        /// <summary>
        /// Validate if the encruption key has valid values.
        /// </summary>
        /// <param name="encryptionKey"></param>
        private static void ValidateEncrytpionKey(string encryptionKey) {
            if (String.IsNullOrEmpty(encryptionKey))
                throw new System.ArgumentNullException("Encryption key is missing!");
            else if (encryptionKey.Length != 8)
                throw new System.Exception("Incorect encryption key(must have 8 chars)!");
        }
        #endregion

    }
}
