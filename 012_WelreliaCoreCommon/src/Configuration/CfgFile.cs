using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;  //for Version Regex Parsing

using Microsoft.VisualBasic;
using Welrelia.Core.Common.WinAPI;

namespace Welrelia.Core.Common.Configuration
{
     public class CfgFile
     {
          /// <summary>
          /// Root of the parameter tree. Its Sections and Parameters are what the Sections and
          /// Parameters properties expose and what both Save and SaveDef write under
          /// "Parametersections".
          /// </summary>
          private CfgSection mRootSection;
          /// <summary>
          /// Set by Load1 or SetConfigurationInternal. Every section created during loading
          /// receives it, and LoadDef adds users to its Users collection, so it must be set before
          /// a definition file with a Users section is loaded.
          /// </summary>
          private CfgConfiguration mConfiguration = null;
          private bool mLoading = false;
          /// <summary>
          /// Owning collection. Enumerations, Enums(v) and CurrentUser all read through it, and
          /// LoadDef registers enumerations in its Enums, so any load that touches enumerations or
          /// enum-typed parameters needs it assigned first.
          /// </summary>
          private CfgFiles mCfgFiles;
          /// <summary>
          /// Users defined in this file only. SaveDef writes them back, and the same objects are
          /// also added to the configuration's shared user list.
          /// </summary>
          private CfgUsers mUsers;
          /// <summary>
          /// Enumerations defined in this file only. Each one is also added to CfgFiles.Enums, so
          /// lookups through Enumerations see both these and those of other files.
          /// </summary>
          private CfgEnums mEnums;

          //Header
          private string mRootPath;
          private string mKey;
          private string mName;
          private string mFileDef;
          private string mFileVal;

          //common vals
          private CfgSection mCommonValRootSec = new CfgSection();
          /// <summary>
          /// Receives the "Common" section of the definition file in LoadDef and LoadDefOnly.
          /// </summary>
          private CfgSection mCommonDefRootSec = new CfgSection();

          /// <summary>
          /// Starts as true in the constructor. While true, LoadDef_ParamValues runs the Min, Max,
          /// default and enum checks, and LoadVal_Values runs CheckValue on every value it takes
          /// over.
          /// </summary>
          private bool mfMakeChecks;
          private bool mExpandView = false;

          /// <summary>
          /// When true, the value file leads: entries it has that the definition lacks are added,
          /// and, where its parent was found in the file, entries it lacks are removed from the
          /// tree.
          /// </summary>
          private bool mValFileIsMaster = false;
          /// <summary>
          /// When true, LoadDef_ParamValues copies DefaultValue into Value for optional parameters
          /// too, not only for required ones.
          /// </summary>
          private bool mValToDefaults = false;

          private bool mNoEnumCheck;
          private LogFile mLogFileNewInDef;
          /// <summary>
          /// Shared by all instances and created on first use through VersionRegex.
          /// </summary>
          private static Regex mVersionRegex;
          /// <summary>
          /// Set by LoadVal_Secs and LoadVal_Values when a stored version number is lower than the
          /// definition's; Load1 then saves the value file. Nothing in this class clears it again.
          /// </summary>
          private bool mNewVersionDetected;

          /// <summary>
          /// Turns checks on and names the root section "&lt;ROOT&gt;". mCfgFiles and
          /// mConfiguration stay null until a caller assigns them.
          /// </summary>
          public CfgFile()
          {
               mfMakeChecks = true;
               mRootSection = new CfgSection();
               mRootSection.Key = "<ROOT>";

               mUsers = new CfgUsers();
               mEnums = new CfgEnums();
          }

          //*************************************************************************
          //MP Properties
          //*************************************************************************

          public CfgConfiguration Configuration
          {
               get
               {
                    return this.mConfiguration;
               }
          }

          public LogFile LogFileNewInDef
          {
               get
               {
                    return this.mLogFileNewInDef;
               }
               set
               {
                    this.mLogFileNewInDef = value;
               }
          }

          public bool ValToDefaults
          {
               get
               {
                    return this.mValToDefaults;
               }
               set
               {
                    this.mValToDefaults = value;
               }
          }

          public bool NoEnumCheck
          {
               get
               {
                    return this.mNoEnumCheck;
               }
               set
               {
                    this.mNoEnumCheck = value;
               }
          }

          public bool MakeChecks
          {
               get
               {
                    return this.mfMakeChecks;
               }
               set
               {
                    this.mfMakeChecks = value;
               }
          }

          public string Key
          {
               get
               {
                    return this.mKey;
               }
               set
               {
                    this.mKey = value;
               }
          }

          public string Name
          {
               get
               {
                    return this.mName;
               }
               set
               {
                    this.mName = value;
               }
          }

          public string FileDef
          {
               get
               {
                    return this.mFileDef;
               }
               set
               {
                    this.mFileDef = value;
               }
          }

          public string FileVal
          {
               get
               {
                    return this.mFileVal;
               }
               set
               {
                    this.mFileVal = value;
               }
          }

          /// <summary>
          /// Built from RootPath and FileDef, and recomputed with a file-system lookup on every
          /// access. When Dir returns an empty string (no normal file at that path), the same file
          /// name under the current directory is returned instead, whether or not it exists there.
          /// </summary>
          public string FileDefFullPath
          {
               get
               {
                    string s = "";
                    s = ShlWApi.ewPathCombine(this.mRootPath, this.mFileDef);

                    //->Wenn bei der XML-Datenbank das RootPath nicht existiert, die Datei aber im aktuellen Verzeichnis liegt, dann auf das aktuelle Verzeichnis wechseln
                    //->e.g. Shell.exe befindet sich im gleichen Ordner wie die XML-Datei, dann soll er aktuelle Ordner verwendet werden
                    if (Strings.Len(FileSystem.Dir(s, FileAttribute.Normal)) == 0)
                    {
                         // A trailing backslash is added to the current directory before the file
                         // name is joined to it.
                         s = ShlWApi.ewPathCombine(System.Environment.CurrentDirectory + "\\", this.mFileDef);
                    }
                    //<-

                    return s;
               }
          }

          /// <summary>
          /// Same lookup as FileDefFullPath, except that the first path is passed through
          /// Path.GetFullPath, so a relative RootPath resolves against the current directory. The
          /// fallback path is returned without that step.
          /// </summary>
          public string FileValFullPath
          {
               get
               {
                    string s = "";
                    s = ShlWApi.ewPathCombine(this.mRootPath, this.mFileVal);
                    s = Path.GetFullPath(s);

                    //->Wenn bei der XML-Datenbank das RootPath nicht existiert, die Datei aber im aktuellen Verzeichnis liegt, dann auf das aktuelle Verzeichnis wechseln
                    //->e.g. Shell.exe befindet sich im gleichen Ordner wie die XML-Datei, dann soll er aktuelle Ordner verwendet werden
                    if (Strings.Len(FileSystem.Dir(s, FileAttribute.Normal)) == 0)
                    {
                         s = ShlWApi.ewPathCombine(System.Environment.CurrentDirectory + "\\", this.mFileVal);
                    }
                    //<-

                    return s;
               }
          }

          /// <summary>
          /// Reads through mCfgFiles.Config, so it fails while CfgFiles is unassigned.
          /// </summary>
          public CfgUser CurrentUser
          {
               get
               {
                    return this.mCfgFiles.Config.CurrentUser;
               }
          }

          /// <summary>
          /// The setter replaces the root section's whole section collection rather than merging
          /// into it.
          /// </summary>
          public CfgSections Sections
          {
               get
               {
                    return this.mRootSection.Sections;
               }
               set
               {
                    this.mRootSection.Sections = value;
               }
          }

          public CfgParameters Parameters
          {
               get
               {
                    return this.mRootSection.Parameters;
               }
               set
               {
                    this.mRootSection.Parameters = value;
               }
          }

