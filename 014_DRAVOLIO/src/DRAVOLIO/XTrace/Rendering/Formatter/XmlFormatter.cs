using System;
using System.Text;

using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Formatter
{
    /// <summary>
    /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter"/>の実装クラス。
    /// <para>フォーマット処理した結果を文字列で返します。XML形式。</para>
    /// </summary>
	public class XmlFormatter : IFormatter
	{
        private System.Text.StringBuilder _output;

        static string BuildXmlEncodeText(string text)
        {
            text = text.Replace(@"&", @"&amp;");
            text = text.Replace(@">", @"&gt;");
            text = text.Replace(@"<", @"&lt;");
            text = text.Replace(@"""", @"&quot;");
            text = text.Replace(@"'", @"&apos;");

            return text;
        }

        static string BuildIndent(int level)
        {
            return new System.String(' ', (level+1) * 4);
        }

        /// <summary>デフォルトコンストラクタ。</summary>
        public XmlFormatter()
        {
            _output = new StringBuilder();
            _output.Append("<?xml version=\"1.0\"?><root>");
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitMessage"/>
        public void EmitMessage(IFormatterContext ctx, string message)
        {
            if (message != null && message != string.Empty)
            {
                _output.Append(RenderManager.LINE_SEPARATOR);
                _output.Append(BuildIndent(ctx.Level));
                _output.Append("<o>");
                _output.Append(BuildXmlEncodeText(message));
                _output.Append("</o>");
            }
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitValueString"/>
        public void EmitValueString(string text)
        {
            _output.Append(BuildXmlEncodeText(text));
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.EmitElement"/>
        public void EmitElement(IFormatterContext ctx)
        {
            _output.Append(RenderManager.LINE_SEPARATOR);
            _output.Append(BuildIndent(ctx.Level));
            _output.Append("<o><f>");
            _output.Append(BuildXmlEncodeText(ctx.FieldName ?? ""));
            _output.Append("</f><t>");
            _output.Append(BuildXmlEncodeText(ctx.FieldValueTypeName));
            _output.Append("</t><v>");
            _output.Append(BuildXmlEncodeText(ctx.ObjectName));
            _output.Append("</v><s>");
            ctx.EmitType();
            _output.Append(RenderManager.LINE_SEPARATOR);
            _output.Append(BuildIndent(ctx.Level));
            _output.Append("</s></o>");
        }

        /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatter.BuildString"/>
        public string BuildString()
        {
            return _output.ToString() + "</root>";
        }
	}
}
