using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace Butler.Core.Localisation
{
    /// <summary>
    /// Looks up localized strings in the registered resources
    /// </summary>
    public static class Manager
    {
        private static List<ResourceManager> mResources = new List<ResourceManager>();

        /// <summary>
        /// Registers resources to search.
        /// </summary>
        public static void Add(ResourceManager resources)
        {
            lock (mResources)
                mResources.Add(resources);
        }

        /// <summary>
        /// Gets the string of the given culture or of its parent cultures (not the invariant one), null if there is none.
        /// </summary>
        public static string GetResString(string id, CultureInfo culture)
        {
            lock (mResources)
            {
                for (CultureInfo c = culture; c != null; c = c.Parent.Name == "" ? null : c.Parent)
                {
                    foreach (ResourceManager resources in mResources)
                    {
                        ResourceSet set = resources.GetResourceSet(c, true, false);
                        string text = set == null ? null : set.GetString(id);
                        if (text != null)
                            return text;
                    }
                }
            }
            return null;
        }
    }
}