          /// <summary>
          /// Looks the name up in the shared CfgFiles enumerations, not in this file's mEnums, so
          /// it also finds enumerations loaded from other files.
          /// </summary>
          public CfgEnumItems Enums(string v)
          {
               return this.mCfgFiles.Enums[v];
          }

          public CfgEnums Enumerations
          {
               get
               {
                    return this.mCfgFiles.Enums;
               }
          }

          /// <summary>
          /// Load1 sets this to true at its start and back to false only after both loading stages
          /// finish without throwing.
          /// </summary>
          public bool Loading
          {
               get
               {
                    return this.mLoading;
               }
               set
               {
                    this.mLoading = value;
               }
          }

          public CfgFiles CfgFiles
          {
               get
               {
                    return this.mCfgFiles;
               }
               set
               {
                    this.mCfgFiles = value;
               }
          }

          public string RootPath
          {
               get
               {
                    return this.mRootPath;
               }
               set
               {
                    this.mRootPath = value;
               }
          }

          internal bool ExpandView
          {
               get
               {
                    return this.mExpandView;
               }
               set
               {
                    this.mExpandView = value;
               }
          }

          public bool ValFileIsMaster
          {
               get
               {
                    return this.mValFileIsMaster;
               }
               set
               {
                    this.mValFileIsMaster = value;
               }
          }

          //*************************************************************************
          //MS Methods
          //*************************************************************************
          public void Save()
          {
               // The value file is rebuilt entirely from the in-memory tree, so entries in the old
               // file that have no node in the tree are not kept.
               ewIniFile IniTarget = new ewIniFile();
               ewIniSection DestSection = null;
               ewIniParameter DestPara = null;

               if (System.IO.File.Exists(this.FileValFullPath))
               {
                    System.IO.FileInfo fi = default(System.IO.FileInfo);
                    fi = new System.IO.FileInfo(this.FileValFullPath);
                    // FileAttributes.ReadOnly has the value 1, so masking the attributes with 1
                    // tests that flag; a read-only file raises FileIsReadOnly before any backup or
                    // write happens.
                    if (1 == ((int)(fi.Attributes) & 1))
                    {
                         throw new WelreliaException(ConfigurationError.FileIsReadOnly, null, this.FileValFullPath);
                    }
               }

               // The value file's Common section always gets Version "1", whatever was loaded into
               // mCommonValRootSec.
               DestSection = IniTarget.Sections.Add("Common");
               DestPara = DestSection.Parameters.Add("Version");
               DestPara.Value = "1";

               DestSection = IniTarget.Sections.Add("Parametersections");

               // Subsections are written before the root-level parameters. Both use "Key::Version"
               // names that LoadVal splits apart again.
               CopyCfgToIni_Secs(this.mRootSection.Sections, DestSection.Sections);
               CopyCfgToIni_Values(this.mRootSection.Parameters, DestSection.Parameters);

               CfgUtils.Backup(FileValFullPath);
               System.Diagnostics.Trace.WriteLine(System.IO.Path.GetDirectoryName(FileValFullPath));
               // Creates the target folder so the save also works when it does not exist yet; this
               // has no effect when the folder is already there.
               System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(FileValFullPath));

               // Writes the file. Each parameter's Comment was filled from its DscrID in
               // CopyCfgToIni_Values.
               IniTarget.SaveComments(this.FileValFullPath, true);
          }

          /// <summary>
          /// Recursive. Each section becomes an ini section named key, "::" and version, so a
          /// section with key "Net" and version "2" is written as "Net::2". Its subsections are
          /// written before its parameters.
          /// </summary>
          private void CopyCfgToIni_Secs(CfgSections SrcSecs, ewIniSections DestSecs)
          {
               ewIniSection DestSec = null;
               foreach (KeyValuePair<string, CfgSection> kp in SrcSecs)
               {
                    CfgSection SrcSec = kp.Value;
                    DestSec = DestSecs.Add(SrcSec.Key + "::" + SrcSec.Version);
                    CopyCfgToIni_Secs(SrcSec.Sections, DestSec.Sections);
                    CopyCfgToIni_Values(SrcSec.Parameters, DestSec.Parameters);
               }
          }

          /// <summary>
          /// Writes one parameter per line under the same "Key::Version" naming. Parameters that
          /// are neither required nor holding a value are left out, so an optional parameter
          /// without a value does not appear in the value file.
          /// </summary>
          private void CopyCfgToIni_Values(CfgParameters SrcParams, ewIniParameters DestParams)
          {
               ewIniParameter DestPara = null;
               foreach (KeyValuePair<string, CfgParameter> kp in SrcParams)
               {
                    CfgParameter SrcPara = kp.Value;
                    if (SrcPara.Required || SrcPara.IsEmpty() == false)
                    {
                         DestPara = DestParams.Add(SrcPara.Key + "::" + SrcPara.Version );
                         switch (SrcPara.DataType)
                         {
                              case CfgDecl.enmParamDataType.PDT_BOOL:
                                {
                                   // A BOOL parameter's Value must hold a boolean here, because
                                   // the cast is direct. true is written as "1" and false as "0".
                                   DestPara.Value = (bool)SrcPara.Value ? "1" : "0";
                                   break;
                              }
                              case CfgDecl.enmParamDataType.PDT_DBL:
                                {
                                   // Any comma becomes a dot, so a double that formats as "3,5"
                                   // under a comma-decimal culture is stored as "3.5".
                                   DestPara.Value = Convert.ToString(SrcPara.Value).Replace(",", ".");
                                   break;
                              }
                              // LNG, STR, PATH and any other type are written with plain ToString.
                              case CfgDecl.enmParamDataType.PDT_LNG:
                              default:
                                {
                                   DestPara.Value = SrcPara.Value.ToString();
                                   break;
                              }
                         }
                         DestPara.Comment = SrcPara.DscrID;
                    }
               }
          }

          // <param name="strLogFileNewInDef">Logfile-Name</param>
          public void SaveDef(bool bolValueToDefault, string strLogFileNewInDef, bool bolNoBackup)
          {
               SaveDef(bolValueToDefault, strLogFileNewInDef, bolNoBackup, "");
          }

          public void SaveDef(bool bolValueToDefault, string strLogFileNewInDef)
          {
               SaveDef(bolValueToDefault, strLogFileNewInDef, false, "");
          }

          public void SaveDef(bool bolValueToDefault)
          {
               SaveDef(bolValueToDefault, "", false, "");
          }

          public void SaveDef()
          {
               SaveDef(false, "", false, "");
          }

          /// <summary>
          /// Writes the definition file. An empty strFileDef means FileDefFullPath is used. A
          /// read-only target raises FileIsReadOnly. The file gets a fixed Common Version of "1",
          /// then the parameter tree, then Enumerations and Users only when this file owns any. The
          /// old file is backed up unless bolNoBackup is set, and Save is used here rather than
          /// SaveComments.
          /// </summary>
          public void SaveDef(bool bolValueToDefault, string strLogFileNewInDef, bool bolNoBackup, string strFileDef)
          {
               ewIniFile objTarget = new ewIniFile();
               ewIniSection objTargetSec = null;
               string strPathDef = "";

               if (Strings.Len(strFileDef) > 0)
               {
                    strPathDef = strFileDef;
               }
               else
               {
                    strPathDef = this.FileDefFullPath;
               }

               if (System.IO.File.Exists(strPathDef))
               {
                    System.IO.FileInfo objFileInfo = default(System.IO.FileInfo);
                    objFileInfo = new System.IO.FileInfo(strPathDef);
                    if (1 == ((int)(objFileInfo.Attributes) & 1))
                    {
                         throw new WelreliaException(ConfigurationError.FileIsReadOnly, null, strPathDef);
                    }
               }

               objTargetSec = objTarget.Sections.Add("Common");
               // Unlike in Save, the Version parameter is set through the indexer on the new
               // section instead of being added explicitly.
               objTargetSec.Parameters["Version"].Value = "1";

               objTargetSec = objTarget.Sections.Add("Parametersections");
               // bolValueToDefault is passed down the whole tree, so the current values are
               // written as defaults for every parameter.
               CopyCfgToIni_DefSecs(this.mRootSection.Sections, objTargetSec.Sections, bolValueToDefault);
               // Root-level parameters become subsections with NodeType PARAM, the same layout
               // used for nested ones, not plain key=value lines.
               CopyCfgToIni_DefValues(this.mRootSection.Parameters, objTargetSec.Sections, bolValueToDefault);

               // An empty enumeration or user list produces no section at all.
               if (this.mEnums.Count > 0)
               {
                    objTargetSec = objTarget.Sections.Add("Enumerations");
                    CopyCfgToIni_DefEnums(this.mEnums, objTargetSec.Sections);
               }

               if (this.mUsers.Count > 0)
               {
                    objTargetSec = objTarget.Sections.Add("Users");
                    CopyCfgToIni_DefUsers(this.mUsers, objTargetSec.Sections);
               }

               if (!bolNoBackup)
               {
                    CfgUtils.Backup(strPathDef);
               }

               objTarget.Save(strPathDef);
          }

