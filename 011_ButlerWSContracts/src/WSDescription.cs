/*
 * Serializable wrapper for name, help and vendor text. While it wraps an IDescription, each getter
 * reads the current value and caches it; otherwise the getter returns the cached value.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts
{
	[Serializable]
    [DataContract]
	public class WSDescription
	{
		/// <summary>
		/// Null on instances a DataContractSerializer fills, since it skips constructors; the
		/// private setters then store the received values.
		/// </summary>
		private IDescription desc;

		private String mName;
		private String mHelp;
		private String mVendor;

		public WSDescription(IDescription description)
		{
			desc = description;
		}

        [DataMember]
		public String Name
		{
			get
			{
				if (desc != null) mName = desc.GetName;

				return mName;
			}
            private set
            {
                mName = value;
            }
		}

		[DataMember]
		public String Help
		{
            get
            {
				if (desc != null) mHelp = desc.GetHelp;

                return mHelp;
            }
            private set
            {
                mHelp = value;
            }
		}

        [DataMember]
        public String Vendor
        {
            get
            {
                if (desc != null) mVendor = desc.GetVendor;

                return mVendor;
            }
            private set
            {
                mVendor = value;
            }
        }
	}
}
