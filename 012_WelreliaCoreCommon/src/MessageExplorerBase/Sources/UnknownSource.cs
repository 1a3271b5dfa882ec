/*
 * Stands in as a message source when a source is not recognised. It shows messages light yellow on
 * black and reports a fixed ID. It rejects added messages, and it parses any text into one header
 * holding the ID given at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
	public class UnknownSource : Interfaces.ISource
	{
		#region Member variables

    private string mParsedID = string.Empty;

		#endregion

		#region Ctor

    public UnknownSource(string id)
		{
      mParsedID = id;
		}

		#endregion

		#region ISKSource-Members

		public Color BackColor
		{
			get
			{
				return System.Drawing.Color.LightYellow;
			}
		}

		public Color ForeColor
		{
			get
			{
				return Color.Black;
			}
		}

    public void Add(string message, string info)
    {
      // Always throws, so callers cannot record messages against this source.
      throw new Exception("not available for unknown source");
    }

		#endregion

    #region ISource Members

    // Add throws, so no entry is ever announced.
    event MessageExplorerMessageHandler Interfaces.ISource.NewEntry
    {
      add { }
      remove { }
    }

    string Interfaces.ISource.ID
    {
      get
      {
        return "Unknown Sources";
      }
    }

    Dictionary<string, string> Interfaces.ISource.Parse(string m)
    {
      Dictionary<string, string> headers = new Dictionary<string, string>();
      headers.Add("ID of unknown source ", mParsedID);
      return headers;
    }

    #endregion

    
  }
}