          /// <summary>
          /// Recursive. Each section is written under its bare Key, without a "::" version suffix,
          /// and carries NodeType SECTION, Name and Version. Its dependencies come next, then
          /// subsections, then parameters.
          /// </summary>
          private void CopyCfgToIni_DefSecs(CfgSections SrcSecs, ewIniSections DestSecs, bool bolValueToDefault)
          {
               ewIniSection objTargetSec = null;

               foreach (KeyValuePair<string, CfgSection> kp in SrcSecs)
               {
                    CfgSection SrcSec = kp.Value;
                    objTargetSec = DestSecs.Add(SrcSec.Key);
                    objTargetSec.Parameters["NodeType"].Value = "SECTION";
                    objTargetSec.Parameters["Name"].Value = SrcSec.Name;
                    objTargetSec.Parameters["Version"].Value = SrcSec.Version;

                    if (SrcSec.ExpandView)
                    {
                         // This runs only when ExpandView is true, so the written value is always
                         // "1". A false ExpandView leaves the key out.
                         objTargetSec.Parameters["ExpandView"].Value = SrcSec.ExpandView ? "1" : "0";
                    }

                    CopyCfgToIni_DefDepends("Enable", SrcSec.DependEnable, objTargetSec);
                    CopyCfgToIni_DefDepends("Visible", SrcSec.DependVisible, objTargetSec);

                    CopyCfgToIni_DefSecs(SrcSec.Sections, objTargetSec.Sections, bolValueToDefault);
                    CopyCfgToIni_DefValues(SrcSec.Parameters, objTargetSec.Sections, bolValueToDefault);
               }
          }

          /// <summary>
          /// Each parameter becomes its own ini section named by its key, holding every attribute
          /// LoadDef_ParamValues reads back.
          /// </summary>
          private void CopyCfgToIni_DefValues(CfgParameters SrcParams, ewIniSections DestSecs, bool bolValueToDefault)
          {
               ewIniSection objTargetSec = null;
               foreach (KeyValuePair<string, CfgParameter> kp in SrcParams)
               {
                    CfgParameter objParam = kp.Value;
                    objTargetSec = DestSecs.Add(objParam.Key);
                    objTargetSec.Parameters["NodeType"].Value = "PARAM";
                    objTargetSec.Parameters["Name"].Value = objParam.Name;
                    objTargetSec.Parameters["Version"].Value = objParam.Version;
                    // With bolValueToDefault set, the parameter's current Value is stored as
                    // DefaultValue, so the next load starts from today's values.
                    if (bolValueToDefault)
                    {
                         if (objParam.DataType == CfgDecl.enmParamDataType.PDT_BOOL)
                         {
                              // For BOOL, a value whose Strings.Len is zero (such as null) is not
                              // written, so no DefaultValue key is produced.
                              if (Strings.Len(objParam.Value) > 0)
                              {
                                   objTargetSec.Parameters["DefaultValue"].Value = (bool)objParam.Value ? "1" : "0";
                              }
                         }
                         else
                         {
                              objTargetSec.Parameters["DefaultValue"].Value = objParam.Value.ToString();
                         }
                    }
                    else if (objParam.DataType == CfgDecl.enmParamDataType.PDT_BOOL && (Strings.Len(objParam.DefaultValue) > 0))
                    {
                         objTargetSec.Parameters["DefaultValue"].Value = (bool)objParam.DefaultValue ? "1" : "0";
                    }
                    else
                    {
                         objTargetSec.Parameters["DefaultValue"].Value = objParam.DefaultValue.ToString();
                    }

                    // BOOL parameters get no Min or Max keys.
                    if (objParam.DataType != CfgDecl.enmParamDataType.PDT_BOOL)
                    {
                         objTargetSec.Parameters["Max"].Value = objParam.Max.ToString();
                         objTargetSec.Parameters["Min"].Value = objParam.Min.ToString();
                    }
                    objTargetSec.Parameters["DataType"].Value = GetParamDataTypeStr(objParam.DataType);
                    objTargetSec.Parameters["DscrpID"].Value = objParam.DscrID;
                    objTargetSec.Parameters["HelpID"].Value = objParam.HelpID;
                    objTargetSec.Parameters["Ctrl"].Value = GetParamCtrlTypeStr(objParam.CtrlType);
                    objTargetSec.Parameters["StepWidth"].Value = objParam.StepWidth.ToString();
                    objTargetSec.Parameters["Enum"].Value = objParam.EnumerationName;
                    // The file stores the inverse of Required: a required parameter is written as
                    // Optional "0".
                    objTargetSec.Parameters["Optional"].Value = objParam.Required ? "0" : "1";
                    // The restart setting is stored as the integer value of its enum, which
                    // LoadDef_ParamValues casts back with ValueAsInt.
                    objTargetSec.Parameters["ReStart"].Value = ((int)(objParam.ReStart)).ToString();
                    objTargetSec.Parameters["DisplayRights"].Value = objParam.DisplayRights;
                    objTargetSec.Parameters["AccessRights"].Value = objParam.AccessRights;

                    CopyCfgToIni_DefDepends("Enable", objParam.DependEnable, objTargetSec);
                    CopyCfgToIni_DefDepends("Visible", objParam.DependVisible, objTargetSec);
               }
          }

          /// <summary>
          /// Writes a subsection named strName ("Enable" or "Visible") only when there are
          /// dependencies. It holds the Rules key and one key per condition, and each key's value
          /// is the target's path relative to the owner.
          /// </summary>
          private void CopyCfgToIni_DefDepends(string strName, CfgItemsDepends objDepends, ewIniSection objParamSec)
          {
               ewIniSection objEnSec = null;

               if (objDepends != null && objDepends.Count > 0)
               {
                    objEnSec = objParamSec.Sections.Add(strName);
                    objEnSec.Parameters[CfgDecl.gcstrRules].Value = objDepends.Rules;

                    foreach (KeyValuePair<string, CfgItemDepends> kp in objDepends)
                    {
                         CfgItemDepends objDepend = kp.Value;

                         //->Relativer Pfad: Von der Bedingung machen wir es relativ zur zugehörigen Parametersection, nicht zur Bedingung
                         //->Achtung: unten muss auch wieder umgekehrt gerechnet werden!
                         objEnSec.Parameters[objDepend.ConditionName].Value = ewFile.ewPathRelativePathTo2("." + objDepend.Owner.FullPath, "." + objDepend.FullPath);
                         //<-
                    }
               }
          }

