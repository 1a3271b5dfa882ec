/*
 * Looks up localized texts by integer or string key, with a fallback to a default language.
 * Initialize builds an OLE DB connection string for the database file, creates the Terms source
 * and takes its language list. LoadDatabase then passes two pairs of dictionaries to that source:
 * one for the requested language and one for Res.DefaultLanguage. Both indexers read from these
 * dictionaries, so Initialize must run before LoadDatabase, and LoadDatabase before any lookup is
 * useful.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using log4net;
using Welrelia.Core.Common;
using Welrelia.Core.Common.Localization;
using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Welrelia.Core.Localization
{
    public sealed class Strings
    {
        private Terms terms;
        private string currentLanguage;
        private string[] languages;
        /// <summary>
        /// Entries of the current language; consulted first by the indexers.
        /// </summary>
        private Dictionary<int, string> ids;
        private Dictionary<string, string> strings;
        /// <summary>
        /// Entries of the default language; consulted only when a key is absent from the
        /// current-language dictionaries.
        /// </summary>
        private Dictionary<int, string> defaultIds;
        private Dictionary<string, string> defaultStrings;

        public string CurrentLanguage
        {
            get { return currentLanguage; }
        }

        public string[] Languages
        {
            get { return languages; }
        }

        public Strings()
        {
            terms = null;
            currentLanguage = null;
            languages = null;
            ids = new Dictionary<int, string>();
            strings = new Dictionary<string, string>();
            defaultIds = new Dictionary<int, string>();
            defaultStrings = new Dictionary<string, string>();
        }

        public void Initialize(string databaseFile)
        {
            ILog log = LogManager.GetLogger("Application.Terms.Strings.Initialize");
            log.Debug(new Render("databaseFile", databaseFile).SetMessage("Entry - Initialize Databasefile"));
            // Any failure while building the connection or reading the languages is rethrown as a
            // WelreliaException with InitializingStringDataBase, the original kept as inner
            // exception; the finally block logs the exit in both cases.
            try
            {
                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.DataSource = databaseFile;
                builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                string connectionString = builder.ConnectionString;
                terms = new Terms();
                terms.Initialize(connectionString);
                languages = terms.Languages;
            }
            catch (Exception e)
            {
                throw new WelreliaException(CoreError.InitializingStringDataBase, e);
            }
            finally
            {
                log.Debug(new Render("databaseFile", databaseFile).SetMessage("Exit - Initialize Databasefile"));
            }
        }

        public void LoadDatabase(string language)
        {
            ILog log = LogManager.GetLogger("Application.Terms.Strings.LoadDatabase");
            log.Debug(new Render("language", language).SetMessage("Entry - LoadDatabase language"));
            // Thrown before the try block, so this InvalidOperationException reaches the caller
            // unwrapped, unlike the errors below.
            if (terms == null)
            {
                throw new InvalidOperationException(WelreliaException.RetrieveErrorText(LocalizationError.TermsNotSetToAnInstanceOfAnObject));
            }
            try
            {
                string lang = terms.GetEntries(language, ids, strings);
                // An ordinal string comparison: if the language returned differs from the
                // requested one, the exception is caught below and wrapped with
                // LoadStringDataBase, and currentLanguage keeps its previous value.
                if (lang != language)
                {
                    throw new Exception(WelreliaException.RetrieveErrorText(LocalizationError.DesiredLanguageNotFound, language));
                }
                currentLanguage = lang;
                // Runs only after the requested language is accepted.
                terms.GetEntries(Res.DefaultLanguage, defaultIds, defaultStrings);
            }
            catch (Exception e)
            {
                throw new WelreliaException(CoreError.LoadStringDataBase, e);
            }
            finally
            {
                log.Debug(new Render("language", language).SetMessage("Exit - LoadDatabase language"));
            }
        }

        public string this[int key, params object[] args]
        {
            get
            {
                if (this.ids.ContainsKey(key))
                {
                    // Without arguments the stored text is returned as is, so placeholders such as
                    // {0} stay literal; with arguments, a stored "File {0} missing" and args
                    // ["a.txt"] give "File a.txt missing".
                    if ((args != null) && (args.Length > 0))
                    {
                        return string.Format(this.ids[key], args);
                    }
                    else
                    {
                        return this.ids[key];
                    }
                }
                else if (defaultIds.ContainsKey(key))
                {
                    if ((args != null) && (args.Length > 0))
                    {
                        return string.Format(this.defaultIds[key], args);
                    }
                    else
                    {
                        return this.defaultIds[key];
                    }
                }
                else
                {
                    // A key found in neither dictionary yields null, not an exception.
                    return null;
                }
            }
        }

        /// <summary>
        /// Same lookup order and formatting as the integer indexer, over the string-keyed
        /// dictionaries.
        /// </summary>
        public string this[string key, params object[] args]
        {
            get
            {
                if (this.strings.ContainsKey(key))
                {
                    if ((args != null) && (args.Length > 0))
                    {
                        return string.Format(this.strings[key], args);
                    }
                    else
                    {
                        return this.strings[key];
                    }
                }
                else if (defaultStrings.ContainsKey(key))
                {
                    if ((args != null) && (args.Length > 0))
                    {
                        return string.Format(this.defaultStrings[key], args);
                    }
                    else
                    {
                        return this.defaultStrings[key];
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        public Dictionary<string, string> StringsDictionary
        {
            get
            {
                // Returns the same dictionary instance the indexer reads, so changes made through
                // it affect later lookups.
                return strings;
            }
        }
    }
}
