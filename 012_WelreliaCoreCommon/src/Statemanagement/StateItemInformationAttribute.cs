/*
 * Attaches a description string to classes and fields, either as given or looked up through
 * Localization.Res.Search when the constructor flag asks for it. The text is resolved once, when
 * the attribute instance is created, and it is then stored in a settable property.
 */
using System;

namespace Welrelia.Core.Common.Statemanagement
    {
    /// <summary>
    /// Attribute for Type and Fields to hold a descriptive Message of the Attributes Function
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
    public class StateItemInformationAttribute : Attribute
        {
        #region fields
        /// <summary>
        /// Backing field for Information. The constructor writes it, and the setter can replace it
        /// later.
        /// </summary>
        string mInformation;
        #endregion
        #region Properties
        /// <summary>
        /// The decription of the Attribute
        /// </summary>
        public string Information
            {
            get
                {
                return mInformation;
                }
            set
                {
                mInformation = value;
                }
            }
        #endregion

        #region Constructor
        /// <summary>
        ///  Initializes a new instance of StateItemInformationAttribute.
        /// </summary>
        /// <param name="information">The Information in normal (non localized) Resourcestring format</param>
        public StateItemInformationAttribute(string information)
            : this(information, false)
            {
            }
        /// <summary>
        ///  Initializes a new instance of StateItemInformationAttribute.
        /// </summary>
        /// <param name="information">The information. Dosnt have to be localized.</param>
        public StateItemInformationAttribute(string information, bool isLocalizedResourceStringKey)
            {
            if(isLocalizedResourceStringKey)
                {
                // The given text is used as a key with no format arguments. When Search returns
                // null the key itself is stored, so a failed lookup still leaves Information set.
                // For example, a key with no entry is shown as the raw key.
                string buf = Welrelia.Core.Localization.Res.Search(information, new object[] { });
                if(buf != null)
                    {
                    mInformation = buf;
                    }
                else
                    {
                    mInformation = information;
                    }
                }
            else
                {
                mInformation = information;
                }
            }
        #endregion
        }
    }
