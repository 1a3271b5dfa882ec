/*
 * A typed parameter. Text written to it is parsed to its type (with the type info's display texts)
 * and every new value is announced through ParameterValueChanged.
 */
using System;

using Butler.Project.ServiceDescription;
using Butler.Project.TypeInfo;
using Butler.WSContracts.TypeInfo;

namespace Butler.Project.Application
{
    [Serializable]
    public class Parameter<T> : AbstractParameter
    {
        /// <summary>
        /// The current value, read by Value, Get and UntypedValue.
        /// </summary>
        private T mValue;

        /// <summary>
        /// Built on the first Set from WSObject.TypeInfo, so a TypeInfo change made after that
        /// first Set no longer reaches the parser.
        /// </summary>
        private Parser<T> mParser;

        /// <summary>
        /// The handlers are not serialized, so a deserialized parameter has none until they are
        /// added again.
        /// </summary>
        [field: NonSerialized()]
        public event Action<T> ParameterValueChanged;

        public Parameter(string id, IHierarchy parent, WSTypeInfo typeInfo)
            : base(id, parent)
        {
            WSObject.TypeInfo = typeInfo;
        }

        public T Value
        {
            get
            {
                return mValue;
            }

            set
            {
                mValue = value;
                // The handler list is copied before the null check, so an unsubscribe between the
                // check and the call cannot leave a null to invoke. Every assignment fires the
                // event, even one that repeats the current value.
                Action<T> changed = ParameterValueChanged;
                if (changed != null)
                {
                    changed(value);
                }
            }
        }

        public override string Get()
        {
            // A null value gives null instead of an empty string.
            return mValue == null ? null : mValue.ToString();
        }

        public override object UntypedValue
        {
            get { return mValue; }
        }

        public override void Set(string value)
        {
            if (mParser == null)
            {
                mParser = new Parser<T>(WSObject.TypeInfo);
            }

            Value = mParser.Parse(value);
        }
    }
}
