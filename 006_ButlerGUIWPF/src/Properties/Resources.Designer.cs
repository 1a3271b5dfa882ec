namespace Butler.GUI.WPF.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Butler.GUI.WPF.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        public static string btnCancel {
            get {
                return ResourceManager.GetString("btnCancel", resourceCulture);
            }
        }
        public static string btnDefaults {
            get {
                return ResourceManager.GetString("btnDefaults", resourceCulture);
            }
        }
        public static string btnOK {
            get {
                return ResourceManager.GetString("btnOK", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Commands_AddAreaCommand {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Commands_AddAreaCommand", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Commands_AddLineCommand {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Commands_AddLineCommand", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Commands_Delete {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Commands_Delete", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Dialogs_Cancel {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Dialogs_Cancel", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Dialogs_OK {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Dialogs_OK", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Dialogs_SelectLinesDialog_Caption {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Dialogs_SelectLinesDialog_Caption", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Pane_DeviceSelector_All_Filter {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Pane_DeviceSelector_All_Filter", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_BuildingStructure_AssignLineToChildBuildingParts_Message {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_BuildingStructure_AssignLineToChildBuildingParts_Mess" +
                        "age", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_BuildingStructure_AssignLineToChildBuildingParts_Title {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_BuildingStructure_AssignLineToChildBuildingParts_Title" +
                        "", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_ErrorMessage_AddDevice {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_ErrorMessage_AddDevice", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_AddSelectedDevices {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_AddSelectedDevices", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_InsertDev {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_InsertDev", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_SelectDevMsg {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_HelpLine_SelectDevMsg", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_None_BuildinPart_Selected {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_None_BuildinPart_Selected", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Panes_DeviceSelector_Select_BuildingPart_Msg {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Panes_DeviceSelector_Select_BuildingPart_Msg", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDevice_Caption {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDevice_Caption" +
                        "", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDeviceFromBuildingPart_Description {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDeviceFromBuild" +
                        "ingPart_Description", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDeviceFromBuildingPart_Header {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteKnxDeviceFromBuild" +
                        "ingPart_Header", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteLinkedKnxDevice_Description {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteLinkedKnxDevice_De" +
                        "scription", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteLinkedKnxDevice_Header {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_CommitDeleteLinkedKnxDevice_He" +
                        "ader", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxDeviceWithoutExistingLine {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxDeviceWithoutExi" +
                        "stingLine", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxDeviceWithoutLine {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxDeviceWithoutLin" +
                        "e", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxWhichIsAssignedToAnotherLine {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddedKnxWhichIsAssignedT" +
                        "oAnotherLine", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddKnxDevice_Caption {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_AddKnxDevice_Caption", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_LineNotAssignedToBuildingPart_Header {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_LineNotAssignedToBuilding" +
                        "Part_Header", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineAvailable_Header {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineAvailable_Header", resourceCulture);
            }
        }
        public static string Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineSelected_Header {
            get {
                return ResourceManager.GetString("Butler_GUI_WPF_Utilities_BuildingPartHelper_Error_NoLineSelected_Header", resourceCulture);
            }
        }
        public static string Parameters_Dialog_Title {
            get {
                return ResourceManager.GetString("Parameters_Dialog_Title", resourceCulture);
            }
        }
        public static string STRING_MENU_CLONE {
            get {
                return ResourceManager.GetString("STRING_MENU_CLONE", resourceCulture);
            }
        }
        public static string STRING_MENU_CONFIGURE {
            get {
                return ResourceManager.GetString("STRING_MENU_CONFIGURE", resourceCulture);
            }
        }
        public static string STRING_MENU_DEFAULT_NAME {
            get {
                return ResourceManager.GetString("STRING_MENU_DEFAULT_NAME", resourceCulture);
            }
        }
        public static string STRING_MENU_DEVICE_PARAMETERS {
            get {
                return ResourceManager.GetString("STRING_MENU_DEVICE_PARAMETERS", resourceCulture);
            }
        }
        public static string STRING_MENU_RENAME {
            get {
                return ResourceManager.GetString("STRING_MENU_RENAME", resourceCulture);
            }
        }
        public static string STRING_OPTION_ONE_REAL_DEVICE_FOR_EACH_DCO {
            get {
                return ResourceManager.GetString("STRING_OPTION_ONE_REAL_DEVICE_FOR_EACH_DCO", resourceCulture);
            }
        }
    }
}
