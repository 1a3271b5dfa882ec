/*
 * Holds one device's value for a UI parameter, together with whether it is shown. Setting Value or
 * Visible to a different value marks the instance Modified, and setting the same value does not.
 * CopyTo clones the parameter onto another device. It builds a new UIParameter with the same
 * settings, type range and enumeration entries. It also returns the keys of the parent parameter
 * and of the dependent parameters for the caller to link up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Butler.Project.eib
{
    /// <summary>
    /// Represent a device parameter with its behavior on UI
    /// </summary>
    [Serializable]
    public class DeviceParameter : Descriptor
    {
        // attributes
        private string mValue;
        private bool mVisible;
        private Device mParent;

        /// <summary>
        /// Get or set the value associated with this parameter
        /// </summary>
        public string Value
        {
            get
            {
                return mValue;
            }

            set
            {
                // String != compares contents, so assigning "1" when the value is already "1"
                // leaves Modified unchanged.
                if (value != this.mValue)
                {
                    this.mValue = value;
                    this.Modified = true;
                }
            }
        }

        /// <summary>
        /// The Value setter never changes this property, so it keeps whatever was assigned within
        /// the assembly.
        /// </summary>
        public string InitialValue { get; internal set; }

        /// <summary>
        /// Get the default value of this parameter
        /// </summary>
        public string DefaultValue
        {
            get
            {
                // Read through from Parameter on every call, so it follows whatever UIParameter is
                // currently assigned.
                return Parameter.DefaultValue;
            }
        }

        /// <summary>
        /// Get the parameter associated with this value
        /// </summary>
        public UIParameter Parameter { get; set; }

        /// <summary>
        /// Get or set the visibility of this parameter in UI
        /// </summary>
        public bool Visible
        {
            get
            {
                return mVisible;
            }

            set
            {
                if (value != this.mVisible)
                {
                    this.mVisible = value;
                    this.Modified = true;
                }
            }
        }

        /// <summary>
        /// Get or set the target name of this parameter
        /// This is a hint value for code generation
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// Create a new instance of DeviceParameter
        /// </summary>
        /// <param name="parent">Get the device owner</param>
        public DeviceParameter(Device parent)
        {
            // Fields are written directly here, so a new instance does not start out Modified.
            mParent = parent;
            Parameter = new UIParameter();
            mVisible = false;
        }

        internal void CopyTo(Device device, out string parentParameter, out List<string> dependentParameters)
        {
            // Compared by reference: only the very same Device instance is rejected.
            if (device == this.mParent)
            {
                throw new Exception("Cannot copy parameter to the same device");
            }

            DeviceParameter newParameter = new DeviceParameter(device);
            newParameter.Key = this.Key;
            newParameter.Name = this.Name;
            // Templates pass on the UI default rather than their own value. The new instance
            // starts with a null value, so any non-null value here also sets its Modified flag.
            newParameter.Value = this.mParent.IsTemplate ? Parameter.DefaultValue : this.Value;
            newParameter.Visible = this.Visible;
            newParameter.Description = this.Description;
            // The same instance is registered before its UIParameter is filled in, so the
            // assignments below are visible through the device's collection.
            device.DeviceParameters.Add(newParameter.Key, newParameter);
            UIParameter p = newParameter.Parameter;
            p.Key = Parameter.Key;
            p.DefaultValue = Parameter.DefaultValue;
            p.Name = Parameter.Name;
            p.Description = Parameter.Description;
            p.HighAccess = Parameter.HighAccess;
            p.LowAccess = Parameter.LowAccess;
            p.DisplayOrder = Parameter.DisplayOrder;
            p.IsPageParameter = Parameter.IsPageParameter;
            p.ParentParameterValue = Parameter.ParentParameterValue;
            p.ParamType.BaseType = Parameter.ParamType.BaseType;
            p.ParamType.MinimumValue = Parameter.ParamType.MinimumValue;
            p.ParamType.MaximumValue = Parameter.ParamType.MaximumValue;
            p.ParamType.Hint = Parameter.ParamType.Hint;
            // New enumeration objects are created, so later edits on the copy do not change the
            // source's entries.
            foreach (ParameterEnumerationValue enumeration in Parameter.ParamType.EnumValues)
            {
                var pEnumeration = new ParameterEnumerationValue();
                pEnumeration.Description = enumeration.Description;
                pEnumeration.BinaryValue = enumeration.BinaryValue;
                pEnumeration.DisplayOrder = enumeration.DisplayOrder;
                pEnumeration.DisplayedValue = enumeration.DisplayedValue;
                pEnumeration.RealValue = enumeration.RealValue;
                p.ParamType.EnumValues.Add(pEnumeration);
            }

            // Dependent parameters are handed back as key strings rather than linked here.
            dependentParameters = new List<string>();
            foreach (var pDependent in Parameter.DependentParameters)
            {
                dependentParameters.Add(pDependent.Key);
            }

            foreach (var cDependent in Parameter.DependentCommunicationObjects)
            {
                // Each dependent communication object is looked up by key on the target device, so
                // the copy links the target's objects and not the source's.
                p.DependentCommunicationObjects.Add(device.GetDeviceCommunicationObject(cDependent.Key));
            }

            // Null when the source parameter has no parent.
            parentParameter = Parameter.ParentParameter == null ? null : Parameter.ParentParameter.Key;
        }
    }
}
