using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
	/// <summary>
	/// オブジェクトをトレース出力する内の文字列を、引用符で括るためのRendererの実装クラス
	/// </summary>
	public class QuotingStringRenderer : IValueRenderer
	{
		public void EmitElement(IValueRendererContext ctx)
		{
			ctx.EmitString(DRAVOLIO.XTrace.Rendering.Properties.Resources.Quoting + ctx.FieldValue.ToString() + DRAVOLIO.XTrace.Rendering.Properties.Resources.Quoting);

		}
	}
}
