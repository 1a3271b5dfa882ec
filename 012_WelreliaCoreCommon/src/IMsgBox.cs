/*
 * Message-box abstraction. The four shorter MsgBoxX overloads fill in OK-only buttons and a null
 * title, help file and context, and all of them end in the five-argument virtual overload.
 */
using Microsoft.VisualBasic;
namespace Welrelia.Core.Common
{
    public abstract class IMsgBox
    {
        public MsgBoxResult MsgBoxX(string Prompt, MsgBoxStyle Buttons, object Title, object HelpFile)
        {
            return MsgBoxX(Prompt, Buttons, Title, HelpFile, null);
        }
        public MsgBoxResult MsgBoxX(string Prompt, MsgBoxStyle Buttons, object Title)
        {
            return MsgBoxX(Prompt, Buttons, Title, null, null);
        }
        public MsgBoxResult MsgBoxX(string Prompt, MsgBoxStyle Buttons)
        {
            return MsgBoxX(Prompt, Buttons, null, null, null);
        }
        public MsgBoxResult MsgBoxX(string Prompt)
        {
            return MsgBoxX(Prompt, MsgBoxStyle.OkOnly, null, null, null);
        }
        /// <summary>
        /// This base version shows nothing and answers Ok, so callers get that reply unless a
        /// subclass overrides it.
        /// </summary>
        virtual public MsgBoxResult MsgBoxX(string Prompt, MsgBoxStyle Buttons, object Title, object HelpFile, object Context)
        {
            return MsgBoxResult.Ok;
        }
    }
}
