/*
 * Gives typed access to service and provider configuration and looks up the provider that a named
 * service refers to.
 */
using System;
using Butler.Channels.Xml.Config;
using Microsoft.Xml.Schema.Linq;
using System.Xml.Schema;
using Butler.Channels.LinqToXSD.Interface;
using System.Linq;


namespace Butler.Channels.LinqToXSD {
	/// <summary>
	/// Manager class for "Config.ConfiguratorLib" files
	/// </summary>
	public class ConfigManager : ManagerBase<ConfigManager, ServiceLayer>
	{

		#region Public Properties
		public ServiceLayer ServiceLayer
		{
			get
			{
				return RootElement;
			}
		}
		#endregion	Public Properties

		#region Public Methods
        public ProviderType GetProviderForService(string serviceName)
        {
            // Joins every service with every provider, e.g. a service named "Storage" whose
            // provider attribute is "Xml" yields each provider named "Xml".
            var providers = from s in ServiceLayer.Services   // Service Type
                            from sv in s.Service
                            from p in ServiceLayer.Providers // Provider Type
                            from pv in p.Provider
                            where sv.name == serviceName && pv.name == sv.provider
                            select pv;

            // Returns the first match in document order, or null when the service or the provider
            // it names is absent.
            if (providers.Count() > 0)
            {
                return providers.ElementAt(0);
            }
            return null;
        }
		#endregion	Public Methods

		protected override void ApplyCustomizedVerification()
		{
		}
	}
}
