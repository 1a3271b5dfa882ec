using System.Linq;
using System.Xml.Linq;



namespace Butler.Channels.LinqToXSD.Interface
{
    /// <summary>
    /// Defines the requirements for and XSD database provider.
    /// </summary>
    public interface IProvider
    {
        /// <summary>
        /// Initializes the provider from a collection of Attributes (collected from the parameters section of the provider configuration element.
        /// </summary>
        /// <param name="parameters">A collection of Attributes</param>
        void Initialize(XElement parameters);
    }
}
