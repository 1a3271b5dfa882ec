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

		/// <summary>
		/// Destructor.
		/// </summary>
		~LogFile()
		{
			Close();
		}
		#endregion

		#region Private Methods
		private void StartLogging(string fileName)
		{
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Writes a line to the log file.
		/// </summary>
		/// <param name="text">Text to write.</param>
		public void WriteLine(string text)
		{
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
