/*
 * Holds a logging parameter's name, value type, default and allowed occurrence count, plus the
 * live list of supplied values. IsValid checks that count, and ValueOrDefaultValue falls back to
 * the default.
 */
using System;
using System.Collections.Generic;

namespace Welrelia.Core.Common.Logging {
    internal class Parameter
    {
        private string mName;
        private Type mValueType;
        private bool mMandatory;
		private object mDefaultValue;
		private int mMinOccurs;
		private int mMaxOccurs;
        private List<Object> mValues = new List<Object>();

        /// <summary>
        /// Derives the occurrence limits from mandatory: 1..1 when the value is required, 0..1 when
        /// it is optional.
        /// </summary>
        internal Parameter(string name, Type valueType, bool mandatory, object defaultValue) : this(name, valueType, mandatory, defaultValue, mandatory ? 1 : 0, 1)
        {
        }

		internal Parameter(string name, Type valueType, bool mandatory, object defaultValue, int minOccurs, int maxOccurs)
		{
			mName = name;
			mValueType = valueType;
			mMandatory = mandatory;
			mDefaultValue = defaultValue;
			mMinOccurs = minOccurs;
			mMaxOccurs = maxOccurs;
		}


        // Properties

        public bool IsValid
        {
            // Mandatory demands at least one value even when minOccurs is 0; for example, limits
            // 0..1 with two values give false.
            get
            {
				if (mMandatory)
				{
					if (mValues.Count < 1)
					{
						return false;
					}
				}

				if (mValues.Count < mMinOccurs)
				{
					return false;
				}

				if (mValues.Count > mMaxOccurs)
				{
					return false;
				}

				return true;
            }
        }

        public string Name
        {
            get { return mName; }
        }

        public Type ValueType
        {
            get { return mValueType; }
        }

        public bool Mandantory
        {
            get { return mMandatory; }
        }

        public object DefaultValue
        {
            get { return mDefaultValue; }
        }

        public List<Object> Values
        {
            get { return mValues; }
        }

		public object ValueOrDefaultValue()
		{
			return ValueOrDefaultValue(0);
		}

		/// <summary>
		/// Index is zero-based; when too few values exist, DefaultValue is returned, so index 0 on
		/// an empty list yields the default.
		/// </summary>
		public object ValueOrDefaultValue(int index)
		{
			if (Values.Count > index)
			{
				return Values[index];
			}

			return DefaultValue;
		}
    }
}
