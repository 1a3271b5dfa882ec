/*
 * Searches the typed device document held as the root element for a parameter or communication
 * object, addressed by application key plus item key. Both finders flatten every application's
 * child list, keep the pairs whose two keys match, and return the first pair in document order or
 * null.
 */
namespace Butler.Channels.LinqToXSD
{
    using System.Collections.Generic;
    using System.Linq;
    using Butler.Channels.Xml.ETSDom;
    
    public class ParameterManager
        : ManagerBase<ParameterManager, Butler.Channels.Xml.ETSDom.Device>
    {
        public Butler.Channels.Xml.ETSDom.Device Device
        {
            get
            {
                return RootElement;
            }
        }

        protected override void ApplyCustomizedVerification()
        {
        }

        /// <summary>
        /// Example: appKey "A" and paramKey "P" pick parameter P only inside application A, even
        /// when another application also has a parameter keyed P.
        /// </summary>
        public UIParameterType FindParameterByKey(string appKey, string paramKey)
        {
            List<UIParameterType> rt = (from c in Device.Applications.Application.SelectMany(ap => { return ap.Parameters.Parameter; }, (ap, pt) => {return new {ap,pt};}).Where(c => c.ap.key == appKey && c.pt.key == paramKey) select c.pt).ToList();

            if (rt.Count > 0)
            {
                return rt.ElementAt(0);
            }

            return null;
        }

        /// <summary>
        /// Works like FindParameterByKey, but walks each application's CommunicationObjects list.
        /// </summary>
        public CommunicationObjectType FindCommunicationObjectByKey(string appKey, string coKey)
        {
            List<CommunicationObjectType> rt = (from c in Device.Applications.Application.SelectMany(ap => { return ap.CommunicationObjects.CommunicationObject; }, (ap, ct) => { return new { ap, ct }; }).Where(c => c.ap.key == appKey && c.ct.key == coKey) select c.ct).ToList();

            if (rt.Count > 0)
            {
                return rt.ElementAt(0);
            }

            return null;
        }
    }
}
