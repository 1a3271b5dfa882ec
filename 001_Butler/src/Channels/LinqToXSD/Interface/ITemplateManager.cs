namespace Butler.Channels.LinqToXSD.Interface
{
    /// <summary>
    /// Defines the requirements for and XSD Template manager provider.
    /// </summary>
    public interface ITemplateManager
    {
        /// <summary>
        /// Retrieves the manufacturer manager for this provider
        /// </summary>
        ManufacturerManager ManufacturerManager { get; }
        RealDeviceTemplateManager RealDeviceTemplates(string ManufacturerName, string DeviceKey);
    }
}
