/*
 * Holds one script as source text. New instances default to a C# template that declares a Script
 * class with an empty Process method.
 */
using System;
using System.Runtime.Serialization;
using Butler.WSContracts;

namespace Butler.Library.WSContracts.Scripting
{
  [Serializable]
  [DataContract]
  public class ScriptingData : IPersistable
  {
    public ScriptingData() => Script = "using System;\npublic class Script{\n  public void Process(){\n\n  }\n}";

    [DataMember]
    public string Script { get; set; }
  }
}
