/*
 * Keeps configuration files keyed by path or name, loads every .cfgDef file found in one folder
 * together with its value file, and then builds one combined main view of all their sections and
 * parameters. A load runs in a fixed order: it resets the shared enum table to its BOOL entries,
 * loads each file, copies every file's sections into the main view, sets dependency flags
 * bottom-up, and then checks section and parameter dependencies. Saving walks the same collection
 * and stops at the first file that fails. A CfgFile gets its key, root path, owning collection and
 * configuration only when it is created through Add.
 */
#define TRACE

using Welrelia.Core.Localization;
using Microsoft.VisualBasic;
using Strings = Microsoft.VisualBasic.Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Scripting;

namespace Welrelia.Core.Common.Configuration
{
    public class CfgFiles : IEnumerable
    {
        /// <summary>
        /// Files keyed by the key given to Add; LoadFromFolder uses the full .cfgDef path as the
        /// key, so the same file name in two folders gives two entries.
        /// </summary>
        private  Dictionary<string, CfgFile> mCol;
        private  CfgConfiguration mConfig;
        /// <summary>
        /// Folder that LoadFromFolder builds the .cfgVal value paths from; it is independent of
        /// mRootPath and stays null unless SystemPath is set.
        /// </summary>
        private  string mSystemPath;
        private  CfgLogFile mLogFile;
        /// <summary>
        /// Shared enum table; every load replaces it with a new table holding only BOOL, so entries
        /// added through EnumAdd before a load are lost.
        /// </summary>
        private  CfgEnums mEnums;
        private  string mRootPath;

        public CfgLogFile LogFile
        {
            get => this.mLogFile;
            set => this.mLogFile = value;
        }

        public CfgConfiguration Config
        {
            get => this.mConfig;
            set => this.mConfig = value;
        }

        /// <summary>
        /// A missing key raises WelreliaException with FileNotFound and the key as its argument,
        /// instead of KeyNotFoundException.
        /// </summary>
        public CfgFile this[string vntIndexKey]
        {
            get
            {
                CfgFile cfgFile = null;
                try
                {
                    cfgFile = this.mCol[vntIndexKey];
                }
                catch (Exception ex)
                {
                    throw new WelreliaException(ConfigurationError.FileNotFound, ex, new object[1]
                    {
                  vntIndexKey.ToString()
                    });
                }
                return cfgFile;
            }
        }

        public int Count => this.mCol.Count;

        public IEnumerator GetEnumerator()
        {
            return this.mCol.GetEnumerator();
        }

        public string RootPath => this.mRootPath;

        public CfgEnums Enums => this.mEnums;

        /// <summary>
        /// Returns an existing entry unchanged. Only a new entry gets the current root path and
        /// configuration, so both must be set before a file is first added.
        /// </summary>
        public CfgFile Add(string strKey)
        {
            CfgFile cfgFile1 = null;
            if (!this.Exists(strKey))
            {
                CfgFile cfgFile2 = new CfgFile()
                {
                    Key = strKey,
                    RootPath = this.mRootPath,
                    CfgFiles = this
                };
                cfgFile2.SetConfigurationInternal(this.mConfig);
                this.mCol.Add(strKey, cfgFile2);
                cfgFile1 = cfgFile2;
            }
            else
                cfgFile1 = this.mCol[strKey];
            return cfgFile1;
        }

        /// <summary>
        /// Unlike Add, the passed object is returned even when its key is taken; the stored entry
        /// then stays in place and the passed object is not added.
        /// </summary>
        public CfgFile AddObj(CfgFile objCfgFile)
        {
            CfgFile cfgFile = null;
            if (!this.Exists(objCfgFile.Key))
            {
                this.mCol.Add(objCfgFile.Key, objCfgFile);
                cfgFile = objCfgFile;
            }
            else
                cfgFile = objCfgFile;
            return cfgFile;
        }

        public bool Exists(string sKey) => this.mCol.ContainsKey(sKey);

