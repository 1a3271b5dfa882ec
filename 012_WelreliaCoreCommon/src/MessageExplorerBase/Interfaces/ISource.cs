using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Welrelia.Core.Common.MessageExplorerBase.Interfaces
{
    public interface ISource
    {
        event MessageExplorerMessageHandler NewEntry;

        //This method gets called, whenever a new _Full_ Entry is received
        void Add(string message, string info);

        //This method gets called to parse the Message String of the message
        Dictionary<String, String> Parse(String msg);

        //This must return the ID of the source. IDs are unique
        string ID
        {
            get;
        }

        //Should return the Source's note's background color
        Color BackColor
        {
            get;
        }

        //Should return the Source's note's text color
        Color ForeColor
        {
            get;
        }
    }
}
