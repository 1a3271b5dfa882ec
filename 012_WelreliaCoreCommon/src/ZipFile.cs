using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using log4net;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Erleichtert das einpacken von dateien in ein Zip-Archiv aus MS-DOS-dateinamen.
    /// </summary>
    /// <remarks>
    /// Verwendet ICSharpCode.SharpZipLib.Zip
    /// </remarks>
    public class ZipFile : IDisposable
    {
        internal static readonly ILog ilogException = LogManager.GetLogger("Logger.Exception");

        ZipOutputStream _ZipOutputStream;
        ZipInputStream _ZipInputStream;

        /// <summary>
        /// Wird für jeden Datei die ins Archiv geschrieben wird ausgelöst
        /// </summary>
        /// <param name="sender">Object - ZipFile</param>
        /// <param name="e">ElementEventArgs</param>
        public delegate void ElementActionHandler(object sender, ElementEventArgs e);

        /// <summary>
        /// Wird ausgelöst, während eine große Datei (über 1 MB) ins Archiv geschrieben wird. 
        /// So kann der Fortschritt durch ein Fortschritsbalken angezeigt werden.
        /// </summary>
        /// <param name="sender">Object - ZipFile</param>
        /// <param name="e">OperationEventArgs</param>
        public delegate void LongFileOperationHandler(object sender, OperationEventArgs e);

        private ElementActionHandler ElementActionEvent;
        private LongFileOperationHandler LongFileOperationEvent;

        public class ElementEventArgs : EventArgs
        {
            public enum ElementAction
            {
                Add_File,
                Add_Directory,
                Extract_File
            }

            private ElementAction _Action;
            private string mName;
            private string mCutFilename;
            private bool mCancel;
            private bool mCancelProcess;

            public ElementEventArgs(ElementAction Action, string Name, string Cutfilename)
            {
                _Action = Action;
                mName = Name;
                mCutFilename = Cutfilename;
                mCancel = false;
                mCancelProcess = false;
            }

            /// <summary>
            /// Auszuführende Aktion
            /// </summary>
            public ElementAction Action
            {
                get { return _Action; }
            }

            /// <summary>
            /// Der Dateiname so wie es in dern Archiv eingetragen wird
            /// </summary>
            public string CutFilename
            {
                get { return mCutFilename; }
            }

            /// <summary>
            /// Der eigentliche Dateiname (mit Pfad)
            /// </summary>
            public string Name
            {
                get { return mName; }
            }

            /// <summary>
            /// true wenn dieses Event für ein Datei gilt
            /// </summary>
            public bool IsFile
            {
                get 
                {
                    if (_Action == ElementAction.Add_File)
                        return true;
                    else
                        return false;
                }
            }

            /// <summary>
            /// true wenn dieses Event für ein Verzeichnis gilt
            /// </summary>
            public bool IsDirectory
            {
                get 
                {
                    if (_Action == ElementAction.Add_Directory)
                        return true;
                    else
                        return false;
                }                
            }

            /// <summary>
            /// Auf true setzen um den Hinzufügeproze cancelt wird
            /// </summary>
            public bool Cancel
            {
                get { return mCancel; }
                set { mCancel = value; }
            }

            /// <summary>
            /// Auf true setzen um den gesamten Prozess zu cancelt wird
            /// </summary>
            public bool CancelProcess
            {
                get { return mCancelProcess; }
                set { mCancelProcess = value; }
            }

            public override string ToString()
            {
                return string.Format("{0,-20}{1} => {2}", _Action.ToString(), mName, mCutFilename);
            }
        }

        public class OperationEventArgs : EventArgs
        {
            private string mFilename = "";
            private int mPercentage = 0;

            public OperationEventArgs(string filename, int percentage)
            {
                mFilename = filename;
                mPercentage = percentage;
            }

            public string Filename
            {
                get { return mFilename; }
            }

            public int Percentage
            {
                get { return mPercentage; }
            }
        }



        string _Filename = "";
        Crc32 _crc = new Crc32();



        string _CutBaseDir = "";

        string _OpenFilename = "";

        bool _CancelProcess = false;

        bool _ElementEventRaised = false;



        public ZipFile()
        {
        }

        /// <summary>
        /// Erzeuge eini neues ZipFile.
        /// </summary>
        /// <param name="Filename">Filename des Zip-Archives</param>
        /// <param name="CompressionLevel">Level der Kompression, kann zwischen 0 (keine Kompression) und 9 (max) liegen</param>
        public void Create(string Filename, int CompressionLevel)
        {
            if ((CompressionLevel < 0) || (CompressionLevel > 9))
            {
                throw new ArgumentException(WelreliaException.RetrieveErrorText(CoreError.CompressionLevelNotValid, CompressionLevel), "CompressionLevel");
            }

            _Filename = Filename;
            _ZipOutputStream = new ZipOutputStream(System.IO.File.Create(_Filename));
            _ZipOutputStream.SetLevel(CompressionLevel);
        }

        public void Abort()
        {
            if (_ZipOutputStream != null)
            {
                try
                {
                    _ZipOutputStream.Close();
                }
                catch (Exception ex)
                {
                    if (ZipFile.ilogException.IsInfoEnabled)
                        ilogException.Info("ZipFile.Abort", ex);
                }
                _ZipOutputStream = null;
            }

            if (_ZipInputStream != null)
            {
                _ZipInputStream.Close();
                _ZipInputStream = null;
            }
        }

        public void Close()
        {
            if (_ZipOutputStream != null)
            {
                _ZipOutputStream.Finish();
                _ZipOutputStream.Close();
                _ZipOutputStream = null;
            }

            if (_ZipInputStream != null)
            {
                _ZipInputStream.Close();
                _ZipInputStream = null;
            }
        }

        public string CutBaseDir
        {
            get { return _CutBaseDir; }
            set { _CutBaseDir = value; }
        }

        public void AddFile(string Filename)
        {
            AddFile(Filename, _CutBaseDir);
        }

        public void AddFiles(string[] Filenames, string cutBaseDir)
        {
            foreach (string s in Filenames)
            {
                AddFile(s, cutBaseDir);
            }
        }

        /// <summary>
        /// Fügt eine Datei dem ZipStream hinzu. 
        /// </summary>
        /// <param name="Filename">Dateiname der Datei zum Einfügen</param>
        /// <param name="cutBaseDir">Anfang des Pfades bei dem geschnitten werden soll</param>
        public void AddFile(string Filename, string cutBaseDir)
        {
            if (_ZipOutputStream == null)
            {
                throw new InvalidOperationException(WelreliaException.RetrieveErrorText(CoreError.ZipFileNotOpen));
            }

            string strippedFilename = DoCutBaseDir(Filename, cutBaseDir);

            bool Cancel = false;

            if (ElementActionEvent != null && !_ElementEventRaised)
            {
                ElementEventArgs EventArgs = new ElementEventArgs(ElementEventArgs.ElementAction.Add_File, Filename, strippedFilename);
                ElementActionEvent(this, EventArgs);
                Cancel = EventArgs.Cancel;
            }

            if (Cancel) return;

            FileInfo FInfo = new FileInfo(Filename);

            // für grössere Datein wird geprüft ob > 1 MB oder nicht
            if (FInfo.Length > 1048576) // 1048576 Bytes = 1MB 
            {
                FileStream Source = System.IO.File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                try
                {

                int size;
                const int BUFFERSIZE = 1048576; // 1 MB
                long cnt = 0;

                byte[] buffer = new byte[BUFFERSIZE];

                ZipEntry entry = new ZipEntry(strippedFilename);
                entry.DateTime = DateTime.Now;
                entry.Size = Source.Length;

                // Initially allocate the estimated uncompressed filesize to the scaled complete value
                long fcomplete = entry.Size * 2;

                _crc.Reset();

                // Erster Durchlauf: CRC der Datei berechnen
                while (true)
                {
                    size = Source.Read(buffer, 0, buffer.Length);
                    if (size == 0) break;

                    cnt += size;

                    SignalLongOperation(Filename, cnt, fcomplete);

                    _crc.Update(new ArraySegment<byte>(buffer, 0, size));
                } // while

                entry.Crc = _crc.Value;
                _ZipOutputStream.PutNextEntry(entry);
                
                Source.Seek(0, SeekOrigin.Begin);

                while (true)
                {
                    size = Source.Read(buffer, 0, buffer.Length);
                    if (size == 0) break;

                    cnt += size;

                    SignalLongOperation(Filename, cnt, fcomplete);

                    _ZipOutputStream.Write(buffer, 0, size);
                } // while
                }
                finally
                {
                    Source.Close();
                }
            }
            else
            {
                // Lade Datei in Speicher und sicher dann ins Archiv
                FileStream Source = System.IO.File.Open(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                byte[] BinaryData = new Byte[Source.Length];
                try
                {
                    Source.Read(BinaryData, 0, BinaryData.Length);
                }
                catch
                {
                    Source.Close();
                    throw;
                }

                ZipEntry ZE = new ZipEntry(strippedFilename);
                ZE.DateTime = DateTime.Now;
                ZE.Size = Source.Length;

                Source.Close();

                _crc.Reset();
                _crc.Update(BinaryData);
                ZE.Crc = _crc.Value;

                _ZipOutputStream.PutNextEntry(ZE);
                _ZipOutputStream.Write(BinaryData, 0, BinaryData.Length);
            }
        }

        private void SignalLongOperation(string filename, long actual, long complete)
        {
            int percentage = (int)((actual * 100) / complete);
            if (LongFileOperationEvent != null)
            {
                LongFileOperationEvent(this, new OperationEventArgs(filename, percentage));
            }
        }

        /// <summary>
        /// Fügt rekusiv alle Dateien die auf einen Mask passen zum ZipStream. 
        /// </summary>
        /// <param name="Dir">Verzeichnis aus dem die Dateien hinzugefügt werden.</param>
        /// <param name="SearchPattern">Datein die dem hinzugefügt werden sollen</param>
        public void AddFilesRecursive(string Dir, string SearchPattern)
        {
            AddFilesRecursive(Dir, SearchPattern, _CutBaseDir);
        }

        /// <summary>
        /// Fügt rekusiv alle Dateien die auf einen Mask passen zum ZipStream. 
        /// </summary>
        /// <param name="Dir">Verzeichnis aus dem die Dateien hinzugefügt werden.</param>
        /// <param name="SearchPattern">Datein die dem hinzugefügt werden sollen</param>
        /// <param name="CutBaseDir">Rootverzeichnis ab dem die Dateinamen geschnitten werden sollen</param>
        public void AddFilesRecursive(string Dir, string SearchPattern, string CutBaseDir)
        {
            _CancelProcess = false;

            foreach (string filename in Directory.GetFiles(Dir, SearchPattern))
            {
                bool Cancel = false;

                if (ElementActionEvent != null)
                {
                    ElementEventArgs EventArgs = new ElementEventArgs(ElementEventArgs.ElementAction.Add_File, filename, DoCutBaseDir(filename, CutBaseDir));
                    ElementActionEvent(this, EventArgs);
                    Cancel = EventArgs.Cancel;
                    _CancelProcess = EventArgs.CancelProcess;
                }

                if (_CancelProcess) return;

                if (Cancel == false)
                {
                    _ElementEventRaised = true;
                    try
                    {
                        AddFile(filename, CutBaseDir);
                    }
                    finally
                    {
                        _ElementEventRaised = false;
                    }
                }
            }

            foreach (string SubDir in Directory.GetDirectories(Dir))
            {
                bool Cancel = false;

                if (ElementActionEvent != null)
                {
                    ElementEventArgs EventArgs = new ElementEventArgs(ElementEventArgs.ElementAction.Add_Directory, SubDir, SubDir);
                    ElementActionEvent(this, EventArgs);
                    Cancel = EventArgs.Cancel;
                    _CancelProcess = EventArgs.CancelProcess;
                }

                if (_CancelProcess) return;

                if (Cancel == false)
                {
                    AddFilesRecursive(SubDir, SearchPattern, CutBaseDir);
                    if (_CancelProcess) return;
                }
            }
        }

        private string DoCutBaseDir(string Filename, string CutBaseDir)
        {
            if (CutBaseDir != String.Empty)
            {
                // Stelle sicher das der Pfad mit einem \ endet 
                if (CutBaseDir.EndsWith(@"\") == false && CutBaseDir.EndsWith(@"/") == false)
                {
                    CutBaseDir += @"\";
                }

                if (Filename.ToLower().StartsWith(CutBaseDir.ToLower()))
                {
                    string strippedFilename = Filename.Substring(CutBaseDir.Length);

                    return strippedFilename;
                }
            }

            return Filename;
        }

        public void Open(string ZipFilename)
        {
            if (_ZipInputStream != null)
            {
                _ZipInputStream.Close();
                _ZipInputStream = null;
            }

            _OpenFilename = ZipFilename;
            _ZipInputStream = new ZipInputStream(System.IO.File.OpenRead(ZipFilename));
        }

        /// <summary>
        /// Gibt die Namen der Dateien (so wie im Archiv eingetragen) als string[] zurück
        /// </summary>
        public string[] Files
        {
            get
            {
                if (_ZipInputStream == null)
                {
                    throw new InvalidOperationException(WelreliaException.RetrieveErrorText(CoreError.ZipFileNotOpen));
                }

                ZipEntry ZE;
                List<string> Files = new List<string>();

                while ((ZE = _ZipInputStream.GetNextEntry()) != null)
                {
                    Files.Add(ZE.Name);
                }

                _ZipInputStream.Close();
                _ZipInputStream = new ZipInputStream(System.IO.File.OpenRead(_OpenFilename));

                return Files.ToArray();
            }
        }

        /// <summary>
        /// Extrahiert Dateien aus dem ZIP-Archiv. 
        /// </summary>
        /// <remarks>       Die Pfadstruktur, die in das Archiv geschrieben wurde,
        ///                 bleibt erhalten. Die Pfade werden als absolute Pfade mit dem im
        ///                 Parameter übergebenen basispfad kombiniert.
        /// </remarks>
        /// <param name="BaseDir">
        /// Der basispfad, auf den die im Archiv verzeichneten Dateien
        /// angewendet werden.
        /// </param>
        /// <example>
        /// ZipFile ZF = new ZipFile();
        /// ZF.Open(@"c:\zipfile.zip");
        /// ZF.ExtractFiles(@"c:\ausgabepfad\");            
        /// 
        /// Dateien im Archiv: 
        /// Ordner1\datei1.txt
        /// Ordner1\datei2.txt
        /// datei.txt
        /// 
        /// Nach dem Höhlen der Dateien stehen im Basisverzeichnis folgende Dateien: 
        /// c:\ausgabepfad\Ordner1\datei1.txt
        /// c:\ausgabepfad\Ordner1\datei2.txt
        /// c:\ausgabepfad\datei.txt
        /// </example>
        public void ExtractFiles(string BaseDir)
        {
            if (_ZipInputStream == null)
            {
                throw new InvalidOperationException(WelreliaException.RetrieveErrorText(CoreError.ZipFileNotOpen));
            }

            ZipEntry ZE;
            while ((ZE = _ZipInputStream.GetNextEntry()) != null)
            {
                try
                {
                    string ExtractPath = Path.GetDirectoryName(ZE.Name);
                    string filename = Path.GetFileName(ZE.Name);

                    ExtractPath = Path.Combine(BaseDir, ExtractPath);
                    string fullFilename = Path.Combine(ExtractPath, filename);

                    // only entries that resolve to a location below the base directory are extracted
                    string fullBaseDir = WithTrailingSeparator(Path.GetFullPath(string.IsNullOrEmpty(BaseDir) ? "." : BaseDir));
                    if (!WithTrailingSeparator(Path.GetFullPath(ExtractPath)).StartsWith(fullBaseDir, StringComparison.OrdinalIgnoreCase)
                        || !WithTrailingSeparator(Path.GetFullPath(fullFilename)).StartsWith(fullBaseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        if (ZipFile.ilogException.IsInfoEnabled)
                            ilogException.Info("ZipFile.ExtractFiles: entry outside of base directory skipped: " + ZE.Name);
                        continue;
                    }

                    // create a new element event and pass the info about the to be
                    // extracted file
                    ElementEventArgs ee = new ElementEventArgs(ElementEventArgs.ElementAction.Extract_File, fullFilename, ZE.Name);

                    // if hooked to an event handler invoke that
                    if (this.ElementActionEvent != null)
                    {
                        ElementActionEvent(this, ee);

                        // quit the overall extract process if the user choose no
                        if (ee.CancelProcess) return;

                        // if the user set the cancel flag of the event this particular
                        // file will no be extracted
                        if (ee.Cancel) continue;
                    }

                    // create the output directory if it doesn't exist
                    if (!Directory.Exists(ExtractPath))
                    {
                        Directory.CreateDirectory(ExtractPath);
                    }

                    if (filename != string.Empty)
                    {                        
                        // erzeugt die Datei im Zielverzeichnis
                        System.IO.FileStream streamWriter = System.IO.File.Create(fullFilename);
                        try
                        {
                        
                        int size;
                        const int BUFFERSIZE = 8192;
                        byte[] data = new byte[BUFFERSIZE];
                        
                        if (ZE.Size != 0) 
                        {
                            while ((size = _ZipInputStream.Read(data, 0, data.Length)) > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }                            
                        }

                        }
                        finally
                        {
                            streamWriter.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (ZipFile.ilogException.IsInfoEnabled)
                        ilogException.Info("ZipFile.ExtractFiles", ex);
                    throw;
                }
            } // while
        }

        private static string WithTrailingSeparator(string path)
        {
            return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            Close();
            _ZipInputStream = null;
            _ZipOutputStream = null;
            _crc = null;
        }

        /// <summary>
        /// Wird für jeden Datei die ins Archiv geschrieben wird ausgelöst
        /// </summary>
        public event ElementActionHandler ElementAction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ElementActionEvent += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ElementActionEvent -= value;
            }
        }

        /// <summary>Wird ausgelöst, während eine große Datei (über 1 MB) ins Archiv geschrieben wird. 
        /// So kann der Fortschritt durch ein Fortschritsbalken angezeigt werden.</summary>
        public event LongFileOperationHandler LongFileOperation
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                LongFileOperationEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                LongFileOperationEvent -= value;
            }
        }
    }
}
