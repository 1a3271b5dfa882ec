using System;

using DRAVOLIO.XTrace.Rendering;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Formatter;
using DRAVOLIO.XTrace.Rendering.Renderer;

namespace Support
{
    /// <summary>
    /// レンダリング処理中のフィールドごとのコンテキスト。
    /// </summary>
    internal class RenderContext : IFormatterContext, IValueRendererContext, IStructRendererContext, IContext
    {
        private RenderContext _parent;
        private IFormatter _formatter;
        private string _objectName;
        private string _fieldName;
        private Type _fieldType;
        private Type _renderingType;
        private object _fieldValue;
        private int _maxLevels;
        private int _level;
        private RendererSet _renderers;

        public void EmitError(string message)
        {
            if (message != null && message != string.Empty)
            {
                try
                {
                    _formatter.EmitValueString(message);
                }
                catch (Exception e)
                {
                    throw new RenderException(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToEmitError, this, e);
                }
            }
        }

        public void EmitMessage(string message)
        {
            if (message != null && message != string.Empty)
            {
                try
                {
                    _formatter.EmitMessage(CreateChildContext(), message);
                }
                catch (Exception e)
                {
                    throw new RenderException(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToEmitMessage, this, e);
                }
            }
        }

        public void EmitString(string text)
        {
            if (text != null && text != string.Empty)
            {
                try
                {
                    _formatter.EmitValueString(text);
                }
                catch (Exception e)
                {
                    throw new RenderException(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToEmitString, this, e);
                }
            }
        }

        public void EmitParameter(string fieldName, object fieldValue)
        {
            EmitParameter(fieldName, fieldValue, fieldValue != null ? fieldValue.GetType() : typeof(void));
        }

        public void EmitParameter(string fieldName, object fieldValue, Type fieldType)
        {
            RenderContext child = CreateFieldContext(fieldName, fieldType, fieldValue);

            try
            {
                _formatter.EmitElement(child);
            }
            catch (Exception e)
            {
                throw new RenderException(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToEmitParameter, child, e);
            }
        }

        public void EmitType()
        {
            EmitRenderers(_fieldType);
        }

        public void EmitBase()
        {
            if (_renderingType != null && _renderingType.BaseType != null)
            {
                EmitRenderers(_renderingType.BaseType);
            }
        }

        public void EmitInterface(Type interfaceType)
        {
            if (interfaceType.IsInterface && interfaceType.IsAssignableFrom(_fieldValue.GetType()))
            {
                EmitRenderers(interfaceType);
            }
        }

        public string FieldName
        {
            get { return _fieldName; }
        }

        public Type FieldType
        {
            get
            {
                if (_fieldType == null)
                    return typeof(void);

                return _fieldType;
            }
        }

        public Type FieldRenderingType
        {
            get
            {
                if (_renderingType == null)
                    return typeof(void);

                return _renderingType;
            }
        }

        public string FieldValueTypeName
        {
            get
            {
                Type type = _fieldValue != null ? _fieldValue.GetType() : typeof(void);
                return type.Name;
            }
        }

        public object FieldValue
        {
            get { return _fieldValue; }
        }

        public string ObjectName
        {
            get
            {
                if (_objectName == null)
                    return "";

                return _objectName;
            }
        }

        public int Level
        {
            get { return _level; }
        }

        public int MaxLevels
        {
            get { return _maxLevels; }
        }

        public bool IsMoreLevel()
        {
            return _level < _maxLevels;
        }

        public string FullName
        {
            get
            {
                if (_objectName != null && _objectName.Length > 0)
                    return _objectName + DRAVOLIO.XTrace.Rendering.Properties.Resources.FullNameSeparator + _fieldName;

                return _fieldName;
            }
        }

        internal RenderContext Parent
        {
            get { return _parent; }
        }

        internal string BuildOutput()
        {
            return _formatter.BuildString();
        }

        internal static int ClampMaxLevels(int maxLevels)
        {
            return Math.Min(500, Math.Max(0, maxLevels));
        }

        internal static RenderContext CreateRoot(IFormatterFactory factory, int maxLevels)
        {
            RenderContext root = new RenderContext(null,
                factory != null ? factory.Create() : RenderManager.GetInstance().DefaultFormatter.Create(),
                "", null, null, null, maxLevels, -1);

            return root;
        }

        private RenderContext(RenderContext parent, IFormatter formatter, string objectName, string fieldName, Type fieldType, object fieldValue, int maxLevels, int level)
        {
            _parent = parent;
            _formatter = formatter;
            _objectName = objectName;
            _fieldName = fieldName;
            _fieldType = fieldType;
            _fieldValue = fieldValue;
            _maxLevels = ClampMaxLevels(maxLevels);
            _level = level;
        }

        private RenderContext CreateFieldContext(string fieldName, Type fieldType, object fieldValue)
        {
            return new RenderContext(this, _formatter, FullName, fieldName, fieldType, fieldValue, _maxLevels, _level + 1);
        }

        internal RenderContext CreateChildContext()
        {
            return new RenderContext(this, _formatter, FullName, null, null, null, _maxLevels, _level + 1);
        }

        private bool IsCyclicReference()
        {
            for (RenderContext ctx = Parent; ctx != null; ctx = ctx.Parent)
            {
                if (object.ReferenceEquals(FieldValue, ctx.FieldValue))
                    return true;
            }

            return false;
        }

        private void EmitRenderers(Type type)
        {
            if (FieldValue == null)
            {
                _formatter.EmitValueString(RenderManager.GetInstance().NullReferenceMsgText);
                return;
            }

            if (IsCyclicReference())
            {
                _formatter.EmitValueString(RenderManager.GetInstance().CyclicReferenceMsgText);
                return;
            }

            _renderers = RenderManager.GetInstance().BuildRendererSet(this, type, _renderers);

            try
            {
                foreach (RendererSet.RendererEntry entry in _renderers)
                {
                    InvokeRenderer(entry.RenderedType, entry.Renderer);
                }
            }
            catch (Exception e)
            {
                throw new RenderException(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToRenderField, this, e);
            }
        }

        private void InvokeRenderer(Type renderingType, IRenderer renderer)
        {
            _renderingType = renderingType;

            if (renderer is IStructRenderer)
            {
                if (IsMoreLevel())
                {
                    ((IStructRenderer)renderer).EmitElement(this);
                    return;
                }

                _formatter.EmitValueString(RenderManager.GetInstance().OutputLimitationMsgText);
                return;
            }

            if (renderer is IValueRenderer)
            {
                ((IValueRenderer)renderer).EmitElement(this);
            }
        }
    }
}