          /// <summary>
          /// Writes one section per enumeration with one subsection per item holding Value and
          /// DscrpID; the item's name is the subsection name.
          /// </summary>
          private void CopyCfgToIni_DefEnums(CfgEnums Enums, ewIniSections EnumsSecs)
          {
               ewIniSection objTargetSec = null;
               ewIniSection objTargetItem = null;

               foreach (CfgEnumItems objEnumItems in Enums)
               {
                    // The BOOL enumeration is never written. The name test ignores case, so "Bool"
                    // is skipped as well.
                    if (objEnumItems.Name.ToUpper() != "BOOL")
                    {
                         objTargetSec = EnumsSecs.Add(objEnumItems.Name);
                         foreach (KeyValuePair<string, CfgEnumItem> kp in objEnumItems)
                         {
                              CfgEnumItem EnumItem = kp.Value;

                              objTargetItem = objTargetSec.Sections.Add(EnumItem.Name);
                              objTargetItem.Parameters["Value"].Value = EnumItem.Value.ToString();
                              objTargetItem.Parameters["DscrpID"].Value = EnumItem.DscrpID;
                         }
                    }
               }
          }

          /// <summary>
          /// Users are keyed by LoginName; the fields written here are the same ones LoadDef_Users
          /// reads back.
          /// </summary>
          private void CopyCfgToIni_DefUsers(CfgUsers Users, ewIniSections UsersSecs)
          {
               ewIniSection objTargetSec = null;

               foreach (KeyValuePair<string, CfgUser> kp in Users)
               {
                    CfgUser objUser = kp.Value;
                    objTargetSec = UsersSecs.Add(objUser.LoginName);
                    objTargetSec.Parameters["Name"].Value = objUser.Name;
                    objTargetSec.Parameters["FirstName"].Value = objUser.FirstName;
                    objTargetSec.Parameters["PW"].Value = objUser.Password;
                    objTargetSec.Parameters["UserGroups"].Value = objUser.UserGroups;
                    objTargetSec.Parameters["DscrpID"].Value = objUser.DscrpID;
               }
          }

          /// <summary>
          /// Reads the given ini's top-level sections with the versioned value-file logic, then
          /// writes a definition file without copying values to defaults. LoadVal_Secs adds
          /// sections that are not in the tree only when ValFileIsMaster is true; otherwise only
          /// sections that already exist are filled.
          /// </summary>
          public void ConvertToDef(ewIniFile IniFrom)
          {
               LoadVal_Secs(IniFrom.Sections, mRootSection.Sections);
               SaveDef(false);
          }

          /// <param name="bolCreateValFile">Falls nicht vorhanden => erzeugen</param>
          public void Load1(CfgConfiguration objConfig, bool bolCreateValFile)
          {
               Load1(objConfig, bolCreateValFile, false);
          }

          public void Load1(CfgConfiguration objConfig)
          {
               Load1(objConfig, false, false);
          }

          /// <param name="bolCreateValFile">Falls nicht vorhanden => erzeugen</param>
          /// <param name="bolInclude">true: lade auch die Includes</param>
          public void Load1(CfgConfiguration objConfig, bool bolCreateValFile, bool bolInclude)
          {
               // Order matters: the definition must be loaded before the value file, because
               // LoadVal only fills, and unless ValFileIsMaster is set only adds to, nodes that
               // LoadDef created.
               this.mLoading = true;
               this.mConfiguration = objConfig;

               try
               {
                    LoadDef(bolInclude);
               }
               catch (System.Exception ex)
               {
                    // Any failure while reading the definition, including a missing Include file,
                    // is rethrown as ErrorWhileLoadingFile with the definition file name.
                    throw new WelreliaException(ConfigurationError.ErrorWhileLoadingFile, ex, this.mFileDef);
               }

               // With bolCreateValFile the existing value file is not read. The file is written
               // straight from the definition defaults, replacing whatever was there.
               if (bolCreateValFile)
               {
                    Save();
               }
               else
               {
                    try
                    {
                         LoadVal();
                         // When an older stored version was found, the file is saved again so that
                         // it now holds the definition's version numbers and the default values.
                         if (this.mNewVersionDetected)
                         {
                              Save();
                         }
                    }
                    catch (System.Exception ex)
                    {
                         // Failures from LoadVal and from the follow-up Save both surface as
                         // ErrorWhileLoadingFile with the value file name.
                         throw new WelreliaException(ConfigurationError.ErrorWhileLoadingFile, ex, this.mFileVal);
                    }
               }
               this.mLoading = false;
          }

          /// <summary>
          /// Copies every ini parameter by its full name with the raw string value. No "::" version
          /// splitting happens here, so it is used only for the Common sections.
          /// </summary>
          private void Load_Values(ewIniParameters SrcParams, CfgParameters objDestParams)
          {
               CfgParameter CurPara = null;
               foreach (KeyValuePair<string, ewIniParameter> kp in SrcParams)
               {
                    ewIniParameter SrcPara = kp.Value;
                    CurPara = objDestParams.Add(SrcPara.Name, this);
                    CurPara.Value = SrcPara.Value;
               }
          }

          /// <summary>
          /// Plain recursive copy of an ini section tree. The display name comes from a "Name"
          /// parameter, or "" when there is none.
          /// </summary>
          private void Load_Secs(ewIniSections SrcSecs, CfgSections DestSecs)
          {
               CfgSection CurSec = null;

               foreach (KeyValuePair<string, ewIniSection> kp in SrcSecs)
               {
                    ewIniSection SrcSec = kp.Value;
                    CurSec = DestSecs.Add(SrcSec.Name, GetDisplayName(SrcSec), this.mConfiguration);

                    Load_Secs(SrcSec.Sections, CurSec.Sections);
                    Load_Values(SrcSec.Parameters, CurSec.Parameters);
               }
          }

          /// <summary>Lädt die Parameterliste vals Ini-Datei im Value-Verzeichnis.</summary>
          private void LoadVal()
          {
               // The path is resolved through FileValFullPath, so a value file missing under
               // RootPath is looked for in the current directory.
               ewIniFile objIni = new ewIniFile();
               objIni.Load(this.FileValFullPath, true);
               Load_Secs(objIni.Sections["Common"].Sections, this.mCommonValRootSec.Sections);
               Load_Values(objIni.Sections["Common"].Parameters, this.mCommonValRootSec.Parameters);

               // The Parametersections content goes through the versioned loaders, which match
               // entries against the tree LoadDef built.
               LoadVal_Secs(objIni.Sections["Parametersections"].Sections, this.mRootSection.Sections);
               LoadVal_Values(objIni.Sections["Parametersections"].Parameters, this.mRootSection.Parameters);
          }

          private void LoadVal_Secs(ewIniSections SrcSecs, CfgSections DestSecs)
          {
               LoadVal_Secs(SrcSecs, DestSecs, null);
          }
#region Versionierung
          /// <summary>
          /// Lazily built pattern. The name part is non-greedy, so "Timeout::3" gives name
          /// "Timeout" and major "3", while "a::b::2" gives name "a::b" and major "2". The pattern
          /// is not anchored, so in "x::2y" the trailing "y" is ignored and major is "2".
          /// </summary>
          private static Regex VersionRegex
          {
               get
               {
                    if (mVersionRegex == null)
                    {
                         mVersionRegex = new Regex(@"(?<name>.+?)::(?<major>\d+)", RegexOptions.Compiled);
                    }
                    return mVersionRegex;
               }
          }

