namespace Butler.Project.eib
{
    /// <summary>
    /// The short name the configurator shows for a communication object
    /// </summary>
    public partial class DeviceCommunicationObject
    {
        public string ShortName { get; set; }
    }
}
