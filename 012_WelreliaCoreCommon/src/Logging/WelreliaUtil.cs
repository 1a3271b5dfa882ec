/*
 * Turns a logged object into the one-line field text that WelreliaLogger writes: fields start and
 * end with FIELDTAG, line breaks inside a field become __NL__ and __CR__.
 * An ILogObject gives six fields when split: "", type, id, state, text, "".
 * Anything else gives five: "", type, "", text, "" (text = the string itself, or the object as
 * DRAVOLIO renders it).
 */
using System;

namespace Welrelia.Core.Common.Logging
{
	public static class WelreliaUtil
	{
		public const string FIELDTAG = "|#|";

		public static string Render(object data)
		{
			string type = data == null ? "" : data.GetType().FullName;
			ILogObject logObject = data as ILogObject;
			if (logObject != null)
			{
				return FIELDTAG + type + FIELDTAG + Escape(logObject.Id) + FIELDTAG + Escape(logObject.State) + FIELDTAG + Escape(logObject.Render) + FIELDTAG;
			}
			string text;
			if (data == null)
			{
				text = "";
			}
			else if (data is string)
			{
				text = (string)data;
			}
			else
			{
				text = new DRAVOLIO.XTrace.Rendering.Render(type, data).ToString();
			}
			return FIELDTAG + type + FIELDTAG + FIELDTAG + Escape(text) + FIELDTAG;
		}

		private static string Escape(string text)
		{
			if (text == null) return "";
			return text.Replace("\n", "__NL__").Replace("\r", "__CR__");
		}
	}
}
