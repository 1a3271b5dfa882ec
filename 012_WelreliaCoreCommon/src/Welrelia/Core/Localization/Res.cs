using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using DRAVOLIO.XTrace.Rendering;
using log4net;

namespace Welrelia.Core.Localization
{
	/// <summary>
	/// A class for handling localization.
	/// </summary>
	public class Res
    {
        /// <summary>
        /// All the keys with missing values.
        /// Usage: To avoid multiple log messages of the same key
        /// </summary>
        private static List<string> loggedMissingKeys = new List<string>();

        /// <summary>
        /// Protocol the key, that has been noticed as missing.
        /// </summary>
        /// <param name="key">The key.</param>
        private static void LogMissingKey(string key)
        {
            if (loggedMissingKeys.Contains(key))
            {
                return;
            }

            LogError(typeof(Res), "Terms key has not been found in any databases: '" + key + "'");
            loggedMissingKeys.Add(key);
        }

        /// <summary>
        /// ILog instance for errors and logging debug data
        /// </summary>
        private static readonly ILog ilog = LogManager.GetLogger("Logger.Common");

        /// <summary>
        /// Log the given message in a trace context
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="message">Message.</param>
        protected static void Log(object sender, string message)
        {
            if (ilog.Logger.IsEnabledFor(log4net.Core.Level.Trace))
            {
                log4net.Repository.Hierarchy.Logger logger = (log4net.Repository.Hierarchy.Logger)ilog.Logger;
                
                logger.Log(log4net.Core.Level.Trace,
                    new Render("sender", sender).SetMessage(message),
                    (Exception)null);
            }
        }

        /// <summary>
        /// Log the given message in an error context
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="message">Message.</param>
        protected static void LogError(object sender, string message)
        {
            ilog.Warn(new Render(
                new Render("sender", sender),
                new Render("StackTrace", new System.Diagnostics.StackTrace(true)))
                .SetMessage(message));
        }
        
        /// <summary>
        /// Locks the instance.
        /// </summary>
        private static object lockObj = new object();

        /// <summary>
        /// The internal instance.
        /// </summary>
        private static Res internalInstance = null;

        /// <summary>
        /// Gets the internal instance.
        /// </summary>
        /// <value>
        /// The instance.
        /// </value>
        protected static Res instance
        {
            get
            {
                if (internalInstance == null)
                {
                    lock (lockObj)
                    {
                        if (internalInstance == null)
                        {
                            internalInstance = new Res();
                        }
                    }
                }
                return internalInstance;
            }
        }

        /// <summary>
        /// The only public method that may be used to get all the Strings.
        /// </summary>
        /// <param name="termsType">Type of the terms.</param>
        /// <returns>
        /// Strings object that enclose the actual database.
        /// </returns>
        public static Strings GetStrings(TermsType termsType)
        {
            return instance[termsType];
        }

        /// <summary>
        ///set the current language to be used
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <param name="language">The language.</param>
        public static void Initialize(TermsPaths paths, string language)
        {
            if (paths.Items != null)
            {
                LogManager.GetLogger("Application.Terms.Initialize").Debug(new Render("paths", paths.Items)
                    .SetMessage("Terms.db Initializing with language " + language));
            }

            instance.InitializeInternal(paths, language);

            if (paths.Items != null)
            {
                LogManager.GetLogger("Application.Terms.Initialize").Debug(new Render("paths", paths.Items)
                    .SetMessage("Terms.db initialized with language " + language));
            }
        }

        /// <summary>
        /// Gets the default language.
        /// </summary>
        /// <value>The default language.</value>
        public static readonly string DefaultLanguage = "English";

        /// <summary>
        /// A short hand to get the CommonStrings object.
        /// </summary>
        public static Strings CommonStrings
        {
            get
            {
                Strings strings = Res.GetStrings(TermsType.Common);
                return strings;
            }
        }

        /// <summary>
        /// A short hand to get the CoreStrings object.
        /// </summary>
        public static Strings CoreStrings
        {
            get
            {
                Strings strings = Res.GetStrings(TermsType.Core);
                return strings;
            }
        }
        

        /// <summary>
        /// Searches the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="args">The args.</param>
        /// <returns>Translation</returns>
        public static string Search(string key, params object[] args)
        {
            if (key == null)
            {
                return null;
            }

            // Suche nach Anwendungs Resourcen
            Strings strings = GetStrings(TermsType.Application);
            string translation = strings[key, args];
            if (translation != null)
            {
                return translation;
            }

            // Suche nach geteilten Resourcen
            strings = GetStrings(TermsType.Shared);
            translation = strings[key, args];
            if (translation != null)
            {
                return translation;
            }

            // Suche nach Core Resourcen
            strings = GetStrings(TermsType.Core);
            translation = strings[key, args];
            if (translation != null)
            {
                return translation;
            }


            // Suche nach allgemeinen Resourcen
            strings = GetStrings(TermsType.Common);
            translation = strings[key, args];
            if (translation != null)
            {
                return translation;
            }

            // Kein Eintrag gefunden
            LogMissingKey(key);
            if (BreakOnMissingKey)
            {
                string es = Welrelia.Core.Common.WelreliaException.RetrieveErrorText(Welrelia.Core.Common.Localization.LocalizationError.MissingKey, key);
                ArgumentException ae = new ArgumentException(es);
                throw ae;
            }
            return translation;
        }

