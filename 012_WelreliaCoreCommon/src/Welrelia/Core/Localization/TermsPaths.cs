/*
 * Maps each TermsType to a path. IsInitialized is true only when no stored path is null or empty,
 * which also holds for an empty map.
 */
using System.Collections.Generic;

namespace Welrelia.Core.Localization
{
	public class TermsPaths
	{
		public TermsPaths() 
		{
			mItems = new Dictionary<TermsType, string>();
		}

		public Dictionary<TermsType, string> Items
		{
			get { return mItems; }
		}

		public bool IsInitialized
		{
			get
			{
				foreach( string str in mItems.Values )
				{
					if( string.IsNullOrEmpty( str ) )
						return false; 
				}
				return true;
			}
		}

		/// <summary>
		/// Each instance holds its own dictionary, created empty by the constructor.
		/// </summary>
		private Dictionary<TermsType, string> mItems;
	}
}
