/*
 * Holds the object whose properties the properties pane shows.
 */
namespace Butler.GUI.Core.Services
{
    public static class PropertiesService
    {
        public static object SelectObject { get; set; }
    }
}
