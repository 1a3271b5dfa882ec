/*
 * Loads localized strings from an OLE DB table named Terms, where each column other than ID and
 * Name holds one language. Initialize creates the connection and reads the language list from the
 * schema; it must run first, or GetEntries fails with an InvalidOperationException wrapped as a
 * WelreliaException. GetEntries then picks a language, reads every row and fills two dictionaries
 * owned by the caller, one keyed by numeric ID and one by Name, after converting the text's |
 * escape codes. The connection is opened for each read and closed again in finally blocks, and
 * failures surface as a WelreliaException carrying a CoreError code.
 */
using Welrelia.Core.Common;

using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Text;

using log4net;

namespace Welrelia.Core.Localization
{
    internal sealed class Terms
    {
        internal static readonly ILog ilogException = LogManager.GetLogger("Logger.Exception");

        private const string TableName = "Terms";
        private const string IDFieldName = "ID";
        private const string NameFieldName = "Name";

        private OleDbConnection connection;
        private string currentLanguage;
        private List<string> languages;


        #region Properties

        public string CurrentLanguage
        {
            get { return this.currentLanguage; }
        }

        public string[] Languages
        {
            get
            {
                // Returns a copy, so callers cannot change the list. The value is null until
                // Initialize has read the schema.
                if (this.languages != null)
                {
                    return this.languages.ToArray();
                }

                return null;
            }
        }

        #endregion


        #region Methods

        public Terms()
        {
            this.connection = null;
            this.currentLanguage = null;
            this.languages = null;
        }

        public void Initialize(string connectionString)
        {
            // A failure in ReadLanguages arrives here already wrapped, and is wrapped again with
            // the TermsInitialize code.
            try
            {
                this.connection = new OleDbConnection(connectionString);
                this.ReadLanguages();
            }
            catch (Exception ex)
            {
                string scope = "Terms.Initialize";
                throw new WelreliaException(CoreError.TermsInitialize, ex, scope);
            }
        } // Initialize

        private void ReadLanguages()
        {
            // The list is reused on repeated calls, so languages never pile up across
            // initializations.
            if (this.languages == null)
            {
                this.languages = new List<string>();
            }
            else
            {
                this.languages.Clear();
            }

            try
            {
                if (this.connection == null)
                {
                    throw new InvalidOperationException();
                }

                this.connection.Open();

                DataTable tables = this.connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                // Exactly one schema row named Terms is required. Zero or several rows throw, and
                // the error is reported as CoreError.TermsReadLanguages.
                DataRow[] rows = tables.Select("TABLE_NAME = '" + TableName + "'");
                if (rows.Length != 1)
                {
                    throw new Exception();
                }

                DataTable columns = this.connection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, null);

                rows = columns.Select("TABLE_NAME = '" + TableName + "'");
                // Every other column of Terms becomes a language, so columns ID, Name, EN and DE
                // give the list EN, DE in schema-row order.
                foreach (DataRow r in rows)
                {
                    if ((string)r["COLUMN_NAME"] != IDFieldName && (string)r["COLUMN_NAME"] != NameFieldName)
                    {
                        this.languages.Add((string)r["COLUMN_NAME"]);
                    }
                }
            }
            catch (Exception ex)
            {
                string scope = "Terms.ReadLanguages";
                throw new WelreliaException(CoreError.TermsReadLanguages, ex, scope);
            }
            finally
            {
                // The connection is closed even after a failure, so each read leaves it closed for
                // the next one.
                if (this.connection != null && this.connection.State != ConnectionState.Closed)
                {
                    this.connection.Close();
                }

            }
        } // ReadLanguages

