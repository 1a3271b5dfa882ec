/*
 * The untyped face of a parameter: read as text or value, written as text.
 */
using System;

using Butler.Project.ServiceDescription;
using Butler.WSContracts.Processor;

namespace Butler.Project.Application
{
    [Serializable]
    public abstract class AbstractParameter : Descriptor<WSParam>
    {
        protected AbstractParameter(string id, IHierarchy parent)
            : base(id, parent, s => new WSParam(s))
        {
        }

        public abstract string Get();

        public abstract object UntypedValue { get; }

        public abstract void Set(string value);
    }
}
