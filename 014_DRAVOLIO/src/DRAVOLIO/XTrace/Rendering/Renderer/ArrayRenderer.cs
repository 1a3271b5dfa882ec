using System;

using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
    /// <summary>
    /// <see cref="DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer">IStructRenderer</see>の実装クラス。
    /// <para>
    /// 配列をレンダリングします。
    /// </para>
    /// </summary>
    /// <remarks>
    /// <para>配列に含めるフィールド数の制限値は<see cref="DRAVOLIO.XTrace.Rendering.Renderer.IStructRenderer">IStructRenderer</see>の実装クラスに渡される
    /// <see cref="DRAVOLIO.XTrace.Rendering.Core.IStructRendererContext">IStructRendererContext</see>の内容による影響を受けます。</para>
    /// </remarks>
	public class ArrayRenderer : IStructRenderer
	{
        private int _maxItems;

        /// <summary>
        /// デフォルトコンストラクタ。
        /// <para>要素リストの要素数に制限を行いません。</para>
        /// </summary>
        public ArrayRenderer()
        {
            _maxItems = -1;
        }

        private ArrayRenderer(int maxItems)
        {
            _maxItems = -1;
            _maxItems = maxItems;
        }

        /// <summary>
        /// 配列として展開できる型はSystem.Arrayに準拠する型です。
        /// これを満たさない場合は内部的にエラー情報をレンダリング結果として出力します。
        /// </summary>
        /// <param name="ctx"><see cref="DRAVOLIO.XTrace.Rendering.RenderManager.Render"/>メソッドから渡されるコンテキスト。</param>
        public void EmitElement(IStructRendererContext ctx)
        {
            if (ctx.FieldValue.GetType().IsArray)
            {
                System.Array arr = (System.Array)ctx.FieldValue;
                int count = 0;

                Scan(ctx, arr, ref count, 0, new int[arr.Rank], DRAVOLIO.XTrace.Rendering.Properties.Resources.PREFIX_ITEM);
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

        private void Scan(IStructRendererContext ctx, System.Array obj, ref int count, int level, int[] indices, string prefixFieldName)
        {
            if (level > 0)
            {
                // prefixFieldNameの次の要素は"."で
                prefixFieldName += DRAVOLIO.XTrace.Rendering.Properties.Resources.FIELD_NAME_SPACER;
            }

            for (int i = obj.GetLowerBound(level); i <= obj.GetUpperBound(level); i++)
            {
                if (_maxItems >= 0 && count >= _maxItems)
                    break;

                // 次のindexでの位置にフォーカスする
                indices[level] = i;

                if(level < obj.Rank-1)
                {
                    Scan(ctx, obj, ref count, level+1, indices, prefixFieldName + i); 
                }
                else
                {
                    ctx.EmitParameter(prefixFieldName + i + DRAVOLIO.XTrace.Rendering.Properties.Resources.FIELD_NAME_RIGHT_BORDER, obj.GetValue(indices));
                    count++;
                }

            }
        }

        /// <summary>
        /// ファクトリ。
        /// <para>プロパティにより<see cref="ArrayRenderer"/>クラスの生成ルールを指定できます。</para>
        /// </summary>
        public class Factory : IRendererFactory, DRAVOLIO.XTrace.Rendering.Core.ISetup
        {
            private int _maxItems;

            /// <summary>
            /// デフォルトコンストラクタ。
            /// <para><see cref="ArrayRenderer"/>のコンストラクタは、要素リストの要素数に制限を行いません。</para>
            /// </summary>
            public Factory()
            {
                _maxItems = -1;
            }

            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="maxItems">このファクトリが生成する<see cref="ArrayRenderer"/>に指定する要素の最大出力回数。-1を指定すれば無制限。(既定値)</param>
            public Factory(int maxItems)
            {
                _maxItems = -1;
                _maxItems = maxItems;
            }

            /// <summary>
            /// ファクトリインスタンスの設定実装。
            /// </summary>
            /// <param name="properties">
            /// ファクトリに依存するプロパティ情報。
            /// <para>このクラスはMAX_ITEMS_PROPERTYというプロパティ名のプロパティ情報を参照し、その値を新しく生成するRendererの最大要素数にセットします。</para>
            /// </param>
            /// <seealso cref="DRAVOLIO.XTrace.Rendering.Core.ISetup"/>
            public void Setup(System.Collections.Hashtable properties)
            {
                try
                {
                    string value = properties[DRAVOLIO.XTrace.Rendering.Properties.Resources.MaxItemsProperty] as string;

                    if (value != null)
                        _maxItems = System.Int32.Parse(value);
                }
                catch (System.Exception e)
                {
                    RenderManager.GetInstance().Logger.Warn(DRAVOLIO.XTrace.Rendering.Properties.Resources.FailedToSetMaximumNumberOfArrayRendererOutputItems, e);
                }
            }

            /// <summary>
            /// 三つの状態を持つ格納変数。
            /// <para>
            /// このファクトリが生成する<see cref="ArrayRenderer"/>インスタンスに渡す、要素数の最大出力回数値を取得・設定出来ます。
            /// </para>
            /// <list type="table">
            /// <item>
            /// <term>-1</term>
            /// <description>制限なし</description>
            /// </item>
            /// <item>
            /// <term>0</term>
            /// <description>出力なし</description>
            /// </item>
            /// <item>
            /// <term>0以上</term>
            /// <description>周回回数</description>
            /// </item>
            /// </list>
            /// </summary>
            public int MaxItems
            {
                get{ return _maxItems; }
                set{ _maxItems = value; }
            }

            /// <summary>
            /// <see cref="ArrayRenderer"/>の新規インスタンス生成。
            /// </summary>
            /// <returns>新規に生成した<see cref="ArrayRenderer"/>インスタンス。</returns>
            public IRenderer Create()
            {
                return new ArrayRenderer(_maxItems);
            }
        }

    }
}