        /// <summary>
        /// If set, a missing key raises an exception.
        /// </summary>
        public static bool BreakOnMissingKey = false;

        public static void SetControlText(Window ctrl)
        {
            int ic = VisualTreeHelper.GetChildrenCount((DependencyObject)ctrl);
            
            for (int i = 0; i < ic; i++)
            {

                Visual childVisual = (Visual)VisualTreeHelper.GetChild((DependencyObject)ctrl, i) ;

                Res.SetText(childVisual);
            }
        }

        /// <summary>
        /// Sets the text of the given control and it's children.
        /// </summary>
        /// <param name="ctrl">The control.</param>
        public static void SetControlText(Visual ctrl)
        {
            int ic = VisualTreeHelper.GetChildrenCount((DependencyObject)ctrl);

            for (int i = 0; i < ic; i++)
            {

                Visual childVisual = (Visual)VisualTreeHelper.GetChild((DependencyObject)ctrl, i);

                Res.SetText(childVisual);
            }
        }

        private static void SetText(Visual childVisual)
        {

            if (childVisual is TextBlock)
            {
                ((TextBlock)childVisual).Text = Res.Search(((TextBlock)childVisual).Text) ?? ((TextBlock)childVisual).Text;
            }
            else if (childVisual is TabItem)
            {
                ((TabItem)childVisual).Header = Res.Search(((TabItem)childVisual).Header.ToString()) ?? ((TabItem)childVisual).Header;
            }
            else
            {
                Res.SetControlText(childVisual);
            }

        }
        

        /// <summary>
        /// Searches the specified enum value.
        /// </summary>
        /// <param name="enumValue">The enum value.</param>
        /// <param name="args">The args.</param>
        /// <returns>Translation</returns>
        public static string Search(Enum enumValue, params object[] args)
        {
            SearchTextDelegate d = new SearchTextDelegate(Search);
            return GetTextForEnum(d, enumValue, args);
        }

