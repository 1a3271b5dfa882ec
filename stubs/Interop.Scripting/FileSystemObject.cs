// Replacement of the Windows Scripting Runtime (COM "Scripting", scrrun.dll) for the members the
// configuration code calls: folders with their files, extension names and text files to write.
// Own code, on System.IO.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Scripting
{
    public enum IOMode
    {
        ForWriting = 2,
        ForAppending = 8
    }

    public enum Tristate
    {
        TristateFalse = 0
    }

    public class FileSystemObject
    {
        public Folder GetFolder(string FolderPath)
        {
            if (!Directory.Exists(FolderPath))
                throw new DirectoryNotFoundException("Path not found: " + FolderPath);
            return new Folder(FolderPath);
        }

        /// <summary>
        /// The extension without the dot; "" when there is none.
        /// </summary>
        public string GetExtensionName(string Path)
        {
            return System.IO.Path.GetExtension(Path).TrimStart('.');
        }

        /// <summary>
        /// Opens a text file in the ANSI code page (TristateFalse) to write or to append to; a
        /// missing file is made only when Create is set.
        /// </summary>
        public TextStream OpenTextFile(string FileName, IOMode IOMode, bool Create, Tristate Format)
        {
            if (!System.IO.File.Exists(FileName) && !Create)
                throw new FileNotFoundException("File not found", FileName);
            FileMode mode = IOMode == IOMode.ForAppending ? FileMode.Append : FileMode.Create;
            return new TextStream(new StreamWriter(new FileStream(FileName, mode, FileAccess.Write, FileShare.Read), Encoding.GetEncoding(1252)));
        }
    }

    public class FileSystemObjectClass : FileSystemObject
    {
    }

    public class Folder
    {
        private readonly string mPath;

        internal Folder(string path)
        {
            mPath = path;
        }

        /// <summary>
        /// The files directly in the folder, by name.
        /// </summary>
        public IEnumerable Files
        {
            get
            {
                string[] names = Directory.GetFiles(mPath);
                Array.Sort(names, StringComparer.OrdinalIgnoreCase);
                ArrayList files = new ArrayList();
                foreach (string name in names) files.Add(new File(name));
                return files;
            }
        }
    }

    public class File
    {
        private readonly string mPath;

        internal File(string path)
        {
            mPath = path;
        }

        public string Name
        {
            get { return Path.GetFileName(mPath); }
        }
    }

    public class TextStream
    {
        private readonly StreamWriter mWriter;

        internal TextStream(StreamWriter writer)
        {
            mWriter = writer;
            mWriter.NewLine = "\r\n";
        }

        public void WriteLine(string Text)
        {
            mWriter.WriteLine(Text);
            mWriter.Flush();
        }

        public void Close()
        {
            mWriter.Close();
        }
    }
}