        public string GetEntries(string desiredLanguage, Dictionary<int, string> ids, Dictionary<string, string> strings)
        {
            OleDbCommand command = null;
            OleDbDataReader reader = null;

            try
            {
                if (ids == null || strings == null)
                {
                    throw new ArgumentNullException();
                }

                if (this.connection == null)
                {
                    throw new InvalidOperationException();
                }

                // check if desired language exists
                this.currentLanguage = Res.DefaultLanguage;
                // Starts from Res.DefaultLanguage and switches only when desiredLanguage exactly
                // matches (case-sensitive) one of the columns read by ReadLanguages. The language
                // actually used is what the method returns.
                if (this.languages != null && this.languages.Contains(desiredLanguage))
                {
                    this.currentLanguage = desiredLanguage;
                }

                // open database connection
                this.connection.Open();

                // prepare command
                StringBuilder sb = new StringBuilder();
                // The selected column is either the default language or a name taken from the
                // schema, giving for example "select DE, ID, Name from Terms".
                sb.Append("select ");
                sb.Append(this.currentLanguage);
                sb.Append(", ");
                sb.Append(IDFieldName);
                sb.Append(", ");
                sb.Append(NameFieldName);
                sb.Append(" from ");
                sb.Append(TableName);

                string c = sb.ToString();
                command = new OleDbCommand(c, this.connection);

                // execute query
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A row with no text in the language column is skipped entirely, so the
                    // dictionaries keep any earlier value for its keys.
                    if (!reader.IsDBNull(0))
                    {
                        string s = (string)reader[0];
                        s = PrepareFormatting(s);

                        if (!reader.IsDBNull(1))
                        {
                            // The ID column is read as a double and truncated, so 12.0 becomes key
                            // 12. A later row with the same key overwrites the earlier text.
                            double d = (double)reader[1];
                            int i = (int)d;

                            if (!ids.ContainsKey(i))
                            {
                                ids.Add(i, s);
                            }
                            else
                            {
                                ids[i] = s;
                            }
                        }

                        if (!reader.IsDBNull(2))
                        {
                            // The same text is also stored under the row's Name, with the same
                            // overwrite rule for repeated names.
                            string n = (string)reader[2];

                            if (!strings.ContainsKey(n))
                            {
                                strings.Add(n, s);
                            }
                            else
                            {
                                strings[n] = s;
                            }
                        }
                    }
                }

                return this.currentLanguage;
            }
            catch (Exception ex)
            {
                string scope = "Terms.GetEntries";
                throw new WelreliaException(CoreError.GetTermsEntries, ex, scope);
            }
            finally
            {
                // Reader and connection are closed on both success and failure, the reader first
                // since it uses the connection.
                if (reader != null && !reader.IsClosed)
                {
                    reader.Close();
                }

                if (this.connection != null && this.connection.State != ConnectionState.Closed)
                {
                    this.connection.Close();
                }
            }
        } // GetEntries

        /// <summary>
        /// Converts the table's escape codes: |n, |t and |r become newline, tab and carriage
        /// return, and |a becomes a double quote. A | followed by digits becomes the next numbered
        /// placeholder whatever the digits are, so "From |3 to |1" becomes "From {0} to {1}". Any
        /// other |, including one at the very end, is copied unchanged.
        /// </summary>
        private string PrepareFormatting(string val)
        {
            try
            {
                // The extra capacity leaves room for a little growth from placeholders like {0}.
                StringBuilder sb = new StringBuilder(val.Length + 5);
                int vi = 0;
                int ni = 0;

                for (; ni < val.Length; ni++)
                {
                    if (val[ni] == '|' && ni + 1 < val.Length)
                    {
                        int i = ni + 1;

                        if (val[i] == 'n')
                        {
                            ni++;
                            sb.Append("\n");
                        }
                        else if (val[i] == 'a')
                        {
                            ni++;
                            sb.Append("\"");
                        }
                        else if (val[i] == 't')
                        {
                            ni++;
                            sb.Append("\t");
                        }
                        else if (val[i] == 'r')
                        {
                            ni++;
                            sb.Append("\r");
                        }
                        else if (Char.IsDigit(val[i]))
                        {
                            // The scan stops at the first non-digit or at the end of the string.
                            // For "x|12", i moves from 2 to 4, ni becomes 3 and the loop ends with
                            // the output "x{0}".
                            while (Char.IsDigit(val[i]))
                            {
                                i++;
                                if (i > val.Length - 1)
                                {
                                    break;
                                }
                            }

                            sb.Append('{');
                            sb.Append(vi);
                            sb.Append('}');

                            vi++;
                            ni = i - 1;
                        }
                        else
                        {
                            // if | character is followed by anything else, we treat it as normal
                            // text -- | is only valid used to introduce special formatting patterns
                            sb.Append(val[ni]);
                        }
                    }
                    else
                    {
                        sb.Append(val[ni]);
                    }
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // On any exception the error is logged at Info level and the text is returned
                // unconverted.
                if (ilogException.IsInfoEnabled)
                {
                    ilogException.Info("Application.Terms.PrepareFormatting", ex);
                }
            }


            return val;
        }

        #endregion
    }
}
