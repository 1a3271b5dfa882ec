using System.Text;

using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Formatter
{
    /// <summary>
    /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter"/>の実装クラス。
    /// <para>フォーマット処理した結果を文字列で返します。</para>
    /// </summary>
	public class TextFormatter : IFormatter
	{
        private System.Text.StringBuilder _output;

        static private string BuildIndent(int level)
        {
            return new string(' ', level * 4);
        }

        /// <summary>デフォルトコンストラクタ。</summary>
        public TextFormatter()
        {
            _output = new StringBuilder();
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitMessage"/>
        public void EmitMessage(IFormatterContext ctx, string message)
        {
            if(message != null && message != string.Empty)
            {
                if(_output.Length > 0)
                    _output.Append(RenderManager.LINE_SEPARATOR);

                _output.Append(BuildIndent(ctx.Level));
                _output.Append(message);
            }
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitValueString"/>
        public void EmitValueString(string text)
        {
            _output.Append(text);
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitElement"/>
        public void EmitElement(IFormatterContext ctx)
        {
            if (_output.Length > 0)
                _output.Append(RenderManager.LINE_SEPARATOR);

            _output.Append(BuildIndent(ctx.Level));
            _output.Append(ctx.FieldName);
            _output.Append(RenderManager.FIELD_NAME_TYPE_SEPARATOR);
            _output.Append(ctx.FieldValueTypeName);
            _output.Append(RenderManager.TYPE_VALUE_SEPARATOR);
            ctx.EmitType();
            _output.Append(RenderManager.VALUE_SPACER);
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.BuildString"/>
        public string BuildString()
        {
            return _output.ToString();
        }
	}
}
