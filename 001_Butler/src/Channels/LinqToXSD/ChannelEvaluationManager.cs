/*
 * Gives typed access to a loaded channel evaluation document: the ChannelEvaluation property
 * returns the root element held by ManagerBase, and the verification hook adds no checks of its
 * own.
 */
using Microsoft.Xml.Schema.Linq;
using Butler.Channels.Xml.ChannelEvaluation;
using System.Xml.Schema;
using Butler.Channels.LinqToXSD.Interface;

namespace Butler.Channels.LinqToXSD
{
	/// <summary>
	/// Manager class for "file.ChannelEval_DOC" files
	/// </summary>
	public class ChannelEvaluationManager : ManagerBase<ChannelEvaluationManager, ChannelEvaluation>
	{
		#region Public Properties
		public ChannelEvaluation ChannelEvaluation
		{
			get
			{
				return rootTypedElement;
			}
		}
		#endregion Public Properties

		#region Public Methods
		#endregion Public Methods

		protected override void ApplyCustomizedVerification()
		{
		}

	}
}