        public void Remove(string vIndexKey) => this.mCol.Remove(vIndexKey);

        /// <summary>
        /// Starts with an enum table holding BOOL, where "1" maps to the localized "_Yes" text and
        /// "0" to "_No".
        /// </summary>
        public CfgFiles()
        {
            this.mCol = new Dictionary<string, CfgFile>();
            this.mEnums = new CfgEnums();
            this.mEnums.Add("BOOL").Add(1.ToString(), Res.Search("_Yes", new object[0]));
            this.mEnums.Add("BOOL").Add(0.ToString(), Res.Search("_No", new object[0]));
        }

        /// <summary>
        /// Saves each file's values in dictionary order; the first failure is wrapped with that
        /// file's value path, and the remaining files are not saved.
        /// </summary>
        public void Save()
        {
            foreach (CfgFile cfgFile in this.mCol.Values)
            {
                try
                {
                    cfgFile.Save();
                }
                catch (Exception ex)
                {
                    throw new WelreliaException(ConfigurationError.ValFileCouldNotBeSaved, ex, new object[1]
                    {
                  cfgFile.FileVal
                    });
                }
            }
        }

        public void SaveDef() => this.SaveDef(false);

        /// <summary>
        /// bolValueToDefault is passed unchanged to each CfgFile.SaveDef; a failure stops the loop
        /// and reports the definition path.
        /// </summary>
        public void SaveDef(bool bolValueToDefault)
        {
            foreach (CfgFile cfgFile in this.mCol.Values)
            {
                try
                {
                    cfgFile.SaveDef(bolValueToDefault);
                }
                catch (Exception ex)
                {
                    throw new WelreliaException(ConfigurationError.DefFileCouldNotBeSaved, ex, new object[1]
                    {
                  cfgFile.FileDef
                    });
                }
            }
        }

        /// <summary>
        /// Loads a single definition file without values under the key "Racks", taken from the
        /// configuration's own CfgFiles collection, then runs the same view and dependency steps as
        /// LoadFromFolder. It always returns FR_OK; failures surface as exceptions.
        /// </summary>
        public GError.enmFktReturn LoadDefsOnly(string sFileDef, CfgConfiguration objConfig)
        {
            this.mConfig = objConfig;
            CfgFile cfgFile = this.mConfig.CfgFiles.Add("Racks");
            this.mEnums = new CfgEnums();
            this.mEnums.Add("BOOL").Add(Casts.CStr(1), Res.Search("_Yes", new object[0]));
            this.mEnums.Add("BOOL").Add(Casts.CStr(0), Res.Search("_No", new object[0]));
            // Loading is set to true before the definition path is assigned and is not set back to
            // false in this method.
            cfgFile.Loading = true;
            cfgFile.FileDef = sFileDef;
            cfgFile.LoadDefOnly();
            this.GenerateMainView();
            this.SetParamDepencyFlags(this.mConfig.Views.MainView.RootSection);
            this.CheckDependsSecs(objConfig.Views.MainView.Sections);
            this.CheckDepends(objConfig.Views.MainView.Parameters);
            return GError.enmFktReturn.FR_OK;
        }