          /// <summary>
          /// Matches value-file sections to tree sections by their name without suffix. A name
          /// without "::N" counts as version "1". The CurSec argument is overwritten for each entry
          /// before it is used.
          /// </summary>
          private void LoadVal_Secs(ewIniSections SrcSecs, CfgSections DestSecs, CfgSection CurSec)
          {
               string VersionStr, Name;
               List<string> found = new List<string>();

               // Neue Abschnitte werden hinzugefügt.
               foreach (KeyValuePair<string, ewIniSection> kp in SrcSecs)
               {
                    ewIniSection SrcSec = kp.Value;

                    // Versionierung - Auslesen der tatsächlichen Versionsnummer
                    VersionStr = "1";
                    Name = null;
                    if (VersionRegex.IsMatch(SrcSec.Name))
                    {
                         Match Matches = VersionRegex.Match(SrcSec.Name);
                         Name = Matches.Groups["name"].Value;
                         VersionStr = Matches.Groups["major"].Value;
                    }
                    else
                    {
                         Name = SrcSec.Name;
                    }
                    // Names are recorded in lower case so that the removal pass below compares
                    // without regard to case.
                    found.Add(Name.ToLower());

                    CurSec = null;
                    if (!DestSecs.Exists(Name))
                    {
                         if (mValFileIsMaster) // Nur hinzufügen, wenn die Val-Datei als führend angesehen wird
                         {
                              CurSec = DestSecs.Add(Name, GetDisplayName(SrcSec), this.mConfiguration);
                         }
                    }
                    else
                    {
                         CurSec = DestSecs[Name];
                    }

                    if (CurSec != null)
                    {
                         // Example: the definition says version "2" and the file has "Net::1".
                         // Since 1 < 2, the section's stored content is skipped and keeps its
                         // defaults, and the flag makes Load1 rewrite it as "Net::2". A file entry
                         // "Net::3" against "2" is loaded normally.
                         if (int.Parse(VersionStr) < int.Parse(CurSec.Version))
                         {
                              this.mNewVersionDetected = true;
                         }
                         else
                         {
                              // Recursion passes CurSec as the parent, so nested sections are
                              // handled the same way.
                              if (SrcSec.Sections.Count > 0)
                              {
                                   LoadVal_Secs(SrcSec.Sections, CurSec.Sections, CurSec);
                              }
                              LoadVal_Values(SrcSec.Parameters, CurSec.Parameters);
                         }
                    }
               }
               // Löschen nicht mehr benötigter Sections
               List<string> keys;
               // Es dürfen nur Sections gelöscht werden, wenn auch sichergestellt ist, daß die Datei als führend angesehen wird, ansonsten sind diese evtl. nur noch nicht vorhanden, es könnte z.B. auch ein Versionsupgrade fehlschlagen
               if (mValFileIsMaster && SrcSecs.Parent.FoundInFile)
               {
                    // Keys are collected first and removed afterwards, because removing entries
                    // while enumerating DestSecs would break the enumeration.
                    keys = new List<string>();
                    foreach (KeyValuePair<string, CfgSection> kp in DestSecs)
                    {
                         if (!found.Contains(kp.Value.Key.ToLower()))
                         {
                              keys.Add(kp.Value.Key);
                         }
                    }
                    foreach (string key in keys)
                    {
                         DestSecs.Remove(key);
                    }
               }
          }

          /// <summary>
          /// Same matching and versioning as LoadVal_Secs, but for the parameters of one section.
          /// </summary>
          private void LoadVal_Values(ewIniParameters SrcParams, CfgParameters DestParams)
          {
               CfgParameter CurParam = null;

               string VersionStr, Name;
               List<string> found = new List<string>();

               foreach (KeyValuePair<string, ewIniParameter> kp in SrcParams)
               {
                    ewIniParameter SrcPara = kp.Value;

                    // Versionierung - Auslesen der tatsächlichen Versionsnummer
                    VersionStr = "1";
                    Name = null;
                    if (VersionRegex.IsMatch(SrcPara.Name))
                    {
                         Match Matches = VersionRegex.Match(SrcPara.Name);
                         Name = Matches.Groups["name"].Value;
                         VersionStr = Matches.Groups["major"].Value;
                    }
                    else
                    {
                         Name = SrcPara.Name;
                    }
                    found.Add(Name.ToLower());

                    if (!DestParams.Exists(Name))
                    {
                         if (mValFileIsMaster) // Nur hinzufügen, wenn die Val-Datei als führend angesehen wird
                         {
                              // A parameter not in the definition gets a guessed type: DBL when
                              // the stored text is numeric, otherwise STR. It also gets a text
                              // control, fixed rights strings, and the file comment as its DscrID.
                              CurParam = DestParams.Add(Name, this);

                              if (Information.IsNumeric(SrcPara.Value))
                              {
                                   CurParam.DataType = CfgDecl.enmParamDataType.PDT_DBL;
                              }
                              else
                              {
                                   CurParam.DataType = CfgDecl.enmParamDataType.PDT_STR;
                              }

                              // The lower-version check runs against whatever Version the freshly
                              // added parameter carries, and unlike the branch below, the stored
                              // value is taken over anyway.
                              if (int.Parse(VersionStr) < int.Parse(CurParam.Version))
                              {
                                   this.mNewVersionDetected = true;
                              }

                              CurParam.Value = SrcPara.Value;
                              CurParam.DscrID = SrcPara.Comment;
                              CurParam.CtrlType = CfgDecl.enmCtrlType.CTRL_TXT;
                              CurParam.DisplayRights = "A,B";
                              CurParam.AccessRights = "A,B,C";
                         }
                    }
                    else
                    {
                         CurParam = DestParams[Name];
                         // Example: the definition says "2" and the file has "Port::1=8080". The
                         // 8080 is dropped, and the parameter keeps the value LoadDef gave it,
                         // which is the default only for required parameters or when ValToDefaults
                         // is set.
                         if (int.Parse(VersionStr) < int.Parse(CurParam.Version))
                         {
                              this.mNewVersionDetected = true;
                              // Bei einem Versionsupdate wird der alte Wert nicht übernommen.
                         }
                         else
                         {
                              CurParam.Value = SrcPara.Value;
                         }
                         // Set whether or not the value was taken over, so it marks only that the
                         // file contained this parameter.
                         CurParam.ValueFromValFile = true;

                         // Only parameters that exist in the definition are checked; parameters
                         // added from a leading value file are not.
                         if (this.mfMakeChecks)
                         {
                              CurParam.CheckValue();
                         }
                    }
               }

               // Löschen nicht mehr vorhandener Params
               CfgParameter objCur = null;
               // Es dürfen nur Parameter gelöscht werden, wenn auch sichergestellt ist, daß die Datei als führend angesehen wird, ansonsten sind diese Parameter evtl. nur noch nicht vorhanden, es könnte z.B. auch ein Versionsupgrade fehlschlagen
               if (mValFileIsMaster && SrcParams.Parent.FoundInFile)
               {
                    List<string> keys = new List<string>();
                    foreach (KeyValuePair<string, CfgParameter> kp in DestParams)
                    {
                         objCur = kp.Value;
                         if (!found.Contains(objCur.Key.ToLower()))
                         {
                              keys.Add(objCur.Key);
                         }
                    }
                    foreach (string key in keys)
                    {
                         DestParams.Remove(key);
                    }
               }
          }
#endregion // Versionierung
          /// <summary>Lädt die Parameterliste nur aus der Def-Datei. Keine Werte.</summary>
          public void LoadDefOnly()
          {
               this.LoadDefOnly("Parametersections");
          }

          /// <summary>
          /// Loads only the tree, the Common subsections and the enumerations, from the section
          /// named mainSecName. Root-level parameters, Common parameters, users and includes are
          /// not read, and no values or version checks are applied. The Enumerations section is
          /// read without checking that it exists.
          /// </summary>
          public void LoadDefOnly(string mainSecName)
          {
               ewIniFile objIni = new ewIniFile();
               objIni.Load(this.FileDefFullPath);

               Load_Secs(objIni.Sections["Common"].Sections, this.mCommonDefRootSec.Sections);
               LoadDef_Enums(objIni.Sections["Enumerations"].Sections, this.mEnums, this.Enumerations);
               LoadDef_ParamSecs(objIni.Sections[mainSecName].Sections, this.mRootSection.Sections);
          }

          /// <summary>Lädt die Parameterliste aus der Def-Datei. Keine Werte.</summary>
          private void LoadDef()
          {
               LoadDef(false);
          }

