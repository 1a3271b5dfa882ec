namespace DRAVOLIO.XTrace.Rendering.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DRAVOLIO.XTrace.Rendering.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        internal static string AssemblyFailToLoadBackslash {
            get { return ResourceManager.GetString("AssemblyFailToLoadBackslash", resourceCulture); }
        }
        
        internal static string CanNotBeRenderedObjectMarker {
            get { return ResourceManager.GetString("CanNotBeRenderedObjectMarker", resourceCulture); }
        }
        
        internal static string FailedToEmitError {
            get { return ResourceManager.GetString("FailedToEmitError", resourceCulture); }
        }
        
        internal static string FailedToEmitMessage {
            get { return ResourceManager.GetString("FailedToEmitMessage", resourceCulture); }
        }
        
        internal static string FailedToEmitParameter {
            get { return ResourceManager.GetString("FailedToEmitParameter", resourceCulture); }
        }
        
        internal static string FailedToEmitString {
            get { return ResourceManager.GetString("FailedToEmitString", resourceCulture); }
        }
        
        internal static string FailedToRenderField {
            get { return ResourceManager.GetString("FailedToRenderField", resourceCulture); }
        }
        
        internal static string FailedToSetMaximumNumberOfArrayRendererOutputItems {
            get { return ResourceManager.GetString("FailedToSetMaximumNumberOfArrayRendererOutputItems", resourceCulture); }
        }
        
        internal static string FailedToSetupPreparator {
            get { return ResourceManager.GetString("FailedToSetupPreparator", resourceCulture); }
        }
        
        internal static string FieldNameLabel {
            get { return ResourceManager.GetString("FieldNameLabel", resourceCulture); }
        }
        
        internal static string FieldTypeLabel {
            get { return ResourceManager.GetString("FieldTypeLabel", resourceCulture); }
        }
        
        internal static string FIELD_NAME_RIGHT_BORDER {
            get { return ResourceManager.GetString("FIELD_NAME_RIGHT_BORDER", resourceCulture); }
        }
        
        internal static string FIELD_NAME_SPACER {
            get { return ResourceManager.GetString("FIELD_NAME_SPACER", resourceCulture); }
        }
        
        internal static string FormatterLackInterfaceIFormatter {
            get { return ResourceManager.GetString("FormatterLackInterfaceIFormatter", resourceCulture); }
        }
        
        internal static string FormatterTypeQuoteSeparator {
            get { return ResourceManager.GetString("FormatterTypeQuoteSeparator", resourceCulture); }
        }
        
        internal static string FullNameSeparator {
            get { return ResourceManager.GetString("FullNameSeparator", resourceCulture); }
        }
        
        internal static string In {
            get { return ResourceManager.GetString("In", resourceCulture); }
        }
        
        internal static string InvalidFormatterTypeBackslashQuote {
            get { return ResourceManager.GetString("InvalidFormatterTypeBackslashQuote", resourceCulture); }
        }
        
        internal static string InvalidRenderMarker {
            get { return ResourceManager.GetString("InvalidRenderMarker", resourceCulture); }
        }
        
        internal static string InvalidTypeSuffix {
            get { return ResourceManager.GetString("InvalidTypeSuffix", resourceCulture); }
        }
        
        internal static string MarkedConnectionToTheNumber {
            get { return ResourceManager.GetString("MarkedConnectionToTheNumber", resourceCulture); }
        }
        
        internal static string MaxItemsProperty {
            get { return ResourceManager.GetString("MaxItemsProperty", resourceCulture); }
        }
        
        internal static string NotDetermined {
            get { return ResourceManager.GetString("NotDetermined", resourceCulture); }
        }
        
        internal static string PREFIX_ITEM {
            get { return ResourceManager.GetString("PREFIX_ITEM", resourceCulture); }
        }
        
        internal static string Quoting {
            get { return ResourceManager.GetString("Quoting", resourceCulture); }
        }
        
        internal static string RightParenthesis {
            get { return ResourceManager.GetString("RightParenthesis", resourceCulture); }
        }
    }
}
