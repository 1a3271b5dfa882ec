/*
 * Wraps a device communication object so its Name and ShortName can be edited through bindings and
 * through a configuration section, keeping the two in step. The section is loaded lazily on first
 * access of Section, and the setter moves a single stored change handler from the old section to
 * the new one. A section change calls ReadSettings, which writes through the property setters; a
 * property change writes back through UpdateSection, and the equality checks on both sides end the
 * round trip. Dispose detaches the handler and drops the section.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Welrelia.Core.Common.Configuration;

using Butler.GUI.WPF.Common;
using Butler.GUI.Core;
using Butler.Project;

namespace Butler.GUI.WPF.ViewModels
{
    /// <summary>
    /// Represents a Device Communication Object
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class DeviceCommunicationObjectViewModel : ViewModel, IConfigurableObject
    {

        #region Members

        private Butler.Project.eib.DeviceCommunicationObject mCommunicationObject;
        [NonSerialized]
        private CfgSection mSection;
        #endregion

        #region Ctor
        public DeviceCommunicationObjectViewModel(Butler.Project.eib.DeviceCommunicationObject communicationObject)
        {
            if (communicationObject == null)
            {
                throw new ArgumentNullException("communicationObject");
            }
            mCommunicationObject = communicationObject;
            // The handler is created once and kept, so the same delegate instance is passed to
            // both AddChangedEventHandler and RemoveChangedEventHandler.
            mSectionChangedEventHandler = new CfgNode.ChangedEventHandler(this.SectionChangedEventHandler);
        }

        #endregion

        #region UI Bindings and Methods

        /// <summary>
        /// Name of the Device Communication Object
        /// </summary>
        public string Name
        {
            get
            {
                return mCommunicationObject.Name; 
            }
            set
            {
                // An equal value returns early with no notification and no section write, which
                // also ends the loop through ReadSettings.
                if (mCommunicationObject.Name == value)
                {
                    return;
                }
                mCommunicationObject.Name = value;
                NotifyPropertyChanged("Name");
                // UpdateSection does nothing until Section has been loaded.
                UpdateSection();
            }
        }

        /// <summary>
        /// ShortName of the Device Communication Object
        /// </summary>
        public string ShortName
        {
            get
            {
                return mCommunicationObject.ShortName;
            }
            set
            {
                if (mCommunicationObject.ShortName == value)
                {
                    return;
                }
                mCommunicationObject.ShortName = value;
                NotifyPropertyChanged("ShortName");
                UpdateSection();
            }
        }
        /// <summary>
        /// Copies the current values into the given section without attaching to it or storing it;
        /// a null section is ignored.
        /// </summary>
        public void Init(CfgSection section)
        {
            if (section != null)
            {
                section.Parameters["Name"].Value = this.Name;
                section.Parameters["ShortName"].Value = this.ShortName;
            }
        }
        #endregion

        #region Configuration
        
        // This member is non-serializable due to its CfgNode memebers
        [NonSerialized]
        private readonly CfgNode.ChangedEventHandler mSectionChangedEventHandler;
        private void SectionChangedEventHandler(object sender, CfgParameterEventArgs ea)
        {
            ReadSettings();
        }
        /// <summary>
        /// Reads mSection directly, so it needs Section loaded first; it is called by the change
        /// handler, which is only attached to a loaded section.
        /// </summary>
        public void ReadSettings()
        {
            string name = mSection.Parameters["Name"].ValueAsString;
            string shortName = mSection.Parameters["ShortName"].ValueAsString;
            Name = name;
            ShortName = shortName;
        }
        public CfgSection Section
        {
            get
            {
                // On first read the section is loaded from the named definition file, and
                // assigning it through the setter attaches the change handler.
                if (mSection == null)
                {
                    CfgSection section = SectionLoader.LoadSection(this, "DeviceCommunicationObjectDef.Dat", "DeviceCommunicationObject");
                    this.Section = section;
                }
                return mSection;
            }
            protected set
            {
                // The handler is removed from the previous section before the new one replaces it,
                // so only the current section calls back.
                if (mSection != null)
                {
                    mSection.RemoveChangedEventHandler(this,mSectionChangedEventHandler);
                }
                mSection = value;
                if (mSection != null)
                {
                    mSection.AddChangedEventHandler(this,mSectionChangedEventHandler);
                }
            }
        }
        #endregion

        #region Private Methods
        private void UpdateSection()
        {
            if (mSection == null) { return; }
            // Each parameter is written only when it differs, so a value just read from the
            // section is not written back and raises no further change.
            if (mSection.Parameters["Name"].ValueAsString != this.Name) { mSection.Parameters["Name"].Value = this.Name; }
            if (mSection.Parameters["ShortName"].ValueAsString != this.ShortName) { mSection.Parameters["ShortName"].Value = this.ShortName; }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose method of the DeviceCommunicationObjectViewModel.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detach from the configuration section
                if (mSection != null)
                {
                    // Detaching and clearing mSection stops section changes from reaching this
                    // object; a later read of Section would load a new section.
                    mSection.RemoveChangedEventHandler(this,mSectionChangedEventHandler);
                    mSection = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
