/*
 * Base of the runtime model's objects: holds the web-service object that describes this one to the
 * clients, a localized description and help text, and chains the identifier to the parent's, so a
 * port "x" of processor "p" is known as "p.x".
 */
using System;

using Butler.Core.Localisation;
using Butler.WSContracts;

namespace Butler.Project.ServiceDescription
{
    [Serializable]
    public abstract class Descriptor<T> : IHierarchy, IDescription where T : ButlerWSObject
    {
        private IHierarchy mParent;

        protected Descriptor(string id, IHierarchy parent, Func<string, T> make)
        {
            mParent = parent;
            WSObject = make(id);
            Description = new LocalizedButlerString();
            Help = new LocalizedButlerString();
            WSObject.SetDescription(this);
            if (parent != null)
            {
                WSObject.Identifier.RequestParentId += ParentId;
            }
        }

        public T WSObject { get; private set; }

        public LocalizedButlerString Description { get; private set; }

        public LocalizedButlerString Help { get; private set; }

        public WSIdentifier Identifier
        {
            get { return WSObject.Identifier; }
        }

        string IDescription.GetName
        {
            get { return Description.Value; }
        }

        string IDescription.GetHelp
        {
            get { return Help.Value; }
        }

        // no vendor is kept for the runtime objects
        string IDescription.GetVendor
        {
            get { return null; }
        }

        private string ParentId()
        {
            return mParent.Identifier.HumanreadableUniqueId;
        }
    }
}
