using System;

using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// <see cref="DRAVOLIO.XTrace.Rendering.Renderer.IValueRenderer">IValueRenderer</see>の実装クラス。
    /// <para>
    /// <see cref="System.Enum">System.Enum</see>をレンダリングします。
    /// </para>
    /// </summary>
	public class EnumRenderer : IValueRenderer
	{
        /// <summary>
        /// <see cref="System.Enum">System.Enum</see>派生クラスのオブジェクトは文字列に変換して出力します。
        /// <para>名前の文字列に続いて、値を示す数値が続きます。</para>
        /// </summary>
        /// <param name="ctx"><see cref="DRAVOLIO.XTrace.Rendering.RenderManager.Render"/>メソッドから渡されるコンテキスト。</param>
        public void EmitElement(IValueRendererContext ctx)
        {
            if (ctx.FieldValue is System.Enum)
            {
                System.Enum value = (System.Enum)ctx.FieldValue;

                ctx.EmitString(System.Enum.Format(value.GetType(), value, "g") + DRAVOLIO.XTrace.Rendering.Properties.Resources.MarkedConnectionToTheNumber + System.Enum.Format(value.GetType(), value, "D")+DRAVOLIO.XTrace.Rendering.Properties.Resources.RightParenthesis);
            }
            else
            {
                ctx.EmitError(DRAVOLIO.XTrace.Rendering.Properties.Resources.InvalidRenderMarker +
                    GetType().AssemblyQualifiedName +
                    DRAVOLIO.XTrace.Rendering.Properties.Resources.CanNotBeRenderedObjectMarker + 
                    ctx.FieldValue.GetType().AssemblyQualifiedName +
                    DRAVOLIO.XTrace.Rendering.Properties.Resources.InvalidTypeSuffix);
            }
        }
	}
}
