using System;
using System.Collections;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using log4net;

namespace Butler.Core.Archive {
    public class SharpZipHandler {
        /// <summary>
        /// Logger used by the SharpZipHandler class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(SharpZipHandler));
        /// <summary>
        /// Constructor.
        /// </summary>
        private SharpZipHandler() {
        }
        #region members
        #endregion

        #region public methods
        /// <summary>
        /// Create a zip file.
        /// </summary>
        /// <param name="inputFolder">The folder which contains the files which are zipped.</param>
        /// <param name="outputFile">The zipped file.</param>
        public static void ZipFiles(string inputFolder, string outputFile) {
            //check parameters
            //invalid parameter should have raised an exception
            if (String.IsNullOrEmpty(outputFile))
                throw new System.ArgumentNullException("Output file not specified!");

            if (String.IsNullOrEmpty(inputFolder))
                throw new System.ArgumentNullException("Source folder not specified!");

            if (!Directory.Exists(inputFolder))
                throw new System.ArgumentNullException("Source folder does not exist!");

            //the output dir is not existent so create it
            string outputDir = Path.GetDirectoryName(outputFile);
            if (!String.IsNullOrEmpty(outputDir) && !Directory.Exists(outputDir))
                Directory.CreateDirectory(outputDir);
            ArrayList folder = GenerateFileList(inputFolder);

            int folderOffset = inputFolder.Length;
            string compressFileName = outputFile;
            ZipOutputStream s = null;
            try {
                s = new ZipOutputStream(File.Create(compressFileName));
                s.SetLevel(9); // 0 - store only, 9 - best compression

                foreach (string file in folder) {
                    byte[] buffer=null;
                    // remove the folder offset from the file to create a valid zip entry
                    ZipEntry entry = new ZipEntry(file.Remove(0, folderOffset));

                    s.PutNextEntry(entry);

                    if (!file.EndsWith(@"/"))   // if is not a directory
                    {
                        FileStream fs = File.OpenRead(file);
                        buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);
                        fs.Close();
                        s.Write(buffer, 0, buffer.Length);
                    }
                }

            } catch (System.Exception ex) {
                throw ex;
            } finally {
                if (null != s) {
                    s.Finish();
                    s.Close();
                }
            }
        }
        /// <summary>
        /// Unzip a file.
        /// </summary>
        /// <param name="archiveFile">The zip fle.</param>
        /// <param name="outputFolder">The destination folder.</param>
        /// <param name="deleteZipFile">A flag which says if the zip file should be deleted</param>
        public static void UnZipFiles(string archiveFile, string outputFolder, bool deleteZipFile) {
            //check parameters
            //invalid parameter should have raised an exception
            if (String.IsNullOrEmpty(archiveFile))
                throw new System.ArgumentNullException("Source file not specified!");

            if (!File.Exists(archiveFile))
                throw new System.Exception("Source file does not exist!");

            if (String.IsNullOrEmpty(outputFolder))
                throw new System.ArgumentNullException("Output folder not specified!");

            if (!Directory.Exists(outputFolder))
                Directory.CreateDirectory(outputFolder);


            string outputRoot = Path.GetFullPath(outputFolder);
            if (!outputRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                outputRoot += Path.DirectorySeparatorChar;

            FileStream streamWriter = null;
            ZipInputStream s = null;
            try {
                s = new ZipInputStream(File.OpenRead(archiveFile));
                String directory = String.Empty;

                ZipEntry theEntry;
                while (null != (theEntry = s.GetNextEntry())) {
                    string fileName = Path.GetFileName(theEntry.Name);

                    if (outputFolder != "") {
                        Directory.CreateDirectory(outputFolder);
                    }

                    String nn= outputFolder+ "\\" + theEntry.Name;
                    if (!Path.GetFullPath(nn).StartsWith(outputRoot, StringComparison.OrdinalIgnoreCase))
                        throw new System.Exception("Archive entry '" + theEntry.Name + "' lies outside the output folder!");
                    if (fileName != String.Empty) {
                        String dirName= Path.GetDirectoryName(nn);
                        if (!Directory.Exists(dirName)) {
                            Directory.CreateDirectory(dirName);
                        }
                        streamWriter = File.Create(nn);

                        //2048 bytes used at a time
                        int size = 2048;
                        byte[] data = new byte[2048];

                        while (true) {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0) {
                                streamWriter.Write(data, 0, size);
                            } else {
                                break;
                            }
                        }

                        streamWriter.Close();
                    } else {
                        Directory.CreateDirectory(nn);
                    }

                }
            } catch (System.Exception ex) {
                throw ex;
            } finally {
                if (null != streamWriter)
                    streamWriter.Close();
                if (null != s) {
                    s.Close();
                }
            }

            if (deleteZipFile)
                File.Delete(archiveFile);

        }

        #endregion

        #region private methods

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

            if (Empty) {
                if (Directory.GetDirectories(Dir).Length == 0)
                    fils.Add(Dir + "/");
            }
            foreach (string dirs in Directory.GetDirectories(Dir))
                // scan folders from current directory
                foreach (object obj in GenerateFileList(dirs))
                    fils.Add(obj);   // add file to stack

            return fils;
        }
        #endregion

        #region properties

        #endregion

    }
}
