/*
 * Records every change to a configuration parameter as one tab-separated line in a history file
 * and serves those changes back per parameter path. The constructor subscribes to the root
 * section's change event, and each change appends a line to the file. The change also goes into an
 * in-memory tree of HistoryNode objects keyed by backslash-separated path segments, but only once
 * the history has been loaded. GetHistoryItems loads the file on its first call, building the tree
 * from every line after the header, and then walks that tree. CfgUsers is a separate collection of
 * CfgUser objects keyed by login name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Welrelia.Core.Common.Configuration
{
    /// <summary>
    ///  Parameter-History Manager.
    /// </summary>
    public class HistoryManager
    {
        /// <summary> This object holds all parameter history </summary>
        private CfgSection mRootSection;
        /// <summary>
        /// Path of the history file: each change is appended here, and LoadHistory reads the whole
        /// file back.
        /// </summary>
        private string mLogFilePath;
        /// <summary>
        /// Stays false until LoadHistory has run; while it is false, changes go only to the file,
        /// because the first load reads them back from there and adding them to the tree as well
        /// would list them twice.
        /// </summary>
        private bool mHistoryLoaded = false;

        /// <summary>
        /// Create a new History Manager on the specified section.
        /// </summary>
        /// <param name="rootSection"></param>
        internal HistoryManager(CfgSection rootSection)
            : this(rootSection, null)
        {
        }

        /// <summary>
        /// Create a new History Manager on the specified section with an alternative log file for the history.
        /// </summary>
        /// <param name="rootSection"></param>
        /// <param name="historyLogFilePath"></param>
        internal HistoryManager(CfgSection rootSection, string historyLogFilePath)
        {
            // Checked first because SetRootSection subscribes on this section and would otherwise
            // fail with a less clear exception.
            if (rootSection == null)
            {
                throw new ArgumentNullException("rootSection");
            }

            // A null or empty path falls back to the file System\ConfigHistory.dat below the
            // machine data directory.
            if (string.IsNullOrEmpty(historyLogFilePath))
            {
                string basePath = GetDirectoryMachineData();
                mLogFilePath = Path.Combine(basePath, "System\\ConfigHistory.dat");
            }
            else
            {
                mLogFilePath = historyLogFilePath;
            }

            // From here on, every change raised by the section reaches NodeChangedEventHandler.
            this.SetRootSection(rootSection);
        }

        private string GetDirectoryMachineData()
        {

            return DirectoryProvider.MachineDataDirectory().FullName;
        }

        private void NodeChangedEventHandler(object sender, CfgParameterEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            CfgParameter par = e.Parameter;
            // Only a change whose new and old values differ is recorded; the file line is written
            // first, and the tree entry follows only when the history is already in memory.
            if (e.NewVal != e.OldValue)
            {
                LogParameterChange(par, e.OldValue);
                if (mHistoryLoaded)
                {
                    AddNode(par, e.OldValue);
                }
            }
        }

        /// <summary>
        /// Writes the columns in the order CreateFileHeader names them: date, time, full path, old
        /// value, new value, file path, login name and user groups. Each field is followed by a
        /// tab, so splitting a line yields one extra empty element, which AddNode(string) ignores
        /// because it reads only the first eight.
        /// </summary>
        private void LogParameterChange(CfgParameter parameter, object oldValue)
        {

            char itemDelmiterChar = '\t';

            StringBuilder sb = new StringBuilder();
            sb.Append(DateTime.Now.Date.ToString());
            sb.Append(itemDelmiterChar);
            sb.Append(DateTime.Now.TimeOfDay.ToString());
            sb.Append(itemDelmiterChar);
            sb.Append(parameter.FullPath);
            sb.Append(itemDelmiterChar);
            sb.Append(oldValue.ToString());
            sb.Append(itemDelmiterChar);
            sb.Append(parameter.Value.ToString());
            sb.Append(itemDelmiterChar);
            
            // A parameter with its own file logs that file's FileValFullPath; the user columns are
            // written only when the configuration has a current user.
            if (parameter.CfgFile != null)
            {
                sb.Append(parameter.CfgFile.FileValFullPath);
                sb.Append(itemDelmiterChar);
                if (parameter.CfgFile.Configuration.CurrentUser != null)
                {
                    sb.Append(parameter.CfgFile.Configuration.CurrentUser.LoginName);
                    sb.Append(itemDelmiterChar);
                    sb.Append(parameter.CfgFile.Configuration.CurrentUser.UserGroups);
                    sb.Append(itemDelmiterChar);
                }
            }
            else
            {         
                // Without a file, the path column holds the configuration's extern path only for
                // an SRC_Extern data source and stays empty otherwise, so the column count matches
                // the other branch.
                string sPath = "";
                Configuration.CfgConfiguration oCfgCfg = null;
                if (parameter.Parent != null && parameter.Parent.Configuration != null)
                {

                    oCfgCfg = parameter.Parent.Configuration;
                }
                if (oCfgCfg != null)
                {
                    if (CfgDecl.DataSourceType.SRC_Extern.Equals(oCfgCfg.DataSourceType))
                    {
                        // Nutzung von IniFile
                        sPath = oCfgCfg.CfgExternPath;
                        if (string.IsNullOrEmpty(sPath))
                        {
                            sPath = "";
                        }
                    }
                }
                sb.Append(sPath);
                sb.Append(itemDelmiterChar);
                if (oCfgCfg != null && oCfgCfg.CurrentUser != null)
                {
                    sb.Append(oCfgCfg.CurrentUser.LoginName);
                    sb.Append(itemDelmiterChar);
                    sb.Append(oCfgCfg.CurrentUser.UserGroups);
                    sb.Append(itemDelmiterChar);
                }
            }

            AppendLogData(sb.ToString());
        }

        /// <summary>
        /// Get all history items valid for this parameter.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns a collection of all history items</returns>
        public HistoryItemCollection GetHistoryItems(CfgParameter parameter)
        {
            // Looks the parameter up by its FullPath, the same key under which AddNode stores it.
            return GetHistoryItems(parameter.FullPath);
        }

        /// <summary>
        /// Get all history items valid for the specified path (separator = '\').
        /// </summary>
        /// <param name="parameterFullPath"></param>
        /// <returns>Returns a collection of all history items</returns>
        private HistoryItemCollection GetHistoryItems(string parameterFullPath)
        {
            // The file is read lazily on the first query, and again after LogFilePath changes.
            if (!mHistoryLoaded)
            {
                LoadHistory();
            }
            HistoryNode node = GetNode(parameterFullPath);
            // A path that never had a recorded change has no node, so the caller gets null rather
            // than an empty collection.
            if (node == null)
            {
                return null;
            }
            return node.HistoryItems;
        }


        /// <summary>
        /// Reads all history data to create the history node tree.
        /// </summary>
        private void LoadHistory()
        {
            // Writing the header into a missing file gives the reader a first line it can always
            // skip.
            if (!File.Exists(mLogFilePath))
            {
                using (StreamWriter sw = File.CreateText(mLogFilePath))
                {
                    string data = CreateFileHeader();
                    sw.WriteLine(data);
                    sw.Flush();
                    sw.Close();
                }
            }

            // Lese Daten ein
            StreamReader sr = null;
            try
            {
                using (sr = new StreamReader(mLogFilePath))
                {
                    // Discards the header line.
                    sr.ReadLine();
                    while (sr.Peek() >= 0)
                    {
                        string entryData = sr.ReadLine();
                        // Each line is parsed separately; a line that cannot be parsed is reported
                        // by AddNode and does not stop the loop.
                        AddNode(entryData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading is wrapped in a FileLoadException that carries the
                // file path.
                FileLoadException fle = new FileLoadException(WelreliaException.RetrieveErrorText(HistoryManagerError.ErrorReadingFile), mLogFilePath, ex);

                throw fle;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
                // Set in the finally block, so it becomes true after the first attempt whether or
                // not the read succeeded; only a new LogFilePath clears it again.
                mHistoryLoaded = true;
            }
        }

        /// <summary>
        /// A line with fewer than eight tab-separated fields makes one of the index reads below
        /// throw, and the catch handles it.
        /// </summary>
        private void AddNode(string entryData)
        {
            string[] items = entryData.Split('\t');
            try
            {
                DateTime date = DateTime.MinValue;
                // When parsing fails, TryParse leaves DateTime.MinValue, so a bad date or time
                // gives an item with MinValue instead of an error.
                DateTime.TryParse(items[0], out date);
                DateTime time = DateTime.MinValue;
                DateTime.TryParse(items[1], out time);
                string parameterFullPath = items[2];
                string valueOld = items[3];
                string valueNew = items[4];
                string configFile = items[5];
                string loginName = items[6];
                string userGroups = items[7];

                // Neuen History eintrag anlegen
                HistoryItem item = new HistoryItem(date, time, parameterFullPath, valueOld, valueNew, configFile, loginName, userGroups);
                // Knoten erzeugen
                HistoryNode node = CreatePath(parameterFullPath);
                // CreatePath returns null only for an empty path; the exception thrown here goes
                // to the catch below.
                if (node == null)
                {
                    throw new FileLoadException();
                }
                node.HistoryItems.Add(item);
            }
            catch(Exception ex)
            {
                // Reports the error through the exception event and skips the line, so one bad
                // line does not abort loading.
                ExceptionProcessing.RaiseExceptionEvent(this, ex);
            }
        }

        /// <summary>
        /// Add node to history tree by parameter direct.        
        /// </summary>
        private void AddNode(CfgParameter parameter, object valueOld)
        {

            // Neuen History eintrag anlegen
            HistoryItem item = null;
            // Follows the same two cases as LogParameterChange, but each case needs a current
            // user; with a file and no user, item stays null.
            if (parameter.CfgFile != null && parameter.CfgFile.Configuration.CurrentUser != null)
            {
                DateTime now = DateTime.Now;
                // The date column receives today's date at midnight and the time column the full
                // current timestamp.
                item = new HistoryItem(now.Date, DateTime.Now,
                    parameter.FullPath,
                    valueOld, parameter.Value,
                    parameter.CfgFile.FileValFullPath,
                    parameter.CfgFile.Configuration.CurrentUser.LoginName,
                    parameter.CfgFile.Configuration.CurrentUser.UserGroups);
            }
            else if (parameter.CfgFile == null)
            {
                if (parameter.Parent != null && parameter.Parent.Configuration != null && parameter.Parent.Configuration.CurrentUser != null)
                {
                    item = new HistoryItem(DateTime.Now.Date, DateTime.Now,
                        parameter.FullPath,
                        valueOld, parameter.Value,
                        "",
                        parameter.Parent.Configuration.CurrentUser.LoginName,
                        parameter.Parent.Configuration.CurrentUser.UserGroups);
                }
            }
            // Without a user the change is only logged, as its log line lacks the user fields
            // that reading the history needs.
            if (item == null)
            {
                return;
            }
            // Knoten erzeugen
            HistoryNode node = CreatePath(parameter.FullPath);
            // Because FullPath is used as the key, the item lands on the same node that
            // GetHistoryItems later finds.
            if (node == null)
            {
                throw new Exception();
            }
            node.HistoryItems.Add(item);
        }

        /// <summary>
        /// Find node with specified path (separator = '\').
        /// </summary>
        /// <param name="path"></param>
        /// <returns>Returns <c>null</c> if resulting node doesn't exist</returns>
        private HistoryNode GetNode(string path)
        {
            // An empty path maps to the root node, so its items are returned, not null.
            if (path == null || path.Length == 0)
            {
                return mRootHistoyNode;
            }
            // For example, "Sec\Sub\P" gives three segments that are looked up in turn in
            // ChildNodes; the first missing segment ends the walk with null.
            string[] paths = path.Split('\\');
            HistoryNode node = mRootHistoyNode;
            for (int i = 0; i < paths.Length; ++i)
            {
                HistoryNode childNode = (HistoryNode)node.ChildNodes[paths[i]];
                if (childNode == null)
                {
                    return null;
                }
                node = childNode;
            }
            return node;
        }

        /// <summary>
        /// Create a node on the bases of path (separator = '\') if not existing yet.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private HistoryNode CreatePath(string path)
        {
            // Unlike GetNode, an empty path gives null here, and both AddNode overloads turn that
            // into an exception.
            if (path == null || path.Length == 0)
            {
                return null;
            }
            if (path.StartsWith("@"))
            {
                path.Remove(0, 1);
            }
            // Takes the same walk as GetNode but adds any missing node; on an empty tree, "A\B"
            // creates A, then B under A, and returns B, and a second call reuses both nodes.
            string[] paths = path.Split('\\');
            HistoryNode node = mRootHistoyNode;
            for (int i = 0; i < paths.Length; ++i)
            {
                HistoryNode childNode = (HistoryNode)node.ChildNodes[paths[i]];
                if (childNode == null)
                {
                    childNode = new HistoryNode();
                    node.ChildNodes[paths[i]] = childNode;
                }
                node = childNode;
            }
            return node;
        }


        /// <summary> Holds the log file path </summary>
        internal string LogFilePath
        {
            get
            {
                return mLogFilePath;
            }
            set
            {
                // Only a different path resets the loaded flag, so the next query reads the new
                // file; the tree itself is not cleared here.
                if (mLogFilePath != value)
                {
                    mLogFilePath = value;
                    mHistoryLoaded = false;
                }
            }
        }




        /// <summary>
        /// Also called by the constructor; it stores the section and registers this manager's
        /// change handler on it.
        /// </summary>
        internal void SetRootSection(CfgSection rootSection)
        {
            mRootSection = rootSection;
            mRootSection.AddChangedEventHandler(this, NodeChangedEventHandler);
        }



        /// <summary>
        /// Opens and closes the file once for each appended line; if the file is missing it is
        /// first created with its header, like in LoadHistory.
        /// </summary>
        private void AppendLogData(string data)
        {
            if (!File.Exists(mLogFilePath))
            {
                using (StreamWriter sw = File.CreateText(mLogFilePath))
                {
                    string data2 = CreateFileHeader();
                    sw.WriteLine(data2);
                    sw.Flush();
                    sw.Close();
                }
            }

            using (StreamWriter sw = File.AppendText(mLogFilePath))
            {
                sw.WriteLine(data);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Names the eight columns in the order that LogParameterChange writes them; LoadHistory
        /// skips this line.
        /// </summary>
        private string CreateFileHeader()
        {
            char itemDelmiterChar = '\t';

            StringBuilder sb = new StringBuilder();
            sb.Append("Date");
            sb.Append(itemDelmiterChar);
            sb.Append("Time");
            sb.Append(itemDelmiterChar);
            sb.Append("ParameterPath");
            sb.Append(itemDelmiterChar);
            sb.Append("ValueOld");
            sb.Append(itemDelmiterChar);
            sb.Append("ValueNew");
            sb.Append(itemDelmiterChar);
            sb.Append("ParameterFile");
            sb.Append(itemDelmiterChar);
            sb.Append("LoginName");
            sb.Append(itemDelmiterChar);
            sb.Append("UserGroup");

            return sb.ToString();
        }


        /// <summary>
        /// Root of the history tree; it has no path segment of its own, and its children are keyed
        /// by the first segment of each path.
        /// </summary>
        private HistoryNode mRootHistoyNode = new HistoryNode();

    }

    /// <summary>
    /// CfgUsers ist ein Sammel-Objekt zum Aufnehmen von CfgUser-Objekten
    /// </summary>
    public class CfgUsers : System.Collections.Generic.IEnumerable<KeyValuePair<string, CfgUser>>
    {

        /// <summary>
        /// Dictionary für Aufnahme von CfgUser-Objekten
        /// </summary>
        private System.Collections.Generic.Dictionary<string, CfgUser> mCol;

        /// <summary>
        /// Mit der Methode Add fügst Du Daten an
        /// </summary>
        /// <param name="sLoginName">Login-Name des aufzunehmenden Users</param>
        /// <returns>gibt das CfgUser-Objekt zurück</returns>
        public CfgUser Add(string sLoginName)
        {
            // Adding a login name that already exists returns the stored user unchanged; for
            // example, Add("x") called twice returns the same object and Count stays 1.
            CfgUser objNewMember = null;

            CfgUser objUser = null;
            // Erzeugt ein neues Objekt.
            //Falls User nicht existiert neuer erzeugen, falls existiert CfgUser rückgeben
            if (!Exists(sLoginName))
            {
                objUser = new CfgUser();
                objUser.LoginName = sLoginName;
                mCol.Add(sLoginName , objUser);
                // Gibt einen Verweis auf ein bestimmtes Element in einer Auflistung zurück.
                objNewMember = objUser;
                objUser = null;
            }
            else
                objNewMember = mCol[sLoginName];


            return objNewMember;
        }

        /// <summary>
        /// If the login name is already present, the passed object is not stored and the existing
        /// one is returned, so callers should keep using the return value.
        /// </summary>
        public CfgUser AddObj(CfgUser objUser)
        {
            CfgUser objNewMember = null;


            //Falls User nicht existiert neuer erzeugen, falls existiert CfgUser rückgeben
            if (!Exists(objUser.LoginName))
            {
                mCol.Add(objUser.LoginName, objUser);
                // Gibt einen Verweis auf ein bestimmtes Element in einer Auflistung zurück.
                objNewMember = objUser;
            }
            else
                objNewMember = mCol[objUser.LoginName];


            return objNewMember;
        }
        public bool Exists(string key)
        {
            return mCol.ContainsKey(key);
        }
        /// <param name="vntIndexKey">Schüssel der Auflistung</param>
        /// <returns>Gibt den der Schlüssel entsprechenden CfgUser zurück</returns>
        public CfgUser this[string vntIndexKey]
        {
            get
            {
                // A missing login name surfaces as a WelreliaException with UserNotFound and the
                // key, not as KeyNotFoundException.
                try
                {
                    return mCol[vntIndexKey];
                }

                catch (Exception ex)
                {

                    throw new WelreliaException(ConfigurationError.UserNotFound,ex,vntIndexKey.ToString());
                }
            }
        }

        /// <summary> Anzahl der vorhandenen Items im Silo-Collector</summary>
        public int Count
        {
            get
            {
                return mCol.Count;
            }
        }

        /// <summary>
        /// löscht den Eintrag mit dem Key IndexKey
        /// </summary>
        /// <param name="IndexKey">der zu löschende Schlüssel</param>

        public void Remove(string IndexKey)
        {
            // Removing a key that is not present does nothing, because Dictionary.Remove just
            // returns false.
            mCol.Remove(IndexKey);
        }

        public CfgUsers()
        {
            // Uses the default string comparer, so login names are matched case-sensitively.
            mCol = new Dictionary<string, CfgUser>();

        }
        #region IEnumerable Members

        public IEnumerator<KeyValuePair<string, CfgUser>> GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCol.GetEnumerator();
        }

        #endregion
    }
}
