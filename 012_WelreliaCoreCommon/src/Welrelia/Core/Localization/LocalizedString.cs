
namespace Welrelia.Core.Localization
{
    public class LocalizedString
    {
        private string mKey;            // Key
        private string mValue;          // Value
        private object[] mArguments;    // Variable Arguments


        #region Constructors

        public LocalizedString() : this(null, null)
        {
            Key = null;
        }


        public LocalizedString(string key) : this(key, null)
        {
        }


        public LocalizedString(LocalizedString other) : this(other.Key, other.Arguments)
        {
        }


        public LocalizedString(string key, params object[] args)
        {
            Key = key;
            Arguments = (args == null || args.Length == 0) ? null : args;
        }

        #endregion


        public string Key
        {
            get { return mKey; }
            set {
                mKey = value;
                mValue = null; // Remove : Reset our cached value for new key
            }
        }


        public string Value
        {
            get // Attempt to PROPERLY fetch our local value!
            {
                if (mValue != null)
                {
                    return mValue; // Match : We already have the computed value
                }

                if (Arguments == null)
                {
                    mValue = Res.Search(Key, new object[0]); // Match : No args
                }
                else
                {
                    mValue = Res.Search(Key, Arguments); // Match : Has args : Update cache else report missing
                }



                if (mValue == null)
                {
                    return Key + ": missing";
                }
                else
                {
                    return mValue;
                }
            }
        }


        public object[] Arguments
        {
            get { return mArguments; }
            set
            {
                mArguments = value;
                mValue = null; // Wipe out cached value when changing arguments!
            }
        }


        public override string ToString()
        {
            if (Value != null)
            {
                return Value;
            }
            else
            {
                return base.ToString() + ":key=" + ((Key == null) ? "null" : Key);
            }
        }
    }
}