        /// <summary>
        /// Precondition: Config must already be set, because GenerateMainView and the dependency
        /// steps read mConfig while the loop passes objConfig to each file.
        /// </summary>
        public void LoadFromFolder(string strPath, CfgConfiguration objConfig)
        {
            FileSystemObject fileSystemObject = new FileSystemObject();
            Scripting.Folder objFolder = null;
            CfgFile objCCfgFile = null;
            bool flag = false;
            // The result is used as a prefix to which file names are appended directly, and it
            // also forms the key of every file loaded below.
            this.mRootPath = ewFile.ewPathAddBackslash(strPath);
            Trace.WriteLine("Load1 " + strPath + "\n" + this.mRootPath);
            // Trailing separators are trimmed before the existence check, so "C:\Cfg\" is tested
            // as "C:\Cfg".
            if (!Directory.Exists(this.TrimPathSeparatorFromEnd(this.mRootPath)))
                throw new WelreliaException(ConfigurationError.FolderNotFound, null, new object[1]
                {
                  this.mRootPath
                });
            // Replacing the table here drops all enums from earlier loads or EnumAdd calls; only
            // BOOL with "1" and "0" is restored before the files are read.
            this.mEnums = new CfgEnums();
            this.mEnums.Add("BOOL").Add(1.ToString(), Res.Search("_Yes", new object[0]));
            this.mEnums.Add("BOOL").Add(0.ToString(), Res.Search("_No", new object[0]));
            objFolder = fileSystemObject.GetFolder(this.mRootPath);
            foreach (Scripting.File file in (IEnumerable)objFolder.Files)
            {
                // The extension is compared in lower case, so "Main.CfgDef" and "MAIN.CFGDEF" both
                // match; files with other extensions are skipped.
                if (fileSystemObject.GetExtensionName(file.Name).ToLower() == "cfgdef")
                {
                    objCCfgFile = this.Add(this.mRootPath + file.Name);
                    objCCfgFile.FileDef = this.mRootPath + file.Name;
                    // The value path comes from SystemPath, not from the scanned folder: it is the
                    // result of ewPathRemoveExtension on SystemPath plus the definition file name,
                    // followed by ".cfgVal".
                    objCCfgFile.FileVal = ewFile.ewPathRemoveExtension(this.mSystemPath + file.Name) + ".cfgVal";
                    // Dir returns an empty string when no file matches, so flag is true exactly
                    // when the value file at FileValFullPath is absent; Load1 receives it as its
                    // second argument.
                    flag = Strings.Len(Microsoft.VisualBasic.FileSystem.Dir(objCCfgFile.FileValFullPath, FileAttribute.Normal)) == 0;
                    try
                    {
                        objCCfgFile.Load1(objConfig, flag);
                    }
                    catch (Exception ex)
                    {
                        // A load failure ends the scan; files loaded so far stay in the
                        // collection, and the main view is not built.
                        throw new WelreliaException(ConfigurationError.FileCouldNotBeLoaded, ex, new object[2]
                        {
                      this.mRootPath + file.Name,
                      ""
                        });
                    }
                }
            }
            // The view is built only after every file is loaded, because it copies from all
            // entries in mCol.
            this.GenerateMainView();
            // Flags are set over the finished view before dependencies are checked; the main
            // view's top-level parameters are checked last by the separate CheckDepends call.
            this.SetParamDepencyFlags(this.mConfig.Views.MainView.RootSection);
            this.CheckDependsSecs(objConfig.Views.MainView.Sections);
            this.CheckDepends(objConfig.Views.MainView.Parameters);
        }

        /// <summary>
        /// Add_MainView is called on every load, and each file's top-level sections are copied
        /// under the returned view's root section.
        /// </summary>
        private void GenerateMainView()
        {
            CfgView cfgView = this.mConfig.Views.Add_MainView();
            foreach (CfgFile cfgFile in this.mCol.Values)
                this.GenerateMainView_Sec(cfgFile.Sections, cfgView.RootSection);
        }

        private void GenerateMainView_Sec(CfgSections objSecs) => this.GenerateMainView_Sec(objSecs, null);

