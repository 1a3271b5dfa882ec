/*
 * Collects file lists from an INI section and its child sections. Read wraps the given section and
 * each section in its Sections collection in an ewIniFilelistSection, then calls Read and
 * GetFileList on each one in that order. Files and Errors merge the per-section results in the
 * same order and rebuild the lists on every access. Before any Read both return empty lists.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common
{
    /// <summary>
    /// Die Klasse ewIniFilelist ermöglicht durch die R/W-Methode das Auslesen verschiedenster Dateien, 
    /// die im Ini-Format geschrieben worden sind.
    /// Mit Hilfe der Klasse ewIniSection kann auch innerhalb einer ini-Datei in einzelnen Sektionen ausgelesen werden.
    /// </summary>
    public class ewIniFilelist
    {
        /// <summary>
        /// The parameterless constructor leaves this null, so Read() throws until
        /// Read(ewIniSection) has supplied a section.
        /// </summary>
        private ewIniSection mIniSection;
        /// <summary>
        /// Holds one entry per section read, with the parent section first and then its children.
        /// </summary>
        List<ewIniFilelistSection> mIniFilelistSections = new List<ewIniFilelistSection>();

        public ewIniFilelist()
        {

        }

        public ewIniFilelist(ewIniSection iniSection)
        {
            mIniSection = iniSection;
        }

        public ewIniFilelist(ewIniFile iniFile, string iniSection)
        {
            mIniSection = iniFile.FindSectionByPath(iniSection);
        }

        public ewIniFilelist(ewIniFile iniFile, string iniSection, string Delimiter)
        {
            mIniSection = iniFile.FindSectionByPath(iniSection, Delimiter);
        }

        public ewIniFilelist(ewIniFile iniFile, string iniSection, string Delimiter, Microsoft.VisualBasic.CompareMethod CompareMethod)
        {
            mIniSection = iniFile.FindSectionByPath(iniSection, Delimiter, CompareMethod);
        }

        public void Read()
        {
            if (mIniSection == null)
            {
                throw new InvalidOperationException(WelreliaException.RetrieveErrorText(CoreError.IniSectionNotFound));
            }
            Read(this.mIniSection);
        }

        public void Read(ewIniSection iniSection)
        {
            mIniSection = iniSection;
            // Clearing the list means a repeated Read replaces the earlier results instead of
            // adding to them.
            mIniFilelistSections.Clear();
            mIniFilelistSections.Add(new ewIniFilelistSection(iniSection));
            {
                // Only the sections in this section's Sections collection are added here.
                foreach (KeyValuePair<string, ewIniSection> mySection in mIniSection.Sections)
                {
                    var section = mySection.Value;
                    mIniFilelistSections.Add(new ewIniFilelistSection(section));
                }
            }

            foreach(ewIniFilelistSection section in mIniFilelistSections)
            {
                // Read runs before GetFileList for each section.
                section.Read();
                section.GetFileList();
            }
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        /// <value>The failed files, then the errors met while listing them.</value>
        public List<string> Errors
        {
            get
            {
                List<string> fileList = new List<string>();
                foreach (ewIniFilelistSection section in mIniFilelistSections)
                {
                    // For each section, its failed files come before its errors.
                    fileList.AddRange(section.FailureFiles);
                    fileList.AddRange(section.Errors);
                }

                return fileList;
            }
        }

        /// <summary>
        /// Gets the success.
        /// </summary>
        /// <value>The success.</value>
        public List<string> Files
        {
            get
            {
                List<string> fileList = new List<string>();
                foreach (ewIniFilelistSection section in mIniFilelistSections)
                {
                    fileList.AddRange(section.SuccessFiles);
                }

                return fileList;
            }
        }
    }
}
