/*
 * Base for persistable objects that carry a serialized Data payload and copy selected members from
 * a deserialized instance into a live one. Members marked with CopySerializedDataAttribute are
 * found by reflection over the whole type hierarchy, cached per runtime type, and assigned one by
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;

namespace Welrelia.Core.Common.Application.Persistance.Interfaces
{
  [DataContract]
  public abstract class AbstractPersistable<T> : IPersistable where T: IPersistableData
  {
    public abstract void BeforeSerialization();
    public abstract void AfterDeserialization();

    #region Data

    [DataMember]
    public T Data { get; set; }

    #endregion

    #region Object copying

    /// <summary>
    /// Recurses into the base type before adding this type's members, so base members come first,
    /// and a derived member is skipped when one with the same name is already listed. The recursion
    /// also picks up private base members that GetMembers on the derived type does not return.
    /// </summary>
    private void GetAttributedMembers(Type type, Type attType, List<MemberInfo> infoList)
    {
      List<MemberInfo> mi = type.GetMembers(
          BindingFlags.Instance |
          BindingFlags.Public |
          BindingFlags.NonPublic
          ).
          Where(i => i.GetCustomAttributes(attType, false).Count() > 0).ToList();

      if (type.BaseType != null) 
          GetAttributedMembers(type.BaseType, attType, infoList);

      foreach (var item in mi)
        if (!infoList.Any(i => i.Name == item.Name))
          infoList.Add(item);
    }

    /// <summary>
    /// Filled once per runtime type and never cleared; each instance has its own cache.
    /// </summary>
    private Dictionary<Type, List<MemberInfo>> typeAttributedMembersDict = new Dictionary<Type, List<MemberInfo>>();

    /// <summary>
    /// Both arguments must have the same runtime type. Values are assigned directly, so
    /// reference-type members end up shared between the two objects, and members that are neither
    /// properties nor fields are ignored.
    /// </summary>
    protected virtual void CopySerializedData<M>(M deserializedItem, M newItem)
    {
      Type t = deserializedItem.GetType();
      if (t != newItem.GetType())
        throw new Exception("Type mismatch!");

      List<MemberInfo> attMembers = null;
      if( typeAttributedMembersDict.ContainsKey(t))
        attMembers = typeAttributedMembersDict[t];
      else
      {
        attMembers = new List<MemberInfo>();
        GetAttributedMembers(t, typeof(CopySerializedDataAttribute) , attMembers);
        typeAttributedMembersDict.Add(t, attMembers);
      }
      
      foreach (var item in attMembers)
      {
        var pi = item as PropertyInfo;
        var fi = item as FieldInfo;
        
        if (pi != null)
          pi.SetValue(newItem, pi.GetValue(deserializedItem, null), null);
        else
          if(fi != null)
            fi.SetValue(newItem, fi.GetValue(deserializedItem));
      }
    }

    #endregion
  }
}
