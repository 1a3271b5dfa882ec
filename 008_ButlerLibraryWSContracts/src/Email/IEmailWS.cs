/*
 * Declares the email service: SetData is a one-way write that returns at once, and GetData reads
 * the stored EmailData back.
 */
using System.ServiceModel;

namespace Butler.Library.WSContracts.Email
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Email", Name = "Butler.Library.Processors.Email")]
  public interface IEmailWS
  {
    [OperationContract(IsOneWay = true)]
    void SetData(EmailData data);

    [OperationContract]
    EmailData GetData();
  }
}
