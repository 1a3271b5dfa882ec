/*
 * Declares two scripting services. Their SetData calls are request-reply rather than one-way.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Butler.Library.WSContracts.Scripting
{
  [ServiceContract(Namespace = "http://ixmetia.net/Butler/LogicalScripting",
    Name = "Butler.Library.Processors.LogicalScripting")]
  public interface ILogicalScriptingWS
  {
    /// <summary>
    /// A one-way WCF operation must return void, so returning a CompilerError forces the caller to
    /// wait for the service's answer.
    /// </summary>
    [OperationContract]
    CompilerError SetData(LogicalScriptingData data);

    [OperationContract]
    LogicalScriptingData GetData();
  }

  [ServiceContract(Namespace = "http://ixmetia.net/Butler/Scripting", Name = "Butler.Library.Processors.Scripting")]
  public interface IScriptingWS
  {
    [OperationContract]
    CompilerError SetData(ScriptingData data);

    [OperationContract]
    ScriptingData GetData();
  }
}
