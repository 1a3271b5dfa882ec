namespace Welrelia.Core.Common.Configuration
{
	public class CfgUser
	{
        private string mLoginName = "";
        private string mName = "";
        private string mFirstName = "";
        private string mPassword = "";
        private string mUserGroups = "";
        private string mDscrpID = "";

        /// <summary>
        /// Liefert bzw. setzt den LoginNamen des Benutzers 
        /// </summary>
        public string LoginName
		{
			get
			{
				return mLoginName;
			}
			set
			{
				mLoginName = value;
			}
		}

        /// <summary>
        /// Liefert bzw. setzt den Namen des Benutzers 
        /// </summary>
        public string Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }

        /// <summary>
        /// Liefert bzw. setzt den Vornamen des Benutzers 
        /// </summary>
        public string FirstName
        {
            get
            {
                return mFirstName;
            }
            set
            {
                mFirstName = value;
            }
        }

        /// <summary>
        /// Liefert bzw. setzt die DscrpID des Benutzers 
        /// </summary>
        public string DscrpID
        {
            get
            {
                return mDscrpID;
            }
            set
            {
                mDscrpID = value;
            }
        }

        /// <summary>
        /// Liefert bzw. setzt das Passwort des Benutzers 
        /// </summary>
        public string Password
		{
			get
			{
				return mPassword;
			}
			set
			{
				mPassword = value;
			}
		}


        /// <summary>
        /// Liefert bzw. setzt die zugehörende GruppenID des Benutzers 
        /// </summary>
        public string UserGroups
		{
			get
			{
				return mUserGroups;
			}
			set
			{
				mUserGroups = value;
			}
		}
	}
}
