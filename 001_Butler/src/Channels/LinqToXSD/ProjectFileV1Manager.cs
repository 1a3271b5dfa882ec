/*
 * Gives typed access to a version 1 project file: the Project property returns the root BLD
 * element held by ManagerBase, with no extra verification.
 */
using Microsoft.Xml.Schema.Linq;
using System.Xml.Schema;
using System.Xml;
using Butler.Channels.LinqToXSD.Interface;


namespace Butler.Channels.LinqToXSD
{
	public class ProjectFileV1Manager : ManagerBase<ProjectFileV1Manager, Butler.ProjectFile.V1.Xml.BLD>
	{
		#region Public Properties
		public Butler.ProjectFile.V1.Xml.BLD Project
		{
			get
			{
				return RootElement;
			}
		}
		#endregion	Public Properties
		#region Public Methods
		#endregion	Public Methods
		protected override void ApplyCustomizedVerification()
		{
		}
	}
}
