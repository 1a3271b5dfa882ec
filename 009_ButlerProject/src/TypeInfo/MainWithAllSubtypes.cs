/*
 * Groups one main type with its subtypes keyed by int. The constructor creates both, so neither
 * property is null, and the private setters leave only their contents changeable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Butler.WSContracts.TypeInfo;

namespace Butler.Project.TypeInfo
{
    [Serializable]
    public class MainWithAllSubtypes
    {
        public MainWithAllSubtypes()
        {
            this.Main = new Maintype();
            this.Subtypes = new Dictionary<int, Subtype>();
        }

        public Maintype Main { get; private set; }
        public Dictionary<int, Subtype> Subtypes { get; private set; }
    }
}
