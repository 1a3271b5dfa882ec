using System;
using Support;

namespace DRAVOLIO.XTrace.Rendering.Core
{
	/// <summary>
	/// GenericTypeDescriptor allows us to parse a generic assembly 
	/// - open : meaning no param types will be specified.
	/// - closed : meaning those param types already exist in the string sent to us to parse.
	/// </summary>
	public class GenericTypeDescriptor
	{
		#region Parse Ctor
		public GenericTypeDescriptor(string value)
		{
			LicenseGuard.EnsureLoaded();

			OpenTypeName	= String.Empty;
			Parameters		= String.Empty;
			Assembly		= String.Empty;

			Parse(value);
		}

		private void Parse(string typeName)
		{
			// BoundaryList, `1[[DRAVOLIO.XTrace.Business.Strategy.Models.Hvdc+TimeSeries, DRAVOLIO.XTrace.Business.Strategy.Models, Version=1.4.49.4281, Culture=neutral, PublicKeyToken=null]],mscorlib
			// BoundaryList, `1[[DRAVOLIO.XTrace.Business.Strategy.Models.Hvdc+TimeSeries, DRAVOLIO.XTrace.Business.Strategy.Models, Version=1.4.49.4281, Culture=neutral, PublicKeyToken=null]]
			// BoundaryList, 
			// BoundaryList, [DRAVOLIO.XTrace.Business.Strategy.Models.Hvdc+TimeSeries, DRAVOLIO.XTrace.Business.Strategy.Models, Version=1.4.49.4281, Culture=neutral, PublicKeyToken=null]]
			// BoundaryList
			int index = typeName.Length;
			int endOpenIndex = 0;
			int tickIndex = 0;
			int enclosingBracketOpenIndex = 0;
			int enclosingBracketCloseIndex = 0;
			int beginAssemblyIndex = typeName.Length;

			int i = 0;
			int beginParamsIndex = 0;
			
			beginParamsIndex = typeName.IndexOf('`', 0);

			if (beginParamsIndex > 0)
			{
				i = beginParamsIndex;
				IsGeneric = true;
				// can't be! `1DRAVOLIO.XTrace.Business.BoundaryList -- will we ever get this? We could...

				do
				{
					beginParamsIndex++;
					ParamCount += GetInt(typeName, beginParamsIndex);
					beginParamsIndex = typeName.IndexOfAny(cEndOpenTypeChars, beginParamsIndex);
				} while (beginParamsIndex > 0 && typeName[beginParamsIndex] == '`');

				if (beginParamsIndex > 0)
				{
					i = beginParamsIndex;
					IsOpen = false;

					// why that, because this is a special case. (see way up above)
					index = endOpenIndex = i;

					// now it becomes 
					// BoundaryList
					beginParamsIndex = GetEndGeneric(typeName, i) + 1;

					i = beginParamsIndex;

					tickIndex = i;

					if (typeName.Length > i && typeName[i] == '[')
					{
						// we are closed already, so we know the parameters, but can't trust counting these brackets...

						enclosingBracketOpenIndex = i;

						for (; typeName.Length > i && typeName[i] == '['; i = GetEndGeneric(typeName, i) + 1)
						{
							
						}

						enclosingBracketCloseIndex = (i);


						// we are done with the brackets appearing right from the open type and its param counts
					}

					if (typeName.Length > i && typeName[i] == ',')
					{
						// we should be done with the above, so now, we are entering the assembly space. trust this, if we;re not, then man, the txt file is crap.
						beginAssemblyIndex = i;
					}
				}
				else
				{
					IsOpen = true;

					// this should not be possible.
					// there is a given set of params, and then assembly or not.
					beginParamsIndex = typeName.IndexOf(',', i);
					if (beginParamsIndex > 0)
					{
						i = beginParamsIndex;
						// add it back, for the special case. 
						index = beginAssemblyIndex = i;
					}
				}
			}
			else
			{
				IsGeneric = false;

				// this should not be possible in this building block. 
				beginParamsIndex = typeName.IndexOf('[', i);
				if (beginParamsIndex > 0)
				{
					i = GetEndGeneric(typeName, beginParamsIndex);
				}

				if (typeName.Length > i)
				{
					beginParamsIndex = typeName.IndexOf(',', i);
					if (beginParamsIndex > 0)
					{
						i = beginParamsIndex;
						index = beginAssemblyIndex = i;
					}
				}
			}

			#region save some results
			OpenTypeName = typeName.Substring(0, index) + typeName.Substring(enclosingBracketOpenIndex, enclosingBracketCloseIndex - enclosingBracketOpenIndex);
			Parameters = typeName.Substring(endOpenIndex, tickIndex - endOpenIndex);
			Assembly = typeName.Substring(beginAssemblyIndex);
			#endregion

			// now parse out other trivial "best guesstimates" of the paramcount.
			if (Parameters.Length > 1)
			{
				i = 1;
				for (; typeName.Length > i && typeName[i] == '['; i = GetEndGeneric(typeName, i) + 2)
				{
					ParamCount++;
				}
			}
		}

		private static char[] cEndOpenTypeChars = new char[]{'`', '['};

		private int GetInt(string typeName, int curs)
		{
			int i = 0;
			for (; typeName.Length > curs && (typeName[curs] >= '0' && typeName[curs] <= '9'); curs++)
			{
				i = i * 10 + (typeName[curs] - '0');
			}
			return i;
		}

		private int GetEndGeneric(string typeName, int curs)
		{
			if (typeName.Length < curs || typeName[curs] != '[') return curs;

			int cnt = 0;
			for (int i = curs; i < typeName.Length; i++)
			{
				switch (typeName[i])
				{
					case '[':
						cnt++;
						break;

					case ']':
						cnt--;
						if (cnt == 0)
						{
							return i;
						}
						break;
				}
			}

			return curs;
		}
		#endregion

		#region Properties
		public bool IsGeneric
		{
			get { return m_blnGeneric; }
			private set	{ m_blnGeneric = value; }
		}

		public bool IsOpen
		{
			get { return m_blnOpen; }
			private set	{ m_blnOpen = value; }
		}

		public string OpenTypeName
		{
			get { return m_strOpenTypeName; }
			private set	{ m_strOpenTypeName = value; }
		}

		public string Parameters
		{
			get { return m_strParameters; }
			private set	{ m_strParameters = value; }
		}

		public string Assembly
		{
			get { return m_strAssembly; }
			private set	{ m_strAssembly = value; }
		}

		public int ParamCount
		{
			get { return m_intParamCount; }
			private set	{ m_intParamCount = value; }
		}

		#region Data
		private bool	m_blnGeneric;
		private bool	m_blnOpen;
		private string	m_strOpenTypeName;
		private string	m_strParameters;
		private string	m_strAssembly;
		private int		m_intParamCount;
		#endregion
		#endregion
	}
}
