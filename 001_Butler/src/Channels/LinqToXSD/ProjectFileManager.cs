/*
 * Exposes the root BLD element of a project file loaded through ManagerBase, adding no checks of
 * its own.
 */
namespace Butler.Channels.LinqToXSD
{
    using Butler.ProjectFile.V2.Xml;

    public class ProjectFileManager
        : ManagerBase<ProjectFileManager,Butler.ProjectFile.V2.Xml.BLD>
    {
        public Butler.ProjectFile.V2.Xml.BLD Project
        {
            get
            {
                return RootElement;
            }
        }


        protected override void ApplyCustomizedVerification()
        {
        }
    }
}
