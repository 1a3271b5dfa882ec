/*
 * Builds a list of files for one ini section. Read sorts the section's parameters by name into
 * search paths, search patterns, include filters, exclude filters and cut base paths. GetFileList
 * then clears earlier results and runs Get_Files, Evaluate_Includes, Evaluate_Excludes and
 * Evaluate_Success in that order. Files are gathered into one FileEntry per path, the filter
 * passes count matches on those entries, and the last pass splits them into success and failure
 * lists. Problems with directories, patterns or regexes are added to Errors as text and the run
 * goes on instead of throwing. Read must run before GetFileList, because only Read fills the
 * parameter lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Welrelia.Core.Common
{
	internal class ewIniFilelistSection
	{
		private ewIniSection mIniSection;
		private bool mRecursive;
		private List<ewIniParameter> mSearchPaths = new List<ewIniParameter>();
		private List<ewIniParameter> mCutBasePaths = new List<ewIniParameter>();
		private List<ewIniParameter> mSearchPatterns = new List<ewIniParameter>();
		private List<ewIniParameter> mIncludeFilter = new List<ewIniParameter>();
		private List<ewIniParameter> mExcludeFilter = new List<ewIniParameter>();
		/// <summary>
		/// Keyed by the path string that Directory.GetFiles returns, using the default
		/// case-sensitive comparer, so a file found through several paths or patterns gets a single
		/// entry.
		/// </summary>
		private Dictionary<string, FileEntry> mFiles = new Dictionary<string, FileEntry>();
		private List<string> mErrors = new List<string>();
		private List<string> mSuccessFiles = new List<string>();
		private List<string> mFailureFiles = new List<string>();

		internal ewIniFilelistSection(ewIniSection iniSection)
		{
			mIniSection = iniSection;
		}

		internal void Read()
		{
			// StringToBool reads any text it does not recognise as false, so only the listed true
			// words make the search go into subdirectories.
			string recursiveValue = mIniSection.Parameters["Recursive"].GetValueIfSetOtherwiseUseDefault("0");
			mRecursive = StringToBool(recursiveValue);

			// Matches a known name followed by optional digits and trailing blanks at the end of
			// the parameter name, ignoring case. It is not anchored at the start, so both
			// "SearchPath2" and "xSearchPath" give Name "SearchPath". Parameters that match none
			// of the names are ignored.
			Regex nameRegex = new Regex("(?<Name>(SearchPath|SearchPattern|IncludeFilter|ExcludeFilter|CutBasePath))(?<Number>\\d*)\\s*$", RegexOptions.IgnoreCase);
			foreach (KeyValuePair<string, ewIniParameter> pair in mIniSection.Parameters)
			{
				ewIniParameter parameter = pair.Value;
				Match match = nameRegex.Match(parameter.Name);
				if (!match.Success)
					continue;

				string name = match.Groups["Name"].Value;
				if (string.Compare(name, "SearchPath", true) == 0)
					mSearchPaths.Add(parameter);
				else if (string.Compare(name, "CutBasePath", true) == 0)
					mCutBasePaths.Add(parameter);
				else if (string.Compare(name, "SearchPattern", true) == 0)
					mSearchPatterns.Add(parameter);
				else if (string.Compare(name, "IncludeFilter", true) == 0)
					mIncludeFilter.Add(parameter);
				else if (string.Compare(name, "ExcludeFilter", true) == 0)
					mExcludeFilter.Add(parameter);
			}
		}

		/// <summary>
		/// Crosses every search path with every search pattern. A path that does not exist, or
		/// cannot be checked, is logged once and skipped. An empty pattern is logged again for each
		/// existing path.
		/// </summary>
		internal void Get_Files()
		{
			foreach (ewIniParameter pathParameter in mSearchPaths)
			{
				string path = pathParameter.Value;
				try
				{
					if (!Directory.Exists(path))
					{
						mErrors.Add(string.Format("Directory {0} does not exists evaluating Parameter {1}={2} in Section {3}", path, pathParameter.Name, pathParameter.Value, pathParameter.Parent.Name));
						continue;
					}
				}
				catch (Exception ex)
				{
					mErrors.Add(string.Format("Error {0} evaluating Parameter {1}={2} in Section {3}", ex.Message, pathParameter.Name, pathParameter.Value, pathParameter.Parent.Name));
					continue;
				}

				foreach (ewIniParameter patternParameter in mSearchPatterns)
				{
					string pattern = patternParameter.Value;
					if (pattern.Trim() == string.Empty)
					{
						mErrors.Add(string.Format("Empty searchpattern entry evaluating Parameter {0}={1} in Section {2}", patternParameter.Name, patternParameter.Value, patternParameter.Parent.Name));
						continue;
					}

					try
					{
						// The Recursive setting picked up by Read decides whether
						// Directory.GetFiles also descends into subdirectories.
						SearchOption option = mRecursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
						foreach (string file in Directory.GetFiles(path, pattern, option))
						{
							FileEntry entry;
							if (!mFiles.TryGetValue(file, out entry))
							{
								entry = new FileEntry(file);
								mFiles.Add(file, entry);
							}
							// Records which path parameter and which pattern parameter found the
							// file, each only once, so a file hit by two patterns lists both.
							if (!entry.SuccessRules.Contains(pathParameter))
								entry.SuccessRules.Add(pathParameter);
							if (!entry.SuccessRules.Contains(patternParameter))
								entry.SuccessRules.Add(patternParameter);
						}
					}
					catch (Exception ex)
					{
						// An invalid pattern or an access failure from GetFiles ends only this
						// pairing of path and pattern; the other pairings still run.
						mErrors.Add(string.Format("Error {0} evaluating Parameter {1}={2} in Section {3}", ex.Message, patternParameter.Name, patternParameter.Value, patternParameter.Parent.Name));
					}
				}
			}
		}

		/// <summary>
		/// Each non-empty include filter is compiled as a case-insensitive regex and searched for
		/// anywhere in the full path. Includes counts how many filters matched. With no include
		/// filters the method returns at once, and Evaluate_Success then lets every file pass the
		/// include test.
		/// </summary>
		internal void Evaluate_Includes()
		{
			if (mIncludeFilter.Count == 0)
				return;

			foreach (ewIniParameter filterParameter in mIncludeFilter)
			{
				string filter = filterParameter.Value;
				if (filter.Trim() == string.Empty)
				{
					mErrors.Add(string.Format("Empty IncludeFilter evaluating Parameter {0}={1} in Section {2}", filterParameter.Name, filterParameter.Value, filterParameter.Parent.Name));
					continue;
				}

				Regex regex;
				try
				{
					regex = new Regex(filter, RegexOptions.IgnoreCase);
				}
				catch (ArgumentException ex)
				{
					// An invalid regex is logged and skipped, but it still counts toward
					// mIncludeFilter.Count. So if every include filter is empty or invalid, no
					// file can pass.
					mErrors.Add(string.Format("Error {0} evaluating Parameter {1}={2} in Section {3}", ex.Message, filterParameter.Name, filterParameter.Value, filterParameter.Parent.Name));
					continue;
				}
				foreach (KeyValuePair<string, FileEntry> pair in mFiles)
				{
					FileEntry entry = pair.Value;
					if (regex.Match(entry.Filename).Success)
					{
						entry.Includes += 1;
						if (!entry.SuccessRules.Contains(filterParameter))
							entry.SuccessRules.Add(filterParameter);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same scheme as Evaluate_Includes, but matches add to Excludes and FailureRules,
		/// and a single match is enough to fail a file.
		/// </summary>
		internal void Evaluate_Excludes()
		{
			if (mExcludeFilter.Count == 0)
				return;

			foreach (ewIniParameter filterParameter in mExcludeFilter)
			{
				string filter = filterParameter.Value;
				if (filter.Trim() == string.Empty)
				{
					mErrors.Add(string.Format("Empty ExcludeFilter evaluating Parameter {0}={1} in Section {2}", filterParameter.Name, filterParameter.Value, filterParameter.Parent.Name));
					continue;
				}

				Regex regex;
				try
				{
					regex = new Regex(filter, RegexOptions.IgnoreCase);
				}
				catch (ArgumentException ex)
				{
					mErrors.Add(string.Format("Error {0} evaluating Parameter {1}={2} in Section {3}", ex.Message, filterParameter.Name, filterParameter.Value, filterParameter.Parent.Name));
					continue;
				}
				foreach (KeyValuePair<string, FileEntry> pair in mFiles)
				{
					FileEntry entry = pair.Value;
					if (regex.Match(entry.Filename).Success)
					{
						entry.Excludes += 1;
						if (!entry.FailureRules.Contains(filterParameter))
							entry.FailureRules.Add(filterParameter);
					}
				}
			}
		}

		/// <summary>
		/// A file passes when it matched at least one include filter, or none are configured, and
		/// no exclude filter. Example: with two include filters, a file with Includes 1 and
		/// Excludes 0 passes, a file with Includes 0 fails, and a file with Includes 2 and Excludes
		/// 1 also fails. Both lists are cleared first so a rerun does not add duplicates.
		/// </summary>
		internal void Evaluate_Success()
		{
			mSuccessFiles.Clear();
			mFailureFiles.Clear();
			foreach (KeyValuePair<string, FileEntry> pair in mFiles)
			{
				FileEntry entry = pair.Value;
				entry.Success = true;
				if (mIncludeFilter.Count > 0 && entry.Includes == 0)
					entry.Success = false;
				if (entry.Excludes > 0)
					entry.Success = false;

				if (entry.Success)
					mSuccessFiles.Add(entry.Filename);
				else
					mFailureFiles.Add(entry.Filename);
			}
		}

		/// <summary>
		/// Returns the live list, which the next GetFileList clears and refills.
		/// </summary>
		internal List<string> SuccessFiles { get { return mSuccessFiles; } }

		internal List<string> FailureFiles { get { return mFailureFiles; } }

		internal List<string> Errors { get { return mErrors; } }

		internal void GetFileList()
		{
			// Only files and errors are reset here. Evaluate_Success clears its own lists, and the
			// parameter lists filled by Read are kept.
			mFiles.Clear();
			mErrors.Clear();
			Get_Files();
			Evaluate_Includes();
			Evaluate_Excludes();
			Evaluate_Success();
		}

		/// <summary>
		/// Lowercases and trims the text, then accepts English and German words and single letters.
		/// Anything else, including an empty string, gives false.
		/// </summary>
		private bool StringToBool(string value)
		{
			value = value.ToLower().Trim();
			switch (value)
			{
				case "false":
				case "f":
				case "0":
				case "n":
				case "nein":
				case "no":
					return false;
				case "true":
				case "t":
				case "1":
				case "j":
				case "y":
				case "ja":
				case "yes":
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Per-file state built by Get_Files and updated by the filter passes. Success starts as
		/// true but is always overwritten by Evaluate_Success.
		/// </summary>
		private class FileEntry
		{
			private string mFilename;
			private string mCutFilename;
			private int mIncludes;
			private int mExcludes;
			private bool mSuccess = true;
			private List<ewIniParameter> mSuccessRules = new List<ewIniParameter>();
			private List<ewIniParameter> mFailureRules = new List<ewIniParameter>();

			internal FileEntry(string Filename)
			{
				mFilename = Filename;
			}

			internal string Filename { get { return mFilename; } }

			internal int Includes { get { return mIncludes; } set { mIncludes = value; } }

			internal int Excludes { get { return mExcludes; } set { mExcludes = value; } }

			internal bool Success { get { return mSuccess; } set { mSuccess = value; } }

			internal List<ewIniParameter> SuccessRules { get { return mSuccessRules; } }

			internal List<ewIniParameter> FailureRules { get { return mFailureRules; } }

			internal string CutFilename { get { return mCutFilename; } set { mCutFilename = value; } }
		}
	}
}
