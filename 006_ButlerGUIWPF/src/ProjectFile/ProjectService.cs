/*
 * The project the configurator has open.
 */
namespace Butler.ProjectFile
{
    public static class ProjectService
    {
        public static Project CurrentProject { get; set; }
    }
}
