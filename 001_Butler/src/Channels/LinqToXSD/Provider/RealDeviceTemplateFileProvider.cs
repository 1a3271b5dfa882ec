/*
 * Resolves device template files and manufacturer data as XML under a base URI, set by the
 * constructor or read from a provider configuration element by Initialize. Templates sit at
 * RealDeviceTemplates/<manufacturer>/<device key>.xml relative to the base. Manufacturer data is
 * loaded lazily and cached.
 */
using System;
using Butler.Channels.LinqToXSD.Interface;
using Butler.Channels.Xml.Manufacturer;
using Butler.Channels.Xml.RealDeviceTemplate;
using Butler.Channels.Xml.Config;
using System.Configuration;
using System.Xml.Linq;

namespace Butler.Channels.LinqToXSD.Provider
{
    public class RealDeviceTemplateFileProvider : ITemplateManager, IProvider
    {
        private const string PARAM_BASEURI_KEY = "BaseURI";
        private const string PARAM_MANUFILE_KEY = "ManufacturerFile";

        Uri baseUri;
        Uri manufacturerURI;
        ManufacturerManager manuCache;

        /// <summary>
        /// Creates the provider as GeneralFactory does for a Config file; Initialize sets it up.
        /// </summary>
        public RealDeviceTemplateFileProvider()
        {
        }

        /// <summary>
        /// Creates a ITemplateManager for Real Device Templates using XML files 
        /// </summary>
        /// <param name="baseUri">File path to base of system</param>
        /// <param name="manufacturerDataUri">Manufacturer Data URI</param>
        public RealDeviceTemplateFileProvider(Uri baseUri, Uri manufacturerDataUri)
        {
            this.baseUri = baseUri;
            this.manufacturerURI = manufacturerDataUri;
        }

        public Uri BaseUri
        {
            get
            {
                return baseUri;
            }
            set
            {
                baseUri = value;
            }
        }

        public Uri ManufacturerDataUri
        {
            get
            {
                return manufacturerURI;
            }
            set
            {
                manufacturerURI = value;
            }
        }

        /// <summary>
        /// The Manufacturer Manager instance for this provider
        /// </summary>
        public ManufacturerManager ManufacturerManager
        {
            get
            {
                // Loaded once on first access and kept; changing ManufacturerDataUri or calling
                // Initialize afterwards does not reload it.
                if (manuCache == null)
                {
                    manuCache = ManufacturerManager.Load(manufacturerURI.AbsoluteUri);
                }
                return manuCache;
            }
        }

        public RealDeviceTemplateManager RealDeviceTemplates(string ManufacturerName, string DeviceKey)
        {
            Uri targetLocation;
            if (Uri.TryCreate(baseUri, String.Format("RealDeviceTemplates/{0}/{1}.xml", ManufacturerName, DeviceKey), out targetLocation))
            {
                try
                {
                    return RealDeviceTemplateManager.Load(targetLocation.ToString());
                }
                catch (System.IO.FileNotFoundException)
                {
                }
            }
            // Null covers both a URI that cannot be formed and a missing file; other load errors
            // propagate.
            return null;
        }

        public void Initialize(XElement parametersRoot)
        {
            String maniFile = String.Empty;
            ProviderType provType=null;
            try
            {
                // The explicit conversion reads the element as a provider configuration; if it
                // fails, the exception is swallowed and no parameters are read.
                provType = (ProviderType)parametersRoot;
            }
            catch { }
			if (provType != null)
            {
                foreach (ParameterType p in provType.Parameter)
                {
                    // Keys match case-sensitively, unknown keys are ignored, and a repeated key
                    // keeps its last value.
                    switch (p.key)
                    {
                        case RealDeviceTemplateFileProvider.PARAM_BASEURI_KEY:
                            // The BaseURI value must be an absolute URI, or the Uri constructor
                            // throws.
                            baseUri = new Uri(p.value);
                            break;
                        case RealDeviceTemplateFileProvider.PARAM_MANUFILE_KEY:
                            maniFile = p.value;
                            break;
                    }
                }
            }
            // ManufacturerFile resolves against the base like a template path: an absolute value
            // replaces the base, and an empty one leaves the base itself. Failure to form a URI is
            // reported as a configuration error.
            if (!Uri.TryCreate(baseUri, maniFile, out manufacturerURI))
            {
                throw new System.Configuration.ConfigurationErrorsException(
                    String.Format("Unable to create Manufacturer data URI based on '{0}' and {1}", baseUri, maniFile));
            }
        }
    }
}