        /// <summary>
        /// Searches the specified enum value.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="enumValue">The enum value.</param>
        /// <param name="args">The args.</param>
        /// <returns>Translation</returns>
        protected static string GetTextForEnum(SearchTextDelegate d, Enum enumValue, params object[] args)
        {
            string key = enumValue.GetType().FullName + "." + enumValue;
            string results = d.Invoke(key, args);
            if (results == null || results.Length == 0)
            {
                results = key;
                if (args != null)
                {
                    foreach (object o in args)
                    {
                        results += ", " + o;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Sets the text of the given control.
        /// </summary>
        /// <param name="component">The control.</param>
        /// <param name="args">Additional args.</param>
        public static void SetControlText(Component component, params object[] args)
        {
            SearchTextDelegate d = new SearchTextDelegate(Search);
            SetControlTextInternal(d, component, args);
        }

        /// <summary>
        /// Sets the control text internal.
        /// </summary>
        /// <param name="d">search delegate</param>
        /// <param name="component">control</param>
        /// <param name="args">additional args</param>
        protected static void SetControlTextInternal(SearchTextDelegate d, Component component, params object[] args)
        {
            if (component == null)
            {
                return;
            }
            if (component is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control frm = component as System.Windows.Forms.Control;
                foreach (System.Windows.Forms.Control control in frm.Controls)
                {
                    SetControlTextInternal(d, control, args);
                }

                string frmText = GetControlText(d, frm.Text, args);
                try
                {
                    frm.Text = frmText;
                }
                catch (Exception)
                {
                }
            }

            Type t = component.GetType();
            // Behandlung von UltraExplorerBar (Infra Ugly)
            if (t.FullName == "Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar")
            {
                System.Reflection.PropertyInfo pi = t.GetProperty("Groups");
                if (pi != null)
                {
                    System.Collections.IEnumerable ienum = (System.Collections.IEnumerable)pi.GetValue(component, null);
                    foreach (object o in ienum)
                    {
                        SetControlTextForUltraExplorerBarGroup(d, o, args);
                    }
                }
            }


            if (component is ToolStrip)
            {
                ToolStrip toolBar = component as ToolStrip;

                foreach (ToolStripItem button in toolBar.Items)
                {
                    button.Text = GetControlText(d, button.Text, args);
                }
            }

            if (component is ToolStripItem)
            {
                ToolStripItem menu = component as ToolStripItem;

                menu.Text = GetControlText(d, menu.Text, args);

            }

            if (component is System.Windows.Forms.ListView)
            {
                System.Windows.Forms.ListView lvw = component as System.Windows.Forms.ListView;

                foreach (ColumnHeader colHeader in lvw.Columns)
                {
                    colHeader.Text = GetControlText(d, colHeader.Text, args);

                }

            }
        }

        /// <summary>
        /// Sets the control text internal for ultra explorer bar group.
        /// </summary>
        /// <param name="d">The d.</param>
        /// <param name="group">The group.</param>
        /// <param name="args">The args.</param>
        private static void SetControlTextForUltraExplorerBarGroup(SearchTextDelegate d,
            object group, params object[] args)
        {
            if (group == null)
            {
                return;
            }
            Type t = group.GetType();
            System.Reflection.PropertyInfo pi = t.GetProperty("Items");
            foreach (object item in (System.Collections.IEnumerable)pi.GetValue(group, null))
            {
                Type type = item.GetType();
                System.Reflection.PropertyInfo pi2 = type.GetProperty("Text");
                if (pi2 != null)
                {
                    object vOldText = pi2.GetValue(item, null);
                    if (vOldText != null)
                    {
                        string oldText = vOldText.ToString();
                        string newText = GetControlText(d, oldText, args);
                        pi2.SetValue(item, newText, null);
                    }
                }
            }
            {
                System.Reflection.PropertyInfo textProperty = t.GetProperty("Text");
                string oldText = textProperty.GetValue(group, null).ToString();
                string newText = GetControlText(d, oldText, args);
                textProperty.SetValue(group, newText, null);
            }
        }

        /// <summary>
        /// Searches the specified key.
        /// </summary>
        /// <param name="d">search delegate</param>
        /// <param name="key">The key.</param>
        /// <param name="args">The args.</param>
        /// <returns>translated string</returns>
        private static string GetControlText(SearchTextDelegate d, string key, params object[] args)
        {
            if (key == null || key.Length == 0)
            {
                return string.Empty;
            }

            if(!key.StartsWith("Welrelia."))
            {
                return key;
            }

            string translation = d.Invoke(key, args);
            if (translation == null)
            {
                string es = Welrelia.Core.Common.WelreliaException.RetrieveErrorText(Welrelia.Core.Common.Localization.LocalizationError.MissingKey, key);
                ArgumentException fi = new ArgumentException(es);
                if (Res.BreakOnMissingKey)
                {
                    throw fi;
                }
                else
                {
                    translation = "[undefined]";
                }
            }
            return translation;
        }
        /// <summary>
        /// The delegate that defines the method to use.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        protected delegate string SearchTextDelegate(string key, params object[] args);

        /// <summary>
        /// All the Strings are stored in an array for easy access.
        /// One Strings object per TermsType.
        /// </summary>
        private Strings[] strings;
        
        /// <summary>
        /// Access to the Strings.
        /// </summary>
        /// <param name="termsType">Type of the terms.</param>
        /// <returns></returns>
        protected Strings this[TermsType termsType]
        {
            get
            {
                int index = (int)termsType;
                return strings[index];
            }
        }

        /// <summary>
        /// Hide constructor - use static GetString method instead.
        /// </summary>
        protected Res()
        {
            int typeCount = Enum.GetValues(typeof(TermsType)).Length;
            strings = new Strings[typeCount];
            for (int i = 0; i < strings.Length; ++i)
            {
                strings[i] = new Strings();
            }
        }

        /// <summary>
        /// Initializes the internal.
        /// </summary>
        /// <param name="paths">The paths.</param>
        /// <param name="language">The language.</param>
        /// <exception cref="T:System.ArgumentException">If paths or language are empty.</exception>
        /// <exception cref="Welrelia.Core.Common.WelreliaException">If adding to file fails.</exception>
        private void InitializeInternal(TermsPaths paths, string language)
        {
            try
            {
                if (paths == null)
                {
                    throw new ArgumentNullException("paths");
                }
                if (string.IsNullOrEmpty(language))
                {
                    throw new ArgumentNullException("language");
                }
                if (!paths.IsInitialized)
                {
                    throw new ArgumentException(Welrelia.Core.Common.WelreliaException.RetrieveErrorText(Welrelia.Core.Common.Localization.LocalizationError.TermsPathsNotInitialized));
                }

                foreach (TermsType termsType in paths.Items.Keys)
                {
                        Strings stringCtx = GetStrings(termsType);
                        //nur Initializieren ist falsch da, sonst bleiben zusätzliche 
                        //Einträge, z.B. bei Placeholder erhalten und sind falsch.
                        stringCtx.Initialize(paths.Items[termsType]);

                        // Database laden
                        stringCtx.LoadDatabase(language);
                }
            }
            catch (Exception ex)
            {
                throw new Welrelia.Core.Common.WelreliaException(Welrelia.Core.Common.CoreError.InitializeCoreResources, ex);
            }
        }
	}
}