          /// <summary>
          /// Lets internal callers attach a configuration without running Load1, for example before
          /// calling LoadDef directly.
          /// </summary>
          internal void SetConfigurationInternal(CfgConfiguration configuration)
          {
               this.mConfiguration = configuration;
          }

          /// <summary>
          /// Enumerations are loaded before the parameter sections because LoadDef_ParamValues
          /// resolves each parameter's Enum name, and the BOOL enumeration, through Enumerations.
          /// Users come last and need mConfiguration to be set.
          /// </summary>
          public void LoadDef(bool bolInclude)
          {
               ewIniFile objIni = new ewIniFile();
               objIni.Load(this.FileDefFullPath);

               Load_Secs(objIni.Sections["Common"].Sections, this.mCommonDefRootSec.Sections);
               Load_Values(objIni.Sections["Common"].Parameters, this.mCommonDefRootSec.Parameters);

               //Enumerationen
               if (objIni.Sections.Exists("Enumerations"))
               {
                    LoadDef_Enums(objIni.Sections["Enumerations"].Sections, this.mEnums, this.CfgFiles.Enums);
               }

               LoadDef_ParamSecs(objIni.Sections["Parametersections"].Sections, this.mRootSection.Sections, null, bolInclude);
               // Root-level entries under Parametersections are plain key=value lines, so only
               // their names are registered here.
               LoadDef_Params_Values(objIni.Sections["Parametersections"].Parameters, this.mRootSection.Parameters);

               //Users
               if (objIni.Sections.Exists("Users"))
               {
                    LoadDef_Users(objIni.Sections["Users"].Sections, this.mUsers, this.mConfiguration.Users);
               }
          }

          /// <summary>
          /// Each enumeration section yields one local list, and that same object is registered in
          /// the shared list. Each item subsection supplies a Value and a DscrpID, and its name
          /// becomes the item's name.
          /// </summary>
          private void LoadDef_Enums(ewIniSections objSrcSecs, CfgEnums objLocalEnums, CfgEnums objGlobalEnums)
          {
               CfgEnumItems objDestEnum = null;
               ewIniParameters objParas = null;
               foreach (KeyValuePair<string, ewIniSection> kp in objSrcSecs)
               {
                    ewIniSection objEnumIniSec = kp.Value;
                    objDestEnum = objLocalEnums.Add(objEnumIniSec.Name);
                    objGlobalEnums.AddObj(objDestEnum);
                    foreach (KeyValuePair<string, ewIniSection> kp1 in objEnumIniSec.Sections)
                    {
                         ewIniSection objEnumValIniSec = kp1.Value;
                         objParas = objEnumValIniSec.Parameters;
                         objDestEnum.Add(objParas["Value"].Value, objEnumValIniSec.Name, objParas["DscrpID"].Value);
                    }
               }
          }

          /// <summary>
          /// Each user section is keyed by its name, which SaveDef writes from LoginName. The same
          /// user object goes into the local and the shared user lists.
          /// </summary>
          private void LoadDef_Users(ewIniSections objSrcSecs, CfgUsers objLocalUsers, CfgUsers objGlobalUsers)
          {
               CfgUser objDestUser = null;
               ewIniParameters objParas = null;
               foreach (KeyValuePair<string, ewIniSection> kp in objSrcSecs)
               {
                    ewIniSection objUserIniSec = kp.Value;
                    objDestUser = objLocalUsers.Add(objUserIniSec.Name);
                    objGlobalUsers.AddObj(objDestUser);
                    objParas = objUserIniSec.Parameters;
                    objDestUser.Name = objParas["Name"].Value;
                    objDestUser.FirstName = objParas["FirstName"].Value;
                    objDestUser.Password = objParas["PW"].Value;
                    objDestUser.UserGroups = objParas["UserGroups"].Value;
                    objDestUser.DscrpID = objParas["DscrpID"].Value;
               }
          }

          private void LoadDef_ParamSecs(ewIniSections objSrcSecs, CfgSections objDestSecs, CfgSection objCurSec, bool bolInclude)
          {
               LoadDef_ParamSecs(objSrcSecs, objDestSecs, objCurSec, bolInclude, false);
          }

          private void LoadDef_ParamSecs(ewIniSections objSrcSecs, CfgSections objDestSecs, CfgSection objCurSec)
          {
               LoadDef_ParamSecs(objSrcSecs, objDestSecs, objCurSec, false, false);
          }

          private void LoadDef_ParamSecs(ewIniSections objSrcSecs, CfgSections objDestSecs)
          {
               LoadDef_ParamSecs(objSrcSecs, objDestSecs, null, false, false);
          }

          /// <summary>
          /// The objCurSec argument is replaced at once by objDestSecs.Parent, so entries at this
          /// level attach to the section that owns objDestSecs. Each child is dispatched on its
          /// NodeType; node types not handled here, such as COMMON or VIEW, are skipped.
          /// </summary>
          private void LoadDef_ParamSecs(ewIniSections objSrcSecs, CfgSections objDestSecs, CfgSection objCurSec, bool bolInclude, bool bolIsInclude)
          {
               CfgParameter objCfgParamItem = null;
               string strInclude = "";
               ewIniFile objIniFile = null;

               objCurSec = objDestSecs.Parent;
               foreach (KeyValuePair<string, ewIniSection> kp in objSrcSecs)
               {
                    ewIniSection objSrcSec = kp.Value;

                    if (GetNodeType(objSrcSec) == CfgDecl.enmNodeType.NT_SECTION)
                    {
                         // Only entries at the top level of an included file replace an existing
                         // section with the same name; the recursive call below passes false for
                         // bolIsInclude, so deeper levels merge normally.
                         if (bolIsInclude && objDestSecs.Exists(objSrcSec.Name))
                         {
                              objDestSecs.Remove(objSrcSec.Name);
                         }
                         objCurSec = objDestSecs.Add(objSrcSec.Name, GetDisplayName(objSrcSec), this.mConfiguration);

                         // ExpandView is only ever switched on from the file. A section already
                         // marked expanded keeps that, even if a later entry says "0".
                         if (objSrcSec.Parameters.Exists("ExpandView") && !objCurSec.ExpandView)
                         {
                              objCurSec.ExpandView = CfgUtils.ToBool(objSrcSec.Parameters["ExpandView"].Value);
                         }
                         if (objSrcSec.Parameters.Exists("Version"))
                         {
                              objCurSec.Version = objSrcSec.Parameters["Version"].Value;
                         }

                         LoadDef_ParamSecs(objSrcSec.Sections, objCurSec.Sections, objCurSec, bolInclude);
                         // Steps back to the enclosing section so that later siblings, such as
                         // parameters or Enable/Visible entries, attach to it again.
                         objCurSec = objCurSec.Parent;
                    }
                    else if (GetNodeType(objSrcSec) == CfgDecl.enmNodeType.NT_NOTDEFINED)
                    {
                         //Bedingungen!
                         switch (objSrcSec.Name)
                         {
                              case "Enable":
                                   LoadParamDef_Depends(objSrcSec.Parameters, objCurSec.DependEnable);
                                   break;
                              case "Visible":
                                   LoadParamDef_Depends(objSrcSec.Parameters, objCurSec.DependVisible);
                                   break;
                         }
                    }
                    else if (GetNodeType(objSrcSec) == CfgDecl.enmNodeType.NT_PARAM)
                    {
                         // The parameter is added to the current enclosing section and then filled
                         // from its own ini section.
                         objCfgParamItem = objCurSec.Parameters.Add(objSrcSec.Name, this);
                         LoadDef_ParamValues(objSrcSec, objCfgParamItem, objCurSec);
                    }
                    else if (GetNodeType(objSrcSec) == CfgDecl.enmNodeType.NT_INCLUDE)
                    {
                         // Includes are followed only when loading with bolInclude. The path is
                         // tried first relative to the definition file's folder, then as given,
                         // and FileNotFound is raised when neither exists.
                         if (bolInclude != false)
                         {
                              strInclude = objSrcSec.Parameters["Include"].Value;
                              objIniFile = new ewIniFile();
                              //->Relativ zum Ordner wo die Def-Datei liegt
                              if ((Strings.Len(FileSystem.Dir(ewFile.GetPath(this.FileDefFullPath) + "\\" + strInclude, FileAttribute.Normal)) != 0))
                              {
                                   objIniFile.Load(ewFile.GetPath(this.FileDefFullPath) + "\\" + strInclude);
                              }
                              //->Absoluter Pfad eingegeben
                              else if ((Strings.Len(FileSystem.Dir(strInclude, FileAttribute.Normal)) != 0))
                              {
                                   objIniFile.Load(strInclude);
                              }
                              //->Nicht gefunen
                              else
                              {
                                   throw new WelreliaException(ConfigurationError.FileNotFound, null, strInclude);
                              }
                              // The included file's Parametersections are merged into the section
                              // that contains the include entry, with replacement of same-named
                              // sections at that top level.
                              LoadDef_ParamSecs(objIniFile.Sections["Parametersections"].Sections, objCurSec.Sections, objCurSec, bolInclude, true);
                         }
                    }
               }
          }

