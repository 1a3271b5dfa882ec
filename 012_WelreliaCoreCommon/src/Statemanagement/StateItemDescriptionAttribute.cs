/*
 * Lets fields such as state values, or whole classes, carry a display description. The description
 * is either plain text or a key looked up in the localisation resources, and the key itself is
 * kept when no entry is found.
 */
using System;
using System.Resources;
using System.ComponentModel;

namespace Welrelia.Core.Common.Statemanagement
{
    /// <summary>
    /// Allowed on fields and classes; multiple use is not enabled, so each target carries at most
    /// one description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
    public class StateItemDescriptionAttribute : Attribute
    {

        #region Private Fields

        private string mDescription;

        #endregion

        /// <summary>
        /// Sets the key to lookup in the desired ResourceManager and property name to set.
        /// </summary>
        /// <param name="Description">A Key to lookup in the manager.</param>
        public StateItemDescriptionAttribute(String Description)
            : this(Description, false) { }
        
        /// <summary>
        /// Provides direct control over setting the Description.
        /// </summary>
        /// <param name="Description">Text to set the Description to.</param>
        /// <param name="isLocalizedResourceStringKey">If you set this to false, the string resource in the description will be taken as text and will be displayed as is. Set to TRUE if you want to open your resources.</param>
        public StateItemDescriptionAttribute(
            String Description,
            Boolean isLocalizedResourceStringKey)
        {
            // The lookup runs in the constructor, that is, each time reflection creates the
            // attribute instance, and a null result keeps the key as the visible text.
            if(isLocalizedResourceStringKey)
            {
                // search in resources
                string description = Welrelia.Core.Localization.Res.Search(Description);
                if (description != null)
                  this.mDescription = description;
                else
                  this.mDescription = Description;   
            }
            else
            {
                this.mDescription = Description;
            }
        }

        #region Class Properties

        /// <summary>
        /// Gets the Description set by the constructor.
        /// </summary>
        public String Description
        {
            get { return this.mDescription; }
            // The setter replaces the resolved text on this instance only.
            set { this.mDescription = value; }
        }
        #endregion

    }
}
