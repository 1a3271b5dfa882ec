/*
 * Holds an INI-style file as one root ewIniSection and moves it between disk and memory. Load
 * reads the file in codepage 1252 through the root section's LoadSection, Save and SaveComments
 * rewrite it through SaveSection, and the Find…ByPath methods walk nested sections from the root
 * by splitting a delimited path. Name, Parameters, Sections and FoundInFile forward to that root
 * section, so the file object acts as the top section of its own tree. FileName is shared state: a
 * non-empty source or destination passed to Load, Save or SaveComments replaces it, and later
 * calls without one reuse it.
 */
using System.IO;

namespace Welrelia.Core.Common
{

public class ewIniFile : System.IDisposable
{

    /// <summary>
    /// Reader opened by Load; it is closed at the end of that Load, and Dispose closes it again if
    /// a load ran.
    /// </summary>
    private TextReader txt;

    private int m_FileSize;
    
    /// <summary>
    /// Set only after LoadSection returns without throwing; together with m_AutoLoad it decides
    /// whether Sections loads lazily.
    /// </summary>
    private bool m_Loaded;           // = false
    
    private bool m_AutoLoad;         // = false
    
    private string m_FileName;
    
    /// <summary>
    /// Set on every Load from its fHideComments argument; Save passes it to SaveSection, and
    /// SaveComments uses its negation as the default.
    /// </summary>
    private bool m_HideComments;     // = false
    
    private bool m_ItemsMustExists;  // = False

    /// <summary>
    /// The file is the root of the section tree, so it reports no parent.
    /// </summary>
    public ewIniSection Parent
    {
        get { return null; }
    }
    
    public ewIniSections Sections
    {
        // Only this property triggers a lazy load; Load("") reuses FileName but also resets
        // hide-comments and items-must-exist to false. If FileName is empty, Load returns early,
        // m_Loaded stays false and each access tries again.
        get {
            if (!m_Loaded & m_AutoLoad)
            {
                Load("");
            }
            return m_IniSection.Sections;
        }
        set {
            if (!m_Loaded & m_AutoLoad)
            {
                Load("");
            }
            m_IniSection.Sections = value;
        }
    }

    /// <summary>
    /// Unlike Sections, these forwards never trigger AutoLoad, so reading Parameters first on an
    /// unloaded file sees the root section as constructed.
    /// </summary>
    public ewIniParameters Parameters
    {
        get { return m_IniSection.Parameters; }
        set { m_IniSection.Parameters = value; }
    }

    public string Name
    {
        get { return m_IniSection.Name; }
        set { m_IniSection.Name = value; }
    }

    public bool FoundInFile
    {
        get { return m_IniSection.FoundInFile; }
        set { m_IniSection.FoundInFile = value; }
    }

    public string FileName
    {
        get { return m_FileName; }
        set { m_FileName = value; }
    }

    public bool AutoLoad
    {
        get { return m_AutoLoad;}
        set { m_AutoLoad = value; }
    }

    public bool ItemsMustExists
    {
        get { return m_ItemsMustExists;}
        set { m_ItemsMustExists = value; }
    }

    /// <summary>
    /// Used for both reading and writing, so a load followed by a save keeps text in the same
    /// codepage.
    /// </summary>
    System.Text.Encoding mEncoding = System.Text.Encoding.GetEncoding(1252); // Western European is codepage 1252

    public ewIniFile() : this("")
    {
    }

    /// <summary>
    /// Field initializers run before any constructor body, so the root section exists when the
    /// constructor links it back to this file.
    /// </summary>
    ewIniSection m_IniSection = new ewIniSection();

    public ewIniFile(string fileName)
    {
        FileName = fileName;
        // The root stands for the file itself, so it counts as found in the file.
        m_IniSection.FoundInFile = true;
        m_IniSection.IniFile = this;
    }


    private void Class_Terminate_Renamed()
    {
        m_IniSection = null;
    }

    public void Save()
    {
        Save(null);
    }

    public void Save(string Destination)
    {
        StreamWriter txt = null;
        
        try
        {
            // Save() passes null, for which VarType is not String, so FileName is kept; a
            // non-empty destination replaces FileName for all later calls.
            if (Microsoft.VisualBasic.Information.VarType(Destination) == Microsoft.VisualBasic.VariantType.String && Destination != "") FileName = Destination;
            if (FileName == "") return;
            // FileMode.Create truncates an existing file, so the whole tree is rewritten rather
            // than merged.
            txt = new StreamWriter(new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Write), mEncoding);
            m_IniSection.SaveSection(m_IniSection, txt, "", m_HideComments);
        }
        finally
        {
            if (txt != null) txt.Close();
        }
    }

    public void SaveComments(string Destination)
    {
        SaveComments(Destination, null);
    }