          private void LoadDef_Params_Values(ewIniParameters objIniParams, CfgParameters objCfgParams)
          {
               ewIniParameter objIniPara = null;
               foreach (KeyValuePair<string, ewIniParameter> kp in objIniParams)
               {
                    objIniPara = kp.Value;
                    objCfgParams.Add(objIniPara.Name, this);
                    //Wert wird aus der Val-Datei geholt
               }
          }

          /// <summary>
          /// Fills one parameter from its definition section, in an order that matters. DataType
          /// comes first, and the enumeration is attached before the control type is overridden.
          /// The value is taken from the default before the checks run, so CheckDefaultValue and
          /// CheckEnumValues see the final state.
          /// </summary>
          private void LoadDef_ParamValues(ewIniSection objSrcParamSec, CfgParameter objCfgParamItem, CfgSection objCfgSec)
          {
               ewIniParameters objParas = null;
               objParas = objSrcParamSec.Parameters;

               // An unknown DataType text yields the enum's default value, because
               // GetParamDataType has no default case.
               objCfgParamItem.DataType = GetParamDataType(objParas["DataType"].Value);
               objCfgParamItem.DscrID = objParas["DscrpID"].Value;
               objCfgParamItem.CtrlType = GetParamCtrlType(objParas["Ctrl"].Value);
               objCfgParamItem.DisplayRights = objParas["DisplayRights"].Value;
               objCfgParamItem.AccessRights = objParas["AccessRights"].Value;
               // The file stores "Optional", so Required is its inverse; a missing or false
               // Optional makes the parameter required.
               objCfgParamItem.Required = (!(CfgUtils.ToBool(objParas["Optional"].Value)));

               if (objParas.Exists("ReStart"))
               {
                    objCfgParamItem.ReStart = (CfgDecl.enmCfgRestart)objParas["ReStart"].ValueAsInt;
               }
               // The display name is replaced only by a non-empty Name; otherwise the name set
               // when the parameter was added stays.
               if (objParas.Exists("Name") && Strings.Len(objParas["Name"].Value) > 0)  //If a name is given - import it
               {
                    objCfgParamItem.Name = objParas["Name"].Value;
               }
               if (objParas.Exists("DefaultValue"))
               {
                    objCfgParamItem.DefaultValue = objParas["DefaultValue"].Value;
               }
               if (objParas.Exists("Min"))
               {
                    objCfgParamItem.Min = objParas["Min"].Value;
               }
               if (objParas.Exists("Max"))
               {
                    objCfgParamItem.Max = objParas["Max"].Value;
               }
               if (objParas.Exists("HelpID"))
               {
                    objCfgParamItem.HelpID = objParas["HelpID"].Value;
               }
               // The enumeration name is kept even when no such enumeration is loaded; only the
               // object reference is left unset then.
               if (objParas.Exists("Enum"))
               {
                    objCfgParamItem.EnumerationName = objParas["Enum"].Value;
                    if (Enumerations.Exists(objCfgParamItem.EnumerationName))
                    {
                         objCfgParamItem.Enumeration = Enumerations[objCfgParamItem.EnumerationName];
                    }
               }

               if (objParas.Exists("StepWidth"))
               {
                    // StepWidth rules: empty gives 1, and a whole number such as "5" is converted.
                    // Text containing "," or ".", such as "0.5", and non-numeric text leave
                    // StepWidth unchanged.
                    if (Strings.Len(Convert.ToString(objParas["StepWidth"].Value)) == 0)
                    {
                         objCfgParamItem.StepWidth = Convert.ToInt32(1);
                    }
                    else if (!(Strings.InStr(objParas["StepWidth"].Value, ",", CompareMethod.Binary) > 0 | Strings.InStr(objParas["StepWidth"].Value, ".", CompareMethod.Binary) > 0 | Information.IsNumeric(objParas["StepWidth"].Value) == false))
                    {
                         objCfgParamItem.StepWidth = Convert.ToInt32(objParas["StepWidth"].Value);
                    }
               }

               // Versionierung
               if (objParas.Exists("Version"))
               {
                    objCfgParamItem.Version = objParas["Version"].Value;
               }
               // Bool-Parameter bekommt immer eine SelItemsList mit Werten 0 und 1
               if (objCfgParamItem.DataType == CfgDecl.enmParamDataType.PDT_BOOL)
               {
                    objCfgParamItem.Enumeration = Enumerations["BOOL"];
               }

               // Any parameter with an enumeration is shown as a combo box, overriding the Ctrl
               // value read above.
               if (objCfgParamItem.Enumeration != null)
               {
                    objCfgParamItem.CtrlType = CfgDecl.enmCtrlType.CTRL_COMBO;
               }

               //->Depends Enable
               foreach (KeyValuePair<string, ewIniSection> kp in objSrcParamSec.Sections)
               {
                    ewIniSection objSrcSec = kp.Value;
                    switch (objSrcSec.Name)
                    {
                         case "Enable":
                              LoadParamDef_Depends(objSrcSec.Parameters, objCfgParamItem.DependEnable);
                              break;
                         //<-

                         //->Depends Visible
                         case "Visible":
                              LoadParamDef_Depends(objSrcSec.Parameters, objCfgParamItem.DependVisible);
                              break;
                             //<-
                    }
               }

               // Required parameters, or all parameters when ValToDefaults is set, start with
               // their default. Other parameters get a value only from the value file.
               if (objCfgParamItem.Required || this.mValToDefaults)
               {
                    objCfgParamItem.Value = objCfgParamItem.DefaultValue;
               }

               if (this.mfMakeChecks)
               {
                    objCfgParamItem.CheckMin();
                    objCfgParamItem.CheckMax();
                    objCfgParamItem.CheckDefaultValue();
                    objCfgParamItem.CheckEnumValues();
               }
          }

          /// <summary>
          /// The Rules key sets the rule text. Every other key becomes one dependency named after
          /// the key. A value containing ":" is taken as an absolute path; any other value is
          /// combined with the owner's FullPath, which reverses what CopyCfgToIni_DefDepends
          /// writes.
          /// </summary>
          private void LoadParamDef_Depends(ewIniParameters objParams, CfgItemsDepends objDepends)
          {
               CfgItemDepends objDepend = null;
               // The dependency collection gets this file's configuration before any entries are
               // added.
               objDepends.Configuration = this.Configuration;
               foreach (KeyValuePair<string, ewIniParameter> kp in objParams)
               {
                    ewIniParameter objIniPara = kp.Value;
                    if (objIniPara.Name == CfgDecl.gcstrRules)
                    {
                         objDepends.Rules = objIniPara.Value;
                    }
                    //Absoluter Pfad
                    else if (Strings.InStr(objIniPara.Value, ":", CompareMethod.Binary) > 0)
                    {
                         objDepend = objDepends.Add(objIniPara.Value);
                         objDepend.ConditionName = objIniPara.Name;
                    }
                    //Relativer Pfad
                    else
                    {
                         objDepend = objDepends.Add(ShlWApi.ewPathCombine(objDepends.Owner.FullPath, objIniPara.Value));
                         objDepend.ConditionName = objIniPara.Name;
                    }
               }
          }

