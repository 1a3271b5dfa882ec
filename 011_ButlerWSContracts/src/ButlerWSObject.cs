/*
 * Base for the service objects. Each instance gets a WSIdentifier built from the given name and
 * may carry a WSDescription wrapped around an IDescription.
 */
using System;
using System.Runtime.Serialization;

namespace Butler.WSContracts
{
	[Serializable]
	[DataContract]
	public class ButlerWSObject
	{
		public ButlerWSObject(String idName)
		{
			Identifier = new WSIdentifier(idName);
		}

		[DataMember]
		public WSIdentifier Identifier { get; protected set; }

		[DataMember]
		public WSDescription Description { get; set; }

        public void SetDescription(IDescription desc)
        {
            Description = new WSDescription(desc);
        }

		/// <summary>
		/// Replaces the whole identifier, dropping the one made in the constructor.
		/// </summary>
		public void ExchangeIdentifier(WSIdentifier identifier)
		{
			Identifier = identifier;
		}
	}
}
