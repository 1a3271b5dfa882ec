/*
 * One "name=value" entry of an ini section, with the comment written above it.
 */
using System.Globalization;

namespace Welrelia.Core.Common
{
    public class ewIniParameter
    {
        private string m_Name = "";
        private string m_Value = "";
        private string m_Comment = "";
        private ewIniSection m_Parent;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; }
        }

        public ewIniSection Parent
        {
            get { return m_Parent; }
            set { m_Parent = value; }
        }

        public int ValueAsInt
        {
            get { return int.Parse(m_Value.Trim(), CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The value, or defaultValue when the value is empty.
        /// </summary>
        public string GetValueIfSetOtherwiseUseDefault(string defaultValue)
        {
            return m_Value.Length > 0 ? m_Value : defaultValue;
        }
    }
}