          /// <summary>
          /// Case-sensitive match against the texts GetParamCtrlTypeStr produces. Unknown text
          /// gives CTRL_NOTDEFINED, which maps back to "" and then to CTRL_NOTDEFINED again.
          /// </summary>
          private CfgDecl.enmCtrlType GetParamCtrlType(string s)
          {
               CfgDecl.enmCtrlType functionReturnValue = default(CfgDecl.enmCtrlType);
               switch (s)
               {
                    case "CTRL_TXT":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_TXT;
                         break;
                    case "CTRL_COMBO":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_COMBO;
                         break;
                    case "CTRL_SPN":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_SPN;
                         break;
                    case "CTRL_SPN_EDIT":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_SPN_EDIT;
                         break;
                    case "CTRL_BTN":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_BTN;
                         break;
                    case "CTRL_BTN_EDIT":
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_BTN_EDIT;
                         break;
                    default:
                         functionReturnValue = CfgDecl.enmCtrlType.CTRL_NOTDEFINED;
                         break;
               }
               return functionReturnValue;
          }

          /// <summary>
          /// Inverse of GetParamCtrlType. Any other value, including CTRL_NOTDEFINED, is written as
          /// an empty string.
          /// </summary>
          private string GetParamCtrlTypeStr(CfgDecl.enmCtrlType CT)
          {
               string functionReturnValue = null;
               if (CT == CfgDecl.enmCtrlType.CTRL_TXT)
               {
                    functionReturnValue = "CTRL_TXT";
               }
               else if (CT == CfgDecl.enmCtrlType.CTRL_COMBO)
               {
                    functionReturnValue = "CTRL_COMBO";
               }
               else if (CT == CfgDecl.enmCtrlType.CTRL_SPN)
               {
                    functionReturnValue = "CTRL_SPN";
               }
               else if (CT == CfgDecl.enmCtrlType.CTRL_SPN_EDIT)
               {
                    functionReturnValue = "CTRL_SPN_EDIT";
               }
               else if (CT == CfgDecl.enmCtrlType.CTRL_BTN)
               {
                    functionReturnValue = "CTRL_BTN";
               }
               else if (CT == CfgDecl.enmCtrlType.CTRL_BTN_EDIT)
               {
                    functionReturnValue = "CTRL_BTN_EDIT";
               }
               else
               {
                    functionReturnValue = "";
               }
               return functionReturnValue;
          }

          /// <summary>
          /// Matching ignores case because the input is upper-cased first, so "bool" and "Bool"
          /// both give PDT_BOOL. A null argument throws at ToUpper.
          /// </summary>
          private CfgDecl.enmParamDataType GetParamDataType(string s)
          {
               CfgDecl.enmParamDataType functionReturnValue = default(CfgDecl.enmParamDataType);
               switch (s.ToUpper())
               {
                    case "BOOL":
                         functionReturnValue = CfgDecl.enmParamDataType.PDT_BOOL;
                         break;
                    case "LNG":
                         functionReturnValue = CfgDecl.enmParamDataType.PDT_LNG;
                         break;
                    case "DBL":
                         functionReturnValue = CfgDecl.enmParamDataType.PDT_DBL;
                         break;
                    case "STR":
                         functionReturnValue = CfgDecl.enmParamDataType.PDT_STR;
                         break;
                    case "PATH":
                         functionReturnValue = CfgDecl.enmParamDataType.PDT_PATH;
                         break;
               }
               return functionReturnValue;
          }

          /// <summary>
          /// Inverse of GetParamDataType, always in upper case. Any other value gives "".
          /// </summary>
          private string GetParamDataTypeStr(CfgDecl.enmParamDataType DT)
          {
               string functionReturnValue = "";
               if (DT == CfgDecl.enmParamDataType.PDT_BOOL)
               {
                    functionReturnValue = "BOOL";
               }
               else if (DT == CfgDecl.enmParamDataType.PDT_LNG)
               {
                    functionReturnValue = "LNG";
               }
               else if (DT == CfgDecl.enmParamDataType.PDT_DBL)
               {
                    functionReturnValue = "DBL";
               }
               else if (DT == CfgDecl.enmParamDataType.PDT_STR)
               {
                    functionReturnValue = "STR";
               }
               else if (DT == CfgDecl.enmParamDataType.PDT_PATH)
               {
                    functionReturnValue = "PATH";
               }
               return functionReturnValue;
          }

          /// <summary>
          /// Looks for a parameter named exactly "NodeType". A section without it, or with an
          /// unrecognised value, is NT_NOTDEFINED.
          /// </summary>
          private CfgDecl.enmNodeType GetNodeType(ewIniSection sec)
          {
               CfgDecl.enmNodeType functionReturnValue = CfgDecl.enmNodeType.NT_NOTDEFINED;
               foreach (KeyValuePair<string, ewIniParameter> kp in sec.Parameters)
               {
                    ewIniParameter Para = kp.Value;
                    if (Para.Name == "NodeType")
                    {
                         switch (Para.Value)
                         {
                              case "SECTION":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_SECTION;
                                   break;
                              case "PARAM":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_PARAM;
                                   break;
                              case "COMMON":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_COMMON;
                                   break;
                              case "VIEW":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_VIEW;
                                   break;
                              case "VIEWSECTION":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_VIEWSECTION;
                                   break;
                              case "VIEWPARAM":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_VIEWPARAM;
                                   break;
                              case "INCLUDE":
                                   functionReturnValue = CfgDecl.enmNodeType.NT_INCLUDE;
                                   break;
                         }
                         // This break leaves the foreach loop, not the switch, so only the first
                         // NodeType entry is considered.
                         break;
                    }
               }
               return functionReturnValue;
          }

          /// <summary>
          /// Returns "" when the section has no Name parameter, so sections created from such
          /// entries get an empty display name.
          /// </summary>
          private string GetDisplayName(ewIniSection sec)
          {
               string name = "";
               if (sec.Parameters.Exists("Name"))
               {
                    name = sec.Parameters["Name"].Value;
               }
               return name;
          }

          /// <summary>
          /// Replaces the names of the BOOL items keyed "0" and "1" with the localized texts for
          /// "_No" and "_Yes". This assumes BOOL has both items, and because the enumeration is
          /// shared it is meant to run after loading.
          /// </summary>
          public void LoadEnumNamesFromDB()
          {
               //Bool
               if (Enumerations.Exists("BOOL"))
               {
                    Enumerations["BOOL"]["0"].Name = Welrelia.Core.Localization.Res.Search("_No");
               }
               if (Enumerations.Exists("BOOL"))
               {
                    Enumerations["BOOL"]["1"].Name = Welrelia.Core.Localization.Res.Search("_Yes");
               }
          }

          /// <summary>
          /// Recurses through every section in the tree, visiting each section's subsections before
          /// its parameters.
          /// </summary>
          private void LogNewInDef_Sec(CfgSections SrcSecs)
          {
               CfgSection objSec = null;
               foreach (KeyValuePair<string, CfgSection> kp in SrcSecs)
               {
                    objSec = kp.Value;
                    LogNewInDef_Sec(objSec.Sections);
                    LogNewInDef_Val(objSec.Parameters);
               }
          }

          private void LogNewInDef_Val(CfgParameters SrcParams)
          {
               CfgParameter objSrcPara = null;
               foreach (KeyValuePair<string, CfgParameter> kp in SrcParams)
               {
                    objSrcPara = kp.Value;
               }
          }
     }
}