        /// <summary>
        /// Mirrors a file's section tree into the view. objCurViewSec acts as a cursor: it moves
        /// down into each new view section, child sections are copied by recursion before the
        /// section's own parameters, and it moves back up afterwards.
        /// </summary>
        private void GenerateMainView_Sec(CfgSections objSecs, CfgSection objCurViewSec)
        {
            CfgParameter cfgParameter1 = null;
            foreach (KeyValuePair<string, CfgSection> sec in objSecs)
            {
                CfgSection cfgSection1 = sec.Value;
                // The cursor now points at the new view section, so the recursion and the
                // parameters below attach to it.
                objCurViewSec = objCurViewSec.Sections.Add(cfgSection1.Key, cfgSection1.Name, cfgSection1.Configuration);
                objCurViewSec.DependEnable = cfgSection1.DependEnable;
                objCurViewSec.DependVisible = cfgSection1.DependVisible;
                objCurViewSec.ExpandView = cfgSection1.ExpandView;
                this.GenerateMainView_Sec(cfgSection1.Sections, objCurViewSec);
                foreach (KeyValuePair<string, CfgParameter> parameter in cfgSection1.Parameters)
                {
                    CfgParameter cfgParameter2 = parameter.Value;
                    // The view parameter keeps the source's CfgFile and inner parameter and copies
                    // its description id and dependency settings.
                    cfgParameter1 = objCurViewSec.Parameters.Add(cfgParameter2.Key, cfgParameter2.CfgFile, cfgParameter2.Name);
                    cfgParameter1.DscrID = cfgParameter2.DscrID;
                    cfgParameter1.ParameterInner = cfgParameter2.ParameterInner;
                    cfgParameter1.DependEnable = cfgParameter2.DependEnable;
                    cfgParameter1.DependVisible = cfgParameter2.DependVisible;
                }
                // Moving back to Parent returns to the level the loop started at, so the next
                // sibling section is added beside this one and not inside it.
                objCurViewSec = objCurViewSec.Parent;
            }
        }

        /// <summary>
        /// Works bottom-up: a section's child sections are flagged first, then its parameters, then
        /// the section itself. objHigherSec itself is not flagged, only the sections beneath it.
        /// </summary>
        public void SetParamDepencyFlags(CfgSection objHigherSec)
        {
            foreach (KeyValuePair<string, CfgSection> section in objHigherSec.Sections)
            {
                CfgSection cfgSection = section.Value;
                if (cfgSection.Sections.Count != 0)
                    this.SetParamDepencyFlags(cfgSection);
                foreach (KeyValuePair<string, CfgParameter> parameter in cfgSection.Parameters)
                    parameter.Value.SetDepencyFlag();
                cfgSection.SetDepencyFlag();
            }
        }

        /// <summary>
        /// Checks child sections before their parent, and each section's parameters after that
        /// section's own CheckDepends call.
        /// </summary>
        private void CheckDependsSecs(CfgSections objSecs)
        {
            foreach (KeyValuePair<string, CfgSection> sec in objSecs)
            {
                CfgSection cfgSection = sec.Value;
                if (cfgSection.Sections.Count > 0)
                    this.CheckDependsSecs(cfgSection.Sections);
                cfgSection.CheckDepends();
                this.CheckDepends(cfgSection.Parameters);
            }
        }

        private void CheckDepends(CfgParameters objParams)
        {
            foreach (KeyValuePair<string, CfgParameter> parameter in objParams)
                parameter.Value.CheckDependsCtrls();
        }

        public void LoadEnumNamesFromDB()
        {
            foreach (CfgFile cfgFile in this.mCol.Values)
                cfgFile.LoadEnumNamesFromDB();
        }

        /// <summary>
        /// Builds an enum from the string array and stores it under strEnumName, replacing any enum
        /// with that name; it always returns FR_OK.
        /// </summary>
        public GError.enmFktReturn EnumAdd(string strEnumName, string[] strEnum)
        {
            if (this.mEnums == null)
                this.mEnums = new CfgEnums();
            var cfgEnumItems = new CfgEnumItems();
            cfgEnumItems.AddFromingarray(strEnumName, strEnum);
            this.mEnums.AddObj(cfgEnumItems);
            return GError.enmFktReturn.FR_OK;
        }

        public string SystemPath
        {
            get => this.mSystemPath;
            set => this.mSystemPath = value;
        }

        /// <summary>
        /// Removes every trailing separator, so "C:\Cfg\" becomes "C:\Cfg".
        /// </summary>
        private string TrimPathSeparatorFromEnd(string s)
        {
            return s.TrimEnd(new char[1]
            {
          Path.DirectorySeparatorChar
            });
        }
    }
}
