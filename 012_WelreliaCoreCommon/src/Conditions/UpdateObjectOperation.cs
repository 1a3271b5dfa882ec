/*
 * Binds an object, one of its properties found by reflection and a value, checks them once in the
 * constructor, and writes the value when Execute runs.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Welrelia.Core.Common.Conditions
{
    public class UpdateObjectOperation : ConditionOperation
    {
        private object mUpdateObject;
        private PropertyInfo mPropertyInfo;
        private object mValue;

        /// <summary>
        /// Arguments are checked in order: a null object is reported before a null property name,
        /// and a missing property raises MissingMethodException.
        /// </summary>
        public UpdateObjectOperation(object updateObject, string updatePropertyName, object updateValue)
        {
            if (updateObject == null) 
                throw new ArgumentNullException("updateObject");

            mUpdateObject = updateObject;

            if (updatePropertyName == null) 
                throw new ArgumentNullException("updatePropertyName");

            // look for a property declared on the type itself first
            mPropertyInfo = updateObject.GetType().GetProperty(updatePropertyName,
                BindingFlags.NonPublic |
                BindingFlags.Instance |
                BindingFlags.Public |
                BindingFlags.Static |
                BindingFlags.DeclaredOnly);
            // Not declared on the type itself, try the default lookup.
            if (mPropertyInfo == null)
			    mPropertyInfo = updateObject.GetType().GetProperty(updatePropertyName); 
            // we definetly don't have the property requested
            if (mPropertyInfo == null)
                throw new MissingMethodException(updateObject.GetType().Name, updatePropertyName);

            // A null value skips the type check below and is accepted for any property.
            mValue = updateValue; 

            //might happen if property type is object -> but should be OK...
            if (mValue != null && !mPropertyInfo.PropertyType.IsAssignableFrom(mValue.GetType()))
                throw new Exception("The property to update and the UpdateValue are not of the same type.");
        }

        public object UpdateObject
        {
            get { return mUpdateObject; }
        }

        public PropertyInfo PropertyInfo
        {
            get { return mPropertyInfo; }
        }

        public object Value
        {
            get { return mValue; }
        }

        public override void Execute()
        {
            // The target and value captured at construction are used on every call, so repeated
            // Execute calls write the same value again.
            mPropertyInfo.SetValue(mUpdateObject, mValue, null);
        }
    }
}
