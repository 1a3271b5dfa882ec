/*
 * Creates log4net appenders configured in code and expands {name} placeholders in file names from
 * a shared substitution table. Callers fill VariableSubstitution first and then create file or
 * rolling file appenders, whose paths are expanded at creation time; later changes to the table do
 * not affect appenders already made. The returned appenders are not activated here, so log4net
 * applies their settings only after ActivateOptions is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Core;
using System.Drawing;

namespace Welrelia.Core.Common.Logging
{
    /// <summary>
    /// This class provides the means for the creation of logging appenders
    /// </summary>
    public static class WelreliaAppenderManager
    {
        /// <summary>
        /// Returns a collection with all variable substitutions.
        /// </summary>
        public static Dictionary<string, string> VariableSubstitution
        {
            // Returns the live table, not a copy, so entries added through it are used by every
            // later SubstituteVariables call.
            get { return mVariableSubstitution; }
        }

        internal static string SubstituteVariables(string text)
        {
            foreach (var variable in mVariableSubstitution)
            {
                // The doubled braces are escapes, so the key "LogDir" gives the placeholder
                // "{LogDir}".
                var variablName = String.Format("{{{0}}}", variable.Key);
                int varPos;//position of variable name
                // The search ignores case and repeats until no occurrence is left, so
                // "{logdir}\app.log" with LogDir mapped to "C:\Logs" becomes "C:\Logs\app.log",
                // and every further occurrence is replaced as well.
                while ((varPos = text.IndexOf(variablName, StringComparison.CurrentCultureIgnoreCase)) >= 0)
                {
                    text = text.Substring(0, varPos) + variable.Value + text.Substring(varPos + variablName.Length);
                }
            }
            return text;
        }

        public static TelnetAppender CreateTelnetAppender(string name, int port)
        {
            return new TelnetAppender() { Name = name, Port = port };
        }

        public static FileAppender CreateFileAppender(string name, string filename)
        {
            return CreateFileAppender(name, filename, true, true);
        }

        /// <summary>
        /// Threshold All lets every level through; the file name is expanded once, here.
        /// </summary>
        public static FileAppender CreateFileAppender(string name, string filename, bool appendToFile, bool immediateFlush)
        {
            var fileAppender = new FileAppender();
            fileAppender.Name = name;
            fileAppender.AppendToFile = appendToFile;
            fileAppender.File = SubstituteVariables(filename);
            fileAppender.ImmediateFlush = immediateFlush;
            fileAppender.Threshold = log4net.Core.Level.All;
            return fileAppender;
        }

        public static RollingFileAppender CreateRollingFileAppender(string name, string filename)
        {
            // Defaults: append, count direction 1, date pattern yyyyMMdd, immediate flush, 1GB per
            // file, 20 backups, composite rolling by size and date, and a static file name.
            return CreateRollingFileAppender(name, filename, true, 1, "yyyyMMdd", true, "1GB", 20, RollingFileAppender.RollingMode.Composite, true);
        }

        public static RollingFileAppender CreateRollingFileAppender(string name, string fileName, bool appendToFile, int countDirection, string datePattern, bool immediateFlush, string maxFileSize, int maxSizeRollBackups, RollingFileAppender.RollingMode rollingStyle, bool staticLogFilename)
        {
            var fileAppender = new RollingFileAppender();
            fileAppender.Name = name;
            fileAppender.AppendToFile = appendToFile;
            fileAppender.CountDirection = countDirection;
            fileAppender.DatePattern = datePattern;
            // Output uses ASCII, so characters outside that range are replaced on write.
            fileAppender.Encoding = Encoding.ASCII;
            fileAppender.File = SubstituteVariables(fileName);
            fileAppender.ImmediateFlush = immediateFlush;
            fileAppender.MaximumFileSize = maxFileSize;
            fileAppender.MaxSizeRollBackups = maxSizeRollBackups;
            fileAppender.RollingStyle = rollingStyle;
            fileAppender.StaticLogFileName = staticLogFilename;
            return fileAppender;
        }

        public static MessageExplorerAppender CreateMessageExplorerAppender(string uniqueSourceID, Color foreColor, Color backColor)
        {
            return new MessageExplorerAppender(uniqueSourceID, foreColor, backColor);
        }

        private static Dictionary<string, string> mVariableSubstitution = new Dictionary<string, string>();
    }
}
