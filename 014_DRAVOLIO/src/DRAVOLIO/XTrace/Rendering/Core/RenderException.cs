using System;
using System.Text;

namespace DRAVOLIO.XTrace.Rendering.Core
{
    /// <summary>
    /// レンダリング処理中に発生した例外。
    /// <para>例外発生時のフィールド情報を保持します。</para>
    /// </summary>
    public class RenderException : Exception
    {
        private string _fieldName;
        private Type _fieldType;
        private Type _fieldRenderingType;

        internal RenderException(string message, Support.RenderContext ctx, Exception innerException)
            : base(message, innerException)
        {
            _fieldName = ctx.FullName;
            _fieldType = ctx.FieldType;
            _fieldRenderingType = ctx.FieldRenderingType;
        }

        /// <summary>例外発生時のフィールド名。</summary>
        public string FieldName
        {
            get { return _fieldName; }
        }

        /// <summary>例外発生時のフィールドの型。</summary>
        public Type FieldType
        {
            get { return _fieldType; }
        }

        /// <summary>例外発生時のレンダリング対象の型。</summary>
        public Type FieldRenderingType
        {
            get { return _fieldRenderingType; }
        }

        /// <summary>フィールド情報を含むメッセージ。</summary>
        public override string Message
        {
            get
            {
                StringBuilder message = new StringBuilder();

                message.Append(base.Message);
                message.Append(Properties.Resources.FieldNameLabel);
                message.Append(_fieldName);

                if (_fieldType != null)
                {
                    message.Append(Properties.Resources.FieldTypeLabel);
                    message.Append(_fieldType.AssemblyQualifiedName);
                }

                message.Append(Properties.Resources.RightParenthesis);

                return message.ToString();
            }
        }
    }
}
