using System;
using Support;

namespace DRAVOLIO.XTrace.Rendering
{

    /// <summary>
    /// Used to define what should be sent to the Level Renderers.
    /// </summary>
    public class Render
    {
        private string _argumentName;
        private object _argumentValue;
        private Render[] _argumentChildren;
        private Type _argumentTypeDeclared;
        private string _preMessage;

        private int _maxLevels;
        private Formatter.IFormatterFactory _formatterFactory;

        // only constructor; force argument name and value.
        private Render(string argumentName, object argumentValue, Render[] renderItems)
        {
            _argumentName = argumentName;
            _argumentValue = argumentValue;
            _argumentChildren = renderItems;
            _argumentTypeDeclared = (argumentValue != null)? argumentValue.GetType() : null;
            _preMessage = "";
            _maxLevels = RenderManager.GetInstance().MaxLevels;
            _formatterFactory = null;
        }

        /// <summary>
        /// Used to create a Rendery for a specified argument name and argument value.
        /// </summary>
        /// <param name="argumentName">Argument name that designates argument value.</param>
        /// <param name="argumentValue">Argument value that is of objects.</param>
        public Render(string argumentName, object argumentValue)
            : this(argumentName, argumentValue, null)
         {
         }

		/// <summary>
		/// Used to create a Rendery for a specified arguments.
		/// </summary>
		/// <param name="renderItems">Unamed arguments to render.</param>
		public Render(params Render[] renderItems)
			: this(null, null, renderItems)
		{
		}

		/// <summary>
		/// Accessor to get object in Render defition.
		/// </summary>
		public object Argument
		{
			get { return _argumentValue; }
		}


		/// <summary>
		/// Accessor to get object name in Render defition.
		/// </summary>
		public string ArgumentName
		{
			get { return (_argumentName == null) ? "" : _argumentName; }
		}

        /// <summary>
        /// Accessor to object declared type.
        /// </summary>
        public Type ArgumentType
        {
            get { return _argumentTypeDeclared; }
            set { SetArgumentType(value); }
        }

        /// <summary>
        /// Setter to object declared type.
        /// </summary>
        public Render SetArgumentType(Type argumentType)
        {
            _argumentTypeDeclared = argumentType;
            return this;
        }

        /// <summary>
        /// Accessor to a message that preceds the rendering given self.
        /// </summary>
        public string Message
        {
            get { return (_preMessage == null) ? "" : _preMessage; }
            set { SetMessage(value); }
        }

        /// <summary>
        /// Setter to a message that preceds the rendering given self.
        /// </summary>
        public Render SetMessage(string message)
        {
            _preMessage = message;
            return this;
        }

        /// <summary>
        /// Accessor to the maximum levels a Renderer will go in rendering.
        /// </summary>
        public int MaxLevels
        {
            get { return _maxLevels; }
            set { SetMaxLevels(value); }
        }

        /// <summary>
        /// Setter to the maximum levels a Renderer will go in rendering.
        /// </summary>
        public Render SetMaxLevels(int maxLevels)
        {
            _maxLevels = maxLevels;
            return this;
        }

        /// <summary>
        /// Accessor to the IFormatterFactory Constructor.
        /// </summary>
        public Formatter.IFormatterFactory Formatter
        {
            get { return _formatterFactory; }
            set { SetFormatter(value); }
        }

        /// <summary>
        /// Setter to the IFormatterFactory Constructor.
        /// </summary>
        public Render SetFormatter(Formatter.IFormatterFactory formatter)
        {
            _formatterFactory = formatter;
            return this;
        }

        /// <summary>
        /// Adds a named argument to the render; a single argument becomes the first of the list.
        /// </summary>
        public Render Add(string argumentName, object argumentValue)
        {
            if (_argumentChildren == null)
                _argumentChildren = new Render[] { new Render(_argumentName, _argumentValue).SetArgumentType(_argumentTypeDeclared) };

            Render[] children = new Render[_argumentChildren.Length + 1];
            _argumentChildren.CopyTo(children, 0);
            children[_argumentChildren.Length] = new Render(argumentName, argumentValue);
            _argumentChildren = children;
            return this;
        }

        /// <summary>
        /// Returns the render.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            try
            {
                if (_argumentChildren == null)
                {
                    RenderContext context = RenderContext.CreateRoot(this.Formatter, MaxLevels);
                    context.EmitMessage(Message);
                    context.EmitParameter(ArgumentName, Argument, ArgumentType);

                    result = context.BuildOutput();
                }
                else
                {
                    RenderContext context = RenderContext.CreateRoot(this.Formatter, MaxLevels);
                    BuildContext(this, context);

                    result = context.BuildOutput();
                }
            }
            catch (Exception e)
            {
                result = e.ToString();
            }
            return result;
        }

        /// <summary>
        /// Private recrusive method to build context from children Render Items.
        /// </summary>
        private static void BuildContext(Render renderItem, RenderContext context)
        {
            context.EmitMessage(renderItem.Message);

            foreach (Render item in renderItem._argumentChildren)
            {
                if (item._argumentChildren == null)
                {
                    context.EmitMessage(item.Message);
                    context.EmitParameter(item.ArgumentName, item.Argument, item.ArgumentType);
                }
                else
                {
                    BuildContext(item, context);
                }
            }
        }
    }
}
