using System;
using System.Collections;
using System.Reflection;
using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// Renders collection of properties of the object using reflection.
    /// </summary>
    public class ReflectingRenderer : IStructRenderer
    {
        public class Factory : IRendererFactory, ISetup
        {
            #region attributes

            private AccessLevel _pubFldAccessLvl;
            private AccessLevel _pubProAccessLvl;
            private bool _emitStatic;
            private bool _emitBase;
            private bool _emitFlds;
            private Type _emitBaseClassesUpTo;
            private RenderingTypeMode m_renderingTypeMode;
            #endregion

            public Factory()
            {
                _pubFldAccessLvl = AccessLevel.Public;
                _pubProAccessLvl = AccessLevel.Public;
                _emitFlds = true;
                m_renderingTypeMode = RenderingTypeMode.FieldType;
            }

            public Factory(RenderingTypeMode renderingTypeMode)
            {
                _pubFldAccessLvl = AccessLevel.Public;
                _pubProAccessLvl = AccessLevel.Public;
                _emitFlds = true;
                m_renderingTypeMode = RenderingTypeMode.FieldType;
                m_renderingTypeMode = renderingTypeMode;
            }

            public Factory(
                AccessLevel fieldAccessLevel,
                AccessLevel propertyAccessLevel,
                bool includeStaticMembers,
                bool emitBaseClassesObjectState,
                bool includeFields,
                RenderingTypeMode renderingTypeMode)
            {
                _pubFldAccessLvl = AccessLevel.Public;
                _pubProAccessLvl = AccessLevel.Public;
                _emitFlds = true;
                m_renderingTypeMode = RenderingTypeMode.FieldType;
                _pubFldAccessLvl = fieldAccessLevel;
                _pubProAccessLvl = propertyAccessLevel;
                _emitStatic = includeStaticMembers;
                _emitBase = emitBaseClassesObjectState;
                _emitFlds = includeFields;
                m_renderingTypeMode = renderingTypeMode;
            }

            public Factory(
                AccessLevel fieldAccessLevel,
                AccessLevel propertyAccessLevel,
                bool includeStaticMembers,
                bool emitBaseClassesObjectState,
                Type emitBaseClassesUpTo,
                RenderingTypeMode renderingTypeMode)
            {
                _pubFldAccessLvl = AccessLevel.Public;
                _pubProAccessLvl = AccessLevel.Public;
                _emitFlds = true;
                m_renderingTypeMode = RenderingTypeMode.FieldType;
                _pubFldAccessLvl = fieldAccessLevel;
                _pubProAccessLvl = propertyAccessLevel;
                _emitStatic = includeStaticMembers;
                _emitBase = emitBaseClassesObjectState;
                _emitBaseClassesUpTo = emitBaseClassesUpTo;
                m_renderingTypeMode = renderingTypeMode;
            }

            public Factory(
                AccessLevel fieldAccessLevel,
                AccessLevel propertyAccessLevel,
                bool includeStaticMembers,
                bool emitBaseClassesObjectState,
                string emitBaseClassesUpToName,
                RenderingTypeMode renderingTypeMode)
            {
                _pubFldAccessLvl = AccessLevel.Public;
                _pubProAccessLvl = AccessLevel.Public;
                _emitFlds = true;
                m_renderingTypeMode = RenderingTypeMode.FieldType;
                _pubFldAccessLvl = fieldAccessLevel;
                _pubProAccessLvl = propertyAccessLevel;
                _emitStatic = includeStaticMembers;
                _emitBase = emitBaseClassesObjectState;

                SetEmitBaseClassesUpToName(emitBaseClassesUpToName);

                m_renderingTypeMode = renderingTypeMode;
            }

            #region ISetup Members

            /// <summary>
            /// Method to be called by factory method to Setup self.
            /// </summary>
            public void Setup(Hashtable properties)
            {
                string strValue;
                try
                {
                    strValue = properties[RendererPropertyEnum.Field_Access_Level.ToString()] as string;
                    if (strValue != null)
                    {
                        _pubFldAccessLvl = (AccessLevel)Enum.Parse(typeof(AccessLevel), strValue, true);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Field_Access_Level.ToString(), e);
                }

                try
                {
                    strValue = properties[RendererPropertyEnum.Property_Access_Level.ToString()] as string;
                    if (strValue != null)
                    {
                        _pubProAccessLvl = (AccessLevel)Enum.Parse(typeof(AccessLevel), strValue, true);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Property_Access_Level.ToString(), e);
                }


                try
                {
                    strValue = properties[RendererPropertyEnum.Include_Static_Members.ToString()] as string;
                    if (strValue != null)
                    {
                        _emitStatic = bool.Parse(strValue);
                    }
                }
                catch(Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Include_Static_Members.ToString(), e);
                }

                try
                {
                    strValue = properties[RendererPropertyEnum.Emit_Base_Classes_Object_State.ToString()] as string;
                    if (strValue != null)
                    {
                        _emitBase = bool.Parse(strValue);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Emit_Base_Classes_Object_State.ToString(), e);
                }

                try
                {
                    strValue = properties[RendererPropertyEnum.Include_Fields.ToString()] as string;
                    if (strValue != null)
                    {
                        _emitFlds = bool.Parse(strValue);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Include_Fields.ToString(), e);
                }

                try
                {
                    strValue = properties[RendererPropertyEnum.Emit_Base_Classes_Up_To_Name.ToString()] as string;
                    if (strValue != null)
                    {
                        SetEmitBaseClassesUpToName(strValue);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.Emit_Base_Classes_Up_To_Name.ToString(), e);
                }

                try
                {
                    strValue = properties[RendererPropertyEnum.RenderingType_Mode.ToString()] as string;
                    if (strValue != null)
                    {
                        m_renderingTypeMode = (RenderingTypeMode)Enum.Parse(typeof(RenderingTypeMode), strValue);
                    }
                }
                catch (Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(RendererPropertyEnum.RenderingType_Mode.ToString(), e);
                }
            }
            #endregion

            private bool SetEmitBaseClassesUpToName(string emitBaseClassesUpToName)
            {
                if (emitBaseClassesUpToName == null || emitBaseClassesUpToName == string.Empty)
                {
                    RenderManager.GetInstance().Logger.Warn("Cannot set type with empty type name.");
                    return false;
                }
                Type emitBaseClassesUpTo = Type.GetType(emitBaseClassesUpToName);
                if (emitBaseClassesUpTo == null)
                {
                    RenderManager.GetInstance().Logger.Warn("Type not found, cannot set type with name: " +
                        emitBaseClassesUpToName + " type: " + emitBaseClassesUpToName);
                    return false;
                }
                else
                {
                    _emitBaseClassesUpTo = emitBaseClassesUpTo;
                    return true;
                }
            }

            #region IRendererFactory Members

            public IRenderer Create()
            {
                return new ReflectingRenderer(_pubFldAccessLvl, _pubProAccessLvl, _emitStatic, _emitBase, _emitFlds, _emitBaseClassesUpTo, m_renderingTypeMode);
            }
            #endregion
        }

        /// <summary>
        /// Mod to determine type of object to forward.
        /// </summary>
        public enum RenderingTypeMode
        {
            /// <summary>
            /// Use standard behavior, attempt to use actual object type.
            /// </summary>
            Full,
            FieldType,
            FieldRenderingType,
        }

        /// <summary>
        /// Access level up to which members are emitted.
        /// </summary>
        public enum AccessLevel
        {
            None = 0,
            Public = 1,
            FamOrAssem = 2,
            Assembly = 3,
            Family = 4,
            FamAndAssem = 5,
            Private = 6,
        }

        #region Attributes

        /// <summary>
        /// The particular attribute that can be placed on a field/property instance to indicate that the 
        /// name/value pair for should be emited using the declared type instead of the actual type.
        /// </summary>
        [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
        public class RenderAsDeclaredTypeAttribute : Attribute
        {
        }
        #endregion


        #region public methods


        /// <summary>
        /// Construct default renderer, public fields and properties 
        /// excluding static.
        /// </summary>
        public ReflectingRenderer()
        {
            _pubFldAccessLvl = AccessLevel.Public;
            _pubProAccessLvl = AccessLevel.Public;
            _emitFlds = true;
            m_renderingTypeMode = RenderingTypeMode.FieldType;
        }

        #endregion


        #region private methods
        private ReflectingRenderer(
            AccessLevel fieldAccessLevel,
            AccessLevel propertyAccessLevel,
            bool includeStaticMembers,
            bool emitBaseClassesObjectState,
            bool includeFields,
            Type emitBaseClassesUpTo,
            RenderingTypeMode renderingTypeMode)
        {
            _pubFldAccessLvl = AccessLevel.Public;
            _pubProAccessLvl = AccessLevel.Public;
            _emitFlds = true;
            m_renderingTypeMode = RenderingTypeMode.FieldType;
            _pubFldAccessLvl = fieldAccessLevel;
            _pubProAccessLvl = propertyAccessLevel;
            _emitStatic = includeStaticMembers;
            _emitBase = emitBaseClassesObjectState;
            _emitFlds = includeFields;
            _emitBaseClassesUpTo = emitBaseClassesUpTo;
            m_renderingTypeMode = renderingTypeMode;
        }


        private void RenderType(IStructRendererContext context, Type currentType)
        {
            if (context.FieldValue == null || currentType == null || currentType == typeof(object))
            {
                return;
            }

            if (_emitBase)
            {
                EmitFieldAttributes(context, currentType);
            }

            if (_emitFlds && _pubFldAccessLvl > 0)
            {
                EmitFields(context, currentType);
            }

            if (_pubProAccessLvl > 0)
            {
                EmitProperties(context, currentType);
            }

            if (_emitBase)
            {
                if (_emitBaseClassesUpTo == null || _emitBaseClassesUpTo != currentType.BaseType)
                {
                    RenderType(context, currentType.BaseType);
                }
            }
        }

        private void EmitFieldAttributes(IStructRendererContext context, Type currentType)
        {
            object[] attributes = currentType.GetCustomAttributes(false);
            foreach (object attribute in attributes)
            {
                string attributeName = attribute.GetType().Name;
                attributeName = "$" + attributeName.Remove(attributeName.Length - 9, 9) + "$";
                context.EmitParameter(attributeName, attribute);
            }
        }

        private void EmitFields(IStructRendererContext context, Type currentType)
        {
            FieldInfo[] fields = currentType.GetFields(
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static
                | BindingFlags.NonPublic | BindingFlags.Public);
            foreach (FieldInfo fieldInfo in fields)
            {
                string fieldName = fieldInfo.Name;
                Type fieldDeclaredType = fieldInfo.FieldType;
                object fieldValue = null;
                if ((!fieldInfo.IsStatic || _emitStatic))
                {
                    // check if should emit field.
                    if ((fieldInfo.IsPublic && _pubFldAccessLvl >= AccessLevel.Public)
                        || (fieldInfo.IsFamilyOrAssembly && _pubFldAccessLvl >= AccessLevel.FamOrAssem)
                        || (fieldInfo.IsAssembly && _pubFldAccessLvl >= AccessLevel.Assembly)
                        || (fieldInfo.IsFamily && _pubFldAccessLvl >= AccessLevel.Family)
                        || (fieldInfo.IsFamilyAndAssembly && _pubFldAccessLvl >= AccessLevel.FamAndAssem)
                        || (fieldInfo.IsPrivate && _pubFldAccessLvl >= AccessLevel.Private)
                        )
                    {
                        // should emit field, but does the field throw excaptions when trying to get value?
                        try
                        {
                            fieldValue = fieldInfo.GetValue(context.FieldValue);

                            Type type = fieldDeclaredType;
                            if ((Attribute.GetCustomAttribute(fieldInfo, typeof(RenderAsDeclaredTypeAttribute), false) == null)
                                && fieldValue != null)
                            {
                                // if declared not to render as declared type and 
                                // value is not null; then use the render type.
                                type = fieldValue.GetType();
                            }
                            context.EmitParameter(
                                fieldName,
                                fieldValue,
                                type);
                        }
                        catch (TargetException)
                        {
                        }
                        catch (NotSupportedException)
                        {
                        }
                        catch (FieldAccessException)
                        {
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
        }

        private void EmitProperties(IStructRendererContext context, Type currentType)
        {
            PropertyInfo[] properties = currentType.GetProperties(
            BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static
            | BindingFlags.NonPublic | BindingFlags.Public);
            foreach (PropertyInfo propertyInfo in properties)
            {
                string propertyName = propertyInfo.Name;
                Type propertyDeclaredType = propertyInfo.PropertyType;
                object propertyValue = null;
                try
                {

                    // check if get method exists and is defined on current currentType.
                    MethodInfo getMethod = propertyInfo.GetGetMethod(true);
                    if (getMethod != null && getMethod == getMethod.GetBaseDefinition())
                    {
                        if ((!getMethod.IsStatic || _emitStatic))
                        {
                            // check if should emit property value.
                            if ((getMethod.IsPublic && _pubProAccessLvl >= AccessLevel.Public)
                                || (getMethod.IsFamilyOrAssembly && _pubProAccessLvl >= AccessLevel.FamOrAssem)
                                || (getMethod.IsAssembly && _pubProAccessLvl >= AccessLevel.Assembly)
                                || (getMethod.IsFamily && _pubProAccessLvl >= AccessLevel.Family)
                                || (getMethod.IsFamilyAndAssembly && _pubProAccessLvl >= AccessLevel.FamAndAssem)
                                || (getMethod.IsPrivate && _pubProAccessLvl >= AccessLevel.Private)
                                )
                            {
                                // should emit property, but does the property throw excaptions 
                                // when trying to get property value?
                                try
                                {
                                    propertyValue = propertyInfo.GetValue(context.FieldValue, null);


                                    Type type = propertyDeclaredType;
                                    if ((Attribute.GetCustomAttribute(propertyInfo, typeof(RenderAsDeclaredTypeAttribute), false) == null)
                                        && propertyValue != null)
                                    {
                                        // if declared not to render as declared type and 
                                        // value is not null; then use the render type.
                                        type = propertyValue.GetType();
                                    }
                                    context.EmitParameter(
                                        propertyName,
                                        propertyValue,
                                        type);
                                }
                                // ignore these exceptions; can happen when getting property value.
                                catch (ArgumentException)
                                {
                                }
                                catch (MethodAccessException)
                                {
                                }
                                catch (TargetException)
                                {
                                }
                                catch (TargetParameterCountException)
                                {
                                }
                                catch (TargetInvocationException)
                                {
                                }
                            }
                        }
                    }
                }
                catch (RenderException ex)
                {
                    // re-throw RenderExceptions.
                    throw ex;
                }
                catch (Exception ex)
                {
                    // log exception and continue.
                    string logMessage = context.FullName + "." + propertyName + " thows" + propertyDeclaredType.Name + "." + ex.Message;
                    log4net.Util.LogLog.Debug(typeof(ReflectingRenderer), logMessage);
                }
            }
        }

        #endregion

        #region IStructRenderer Members

        /// <summary>
        /// Emits name/value pair for each field in the context.FieldValue.
        /// Emits names of fields and the field values.
        /// </summary>
        /// <param name="context">The currentType context to render.</param>
        public void EmitElement(IStructRendererContext context)
        {
            if (m_renderingTypeMode == RenderingTypeMode.Full)
            {
                RenderType(context, context.FieldValue.GetType());
            }
            else if (m_renderingTypeMode == RenderingTypeMode.FieldType)
            {
                RenderType(context, context.FieldType);
            }
            else if (m_renderingTypeMode == RenderingTypeMode.FieldRenderingType)
            {
                RenderType(context, context.FieldRenderingType);
            }
        }
        #endregion

        #region attributes

        private AccessLevel _pubFldAccessLvl = AccessLevel.Public;
        private AccessLevel _pubProAccessLvl = AccessLevel.Public;
        private bool _emitStatic = false;
        private bool _emitBase = false;
        private bool _emitFlds = false;
        private Type _emitBaseClassesUpTo = null;
        #endregion

        RenderingTypeMode m_renderingTypeMode = RenderingTypeMode.FieldType;
    }
}
