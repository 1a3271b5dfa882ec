/*
 * One section of a hierarchical ini file: its parameters and its sub-sections. The text form has
 * a header per section that holds the section's path below the root ("[a\b]"), followed by its
 * "name=value" lines; a line starting with ';' is a comment and belongs to the parameter below it.
 * Parameters that stand before the first header belong to the root section.
 */
using System.Collections.Generic;
using System.IO;

namespace Welrelia.Core.Common
{
    public class ewIniSection
    {
        private string m_Name = "";
        private ewIniSection m_Parent;
        private ewIniFile m_IniFile;
        private bool m_FoundInFile;
        private ewIniSections m_Sections;
        private ewIniParameters m_Parameters;

        public ewIniSection()
        {
            m_Sections = new ewIniSections();
            m_Sections.Parent = this;
            m_Parameters = new ewIniParameters();
            m_Parameters.Parent = this;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public ewIniSection Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public ewIniFile IniFile
        {
            get { return m_IniFile; }
            set
            {
                m_IniFile = value;
                m_Sections.IniFile = value;
            }
        }

        /// <summary>
        /// True for a section read from a file (or the root of a file), false for one added later.
        /// </summary>
        public bool FoundInFile
        {
            get { return m_FoundInFile; }
            set { m_FoundInFile = value; }
        }

        public ewIniSections Sections
        {
            get { return m_Sections; }
            set { m_Sections = value; }
        }

        public ewIniParameters Parameters
        {
            get { return m_Parameters; }
            set { m_Parameters = value; }
        }

        /// <summary>
        /// The path below the root, e.g. "\a\b"; the root's path is "".
        /// </summary>
        public string Path()
        {
            if (m_Parent == null) return "";
            return m_Parent.Path() + "\\" + m_Name;
        }

        /// <summary>
        /// Reads sections and parameters into this section; headers name paths below root, and
        /// below the section at path when path is not empty.
        /// </summary>
        public void LoadSection(ewIniSection root, TextReader txt, bool hideComments, string path)
        {
            ewIniSection current = this;
            string comment = null;
            string line;

            while ((line = txt.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;

                if (line.StartsWith(";"))
                {
                    if (!hideComments) comment = comment == null ? line.Substring(1) : comment + "\n" + line.Substring(1);
                    continue;
                }

                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = root;
                    foreach (string part in (path + "\\" + line.Substring(1, line.Length - 2)).Split('\\'))
                    {
                        if (part.Trim().Length == 0) continue;
                        current = current.Sections.Add(part.Trim());
                        current.FoundInFile = true;
                    }
                    comment = null;
                    continue;
                }

                int pos = line.IndexOf('=');
                ewIniParameter parameter = current.Parameters.Add(pos < 0 ? line : line.Substring(0, pos).Trim());
                parameter.Value = pos < 0 ? "" : line.Substring(pos + 1).Trim();
                if (comment != null) parameter.Comment = comment;
                comment = null;
            }
        }

        /// <summary>
        /// Writes this section under the header path (none for ""), then its sub-sections.
        /// Comments are written only when saveComments is set.
        /// </summary>
        public void SaveSection(ewIniSection root, StreamWriter txt, string path, bool saveComments)
        {
            if (path.Length > 0) txt.WriteLine("[" + path + "]");

            foreach (KeyValuePair<string, ewIniParameter> pair in m_Parameters)
            {
                ewIniParameter parameter = pair.Value;
                if (saveComments && !string.IsNullOrEmpty(parameter.Comment))
                {
                    foreach (string comment in parameter.Comment.Split('\n'))
                    {
                        txt.WriteLine(";" + comment.TrimEnd('\r'));
                    }
                }
                txt.WriteLine(parameter.Name + "=" + parameter.Value);
            }

            foreach (KeyValuePair<string, ewIniSection> pair in m_Sections)
            {
                pair.Value.SaveSection(root, txt, path.Length == 0 ? pair.Value.Name : path + "\\" + pair.Value.Name, saveComments);
            }
        }
    }
}
