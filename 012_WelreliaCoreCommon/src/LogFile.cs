using System;
using System.IO;

namespace Welrelia.Core.Common
{
	/// <summary>
	/// Simple log file with an optional header.
	/// </summary>
	public class LogFile
	{
		#region Private Fields
		private int mMaxSize;
		private string mFileName;
		private FileStream mFileStream;
		private StreamWriter mStreamWriter;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fileName">Name of the log file.</param>
		/// <param name="createHeader">Whether a header with the current time is written.</param>
		public LogFile(string fileName, bool createHeader)
		{
			MaxSize = (int)(Math.Pow(2, 24) - 1);
			StartLogging(fileName);
			if (createHeader)
			{
				WriteLine("###############################################");
				WriteLine(DateTime.Now.ToString());
				WriteLine("###############################################");
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fileName">Name of the log file.</param>
		/// <param name="maxSize">Maximum size of the log file.</param>
		/// <param name="createHeader">Whether a header with the current time is written.</param>
		public LogFile(string fileName, int maxSize, bool createHeader) : this(fileName, createHeader)
		{
			MaxSize = maxSize;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Opens the file for appending (creating it and its folder); "\\" in the name is taken as
		/// the folder separator of the running system.
		/// </summary>
		private void StartLogging(string fileName)
		{
			mFileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
			string folder = Path.GetDirectoryName(mFileName);
			if (folder.Length > 0)
			{
				Directory.CreateDirectory(folder);
			}
			mFileStream = new FileStream(mFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite);
			mFileStream.Seek(0, SeekOrigin.End);
			mStreamWriter = new StreamWriter(mFileStream);
			mStreamWriter.AutoFlush = true;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Writes a line to the log file.
		/// </summary>
		/// <param name="text">Text to write.</param>
		/// <remarks>A file that has grown beyond MaxSize is emptied before the line is written.
		/// After Close nothing is written.</remarks>
		public void WriteLine(string text)
		{
			lock (this)
			{
				if (mStreamWriter == null)
				{
					return;
				}
				if (mFileStream.Length > mMaxSize)
				{
					mFileStream.SetLength(0);
				}
				mStreamWriter.WriteLine(text);
			}
		}

		/// <summary>
		/// Closes the log file.
		/// </summary>
		public void Close()
		{
			if (mStreamWriter != null)
			{
				mStreamWriter.Close();
				mStreamWriter = null;
			}
			if (mFileStream != null)
			{
				mFileStream.Close();
				mFileStream = null;
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Maximum size of the log file.
		/// </summary>
		public int MaxSize
		{
			get { return mMaxSize; }
			set { mMaxSize = value; }
		}

		/// <summary>
		/// Name of the log file.
		/// </summary>
		public string FileName
		{
			get { return mFileName; }
			set { mFileName = value; }
		}
		#endregion
	}
}