    public void SaveComments()
    {
        SaveComments("", null);
    }

    public void SaveComments(string Destination, object fSaveComments)
    {
        StreamWriter txt = null;

        try
        {
            if (Microsoft.VisualBasic.Information.VarType(Destination) == Microsoft.VisualBasic.VariantType.String && Destination != "") FileName = Destination;
            if (FileName == "") return;
            // With no explicit flag, the inverse of the hide-comments setting from the last Load
            // is passed; e.g. after Load(path, true), SaveComments() passes false. A given value
            // is converted with VB rules, so "True" or 1 count as true.
            if (fSaveComments == null) fSaveComments = !m_HideComments;
            txt = new StreamWriter(new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Write), mEncoding);
            m_IniSection.SaveSection(m_IniSection, txt, "", VBCasts.CBool(fSaveComments));
        }
        finally
        {
            if (txt != null)
            {
                txt.Flush();
                txt.Close();
            }
        }
    }

    public void Load(string Source, bool fHideComments, bool fAutoReLoad)
    {
        Load(Source, fHideComments, fAutoReLoad, false);
    }

    public void Load(string Source, bool fHideComments)
    {
        Load(Source, fHideComments, false, false);
    }

    public void Load(string Source)
    {
        Load(Source, false, false, false);
    }

    public void Load()
    {
        Load("", false, false, false);
    }

    public void Load(string Source, bool fHideComments, bool fAutoReLoad, bool bolItemsMustExists)
    {
        // An empty Source keeps the current FileName; with no file name at all nothing is read and
        // m_Loaded stays false.
        if (Source != "") FileName = Source;
        if (FileName == "") return;
        m_HideComments = fHideComments;
        m_ItemsMustExists = bolItemsMustExists;
        // FileLen reads the size before the reader is opened, so a missing file fails here first.
        m_FileSize = VBCasts.CInt(Microsoft.VisualBasic.FileSystem.FileLen(FileName));
        
        // TextReader.Synchronized makes calls on the reader thread-safe; the finally block closes
        // it even if LoadSection throws, and then m_Loaded is left unchanged.
        txt = System.IO.TextReader.Synchronized(new StreamReader(FileName, mEncoding));

        try
        {
            m_IniSection.LoadSection(m_IniSection, txt, m_HideComments, "");
        }
        finally
        {
            if (txt != null) txt.Close();
        }
        m_Loaded = true;
    }


    public delegate void ProgressDelegate(double dblVal, bool bolCancel);

    public ewIniSection FindSectionByPath(string strPath, string strDelimiter)
    {
        return FindSectionByPath(strPath, strDelimiter, Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public ewIniSection FindSectionByPath(string strPath)
    {
        return FindSectionByPath(strPath, "\\", Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public ewIniSection FindSectionByPath(string strPath, string strDelimiter, Microsoft.VisualBasic.CompareMethod Compare)
    {
        string[] arrPath = null;
        
        int lngIndex = 0;
        
        ewIniSection ewIniCurrent = null;
        
        string strTemp = "";

        // Only one trailing delimiter is dropped, and only a single-character delimiter can match
        // because just the last character is compared; e.g. "a\b\" becomes "a\b". An empty path
        // yields null.
        if (Microsoft.VisualBasic.Strings.Len(strPath) > 0)
        {
            if (strPath.Substring(strPath.Length - 1) == strDelimiter) strTemp = strPath.Substring(0, Microsoft.VisualBasic.Strings.Len(strPath) - 1);
        }
        else
        {
            return null;
        }

        // If nothing was stripped, or stripping left nothing because the path equals the
        // delimiter, the path is split as given.
        if (Microsoft.VisualBasic.Strings.Len(strTemp) <= 0) strTemp = strPath;

        // Compare only affects how the delimiter is found; each segment is then checked with
        // Sections.Exists, starting at the root.
        arrPath = Microsoft.VisualBasic.Strings.Split(strTemp, strDelimiter, -1, Compare);
        ewIniCurrent = m_IniSection;
        for (lngIndex = arrPath.GetLowerBound(0); lngIndex <= arrPath.GetUpperBound(0); lngIndex++)
        {
            // The walk stops with null at the first missing segment; e.g. "a\x\b" returns null if
            // a has no subsection x, even when some b exists elsewhere.
            if (ewIniCurrent.Sections.Exists(VBCasts.CStr(arrPath[lngIndex])))
            {
                ewIniCurrent = ewIniCurrent.Sections[VBCasts.CStr(arrPath[lngIndex])];
            }
            else
            {
                ewIniCurrent = null;
            
                break;
            }
        }

        return ewIniCurrent;
    }

    public ewIniParameter FindParameterByPath(string strPath, string strDelimiter)
    {
        return FindParameterByPath(strPath, strDelimiter, Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public ewIniParameter FindParameterByPath(string strPath)
    {
        return FindParameterByPath(strPath, "\\", Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public ewIniParameter FindParameterByPath(string strPath, string strDelimiter, Microsoft.VisualBasic.CompareMethod Compare)
    {
        ewIniParameter ewIniResult = null;

        string[] arrPathSplit = null;
        string strTemp = "";
        string strSubPath = "";
        ewIniSection ewIniCurrent = null;

        if (Microsoft.VisualBasic.Strings.Len(strPath) == 0) return null;
        arrPathSplit = Microsoft.VisualBasic.Strings.Split(strPath, strDelimiter, -1, Compare);

        // With at least one delimiter, the last segment is the parameter name and the rest,
        // rejoined, is resolved as a section path; e.g. "net\proxy\host" looks up parameter host
        // in section net\proxy. With none, the root section is searched.
        if (arrPathSplit.GetLowerBound(0) < arrPathSplit.GetUpperBound(0))
        {
            strTemp = arrPathSplit[arrPathSplit.GetUpperBound(0)];
            // Copies every segment except the last.
            string[] Temp_9 = new string[arrPathSplit.GetUpperBound(0) - 1 + 1];
            for (int Temp_10 = 0; Temp_10 < arrPathSplit.GetUpperBound(0); Temp_10++)
            {
                Temp_9[Temp_10] = arrPathSplit[Temp_10];
            }
            arrPathSplit = Temp_9;
            strSubPath = Microsoft.VisualBasic.Strings.Join(arrPathSplit, strDelimiter);
            ewIniCurrent = FindSectionByPath(strSubPath, strDelimiter, Compare);
        }
        else
        {
            strTemp = strPath;
            ewIniCurrent = m_IniSection;
        }
        // A missing section and a missing parameter both give null; a trailing delimiter leaves an
        // empty name as the last segment.
        if (ewIniCurrent != null && ewIniCurrent.Parameters.Exists(strTemp))
        {
            ewIniResult = ewIniCurrent.Parameters[strTemp];
        }

        return ewIniResult;
    }

    public object FindObjectByPath(string strPath, string strDelimiter)
    {
        return FindObjectByPath(strPath, strDelimiter, Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public object FindObjectByPath(string strPath)
    {
        return FindObjectByPath(strPath, "\\", Microsoft.VisualBasic.CompareMethod.Binary);
    }

    public object FindObjectByPath(string strPath, string strDelimiter, Microsoft.VisualBasic.CompareMethod Compare)
    {
        object objRetVal = null;

        string[] arrPathSplit = null;
        string strTemp = "";
        string strSubPath = "";
        ewIniSection ewIniCurrent = null;

        if (Microsoft.VisualBasic.Strings.Len(strPath) > 0)
        {
            // A path ending in the delimiter names a section, so parameter lookup is skipped
            // entirely.
            if (strPath.Substring(strPath.Length - 1) == strDelimiter)
            {
                return FindSectionByPath(strPath, strDelimiter, Compare);
            }
        }
        else
        {
            return null;
        }

        arrPathSplit = Microsoft.VisualBasic.Strings.Split(strPath, strDelimiter, -1, Compare);
        
        if (arrPathSplit.GetLowerBound(0) < arrPathSplit.GetUpperBound(0))
        {
            strTemp = arrPathSplit[arrPathSplit.GetUpperBound(0)];
            
            string[] arrTemp = new string[arrPathSplit.GetUpperBound(0) - 1 + 1];
            
            if (arrPathSplit != null)
                System.Array.Copy(arrPathSplit, arrTemp, arrTemp.Length);
            arrPathSplit = arrTemp;
            
            strSubPath = Microsoft.VisualBasic.Strings.Join(arrPathSplit, strDelimiter);
            ewIniCurrent = FindSectionByPath(strSubPath, strDelimiter, Compare);
        }
        else
        {
            strTemp = strPath;
            ewIniCurrent = m_IniSection;
        }
            
        if (ewIniCurrent != null)
        {
            // When a parameter and a subsection share a name, the parameter wins.
            if (ewIniCurrent.Parameters.Exists(strTemp))
            {
                objRetVal = ewIniCurrent.Parameters[strTemp];
            }
            else if (ewIniCurrent.Sections.Exists(strTemp))
            {
                objRetVal = ewIniCurrent.Sections[strTemp];
            }
        }

        return objRetVal;
    }

    internal void RaiseProgess(int lngVal)
    {
        RaiseProgess(lngVal, false);
    }

    internal void RaiseProgess(int lngVal, bool bolCancel)
    {
    }

    public void Dispose()
    {
        // txt is only assigned in Load, so before any load Dispose does nothing; the root section
        // tree is not released here.
        if (txt != null)
        {
            txt.Close();
            txt.Dispose();
        }
    }
}

}
