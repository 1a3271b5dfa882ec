using System;
using System.Collections;

using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Renderer
{
	/// <summary>
	/// System.Collections.IEnumerableの派生クラスのレンダリングに使用する
	/// IStructRendererの実装クラス
	/// </summary>
	/// <remarks>要素のフィールド名は、"要素のインデックス値"となります</remarks>
	public class EnumerableRenderer : IStructRenderer
	{
        private int _maxItems;

        /// <summary>
        /// デフォルトコンストラクタ。
        /// <para>要素リストの要素数に制限を行いません。</para>
        /// </summary>
        public EnumerableRenderer()
        {
            _maxItems = -1;
        }

        private EnumerableRenderer(int maxItems)
        {
            _maxItems = -1;
            _maxItems = maxItems;
        }

		public void EmitElement(IStructRendererContext ctx)
		{
			if (ctx.FieldValue is System.Collections.IEnumerable)
			{
				System.Collections.IEnumerable obj = (System.Collections.IEnumerable)ctx.FieldValue;
				int count = 0;
				foreach (object item in obj)
				{
                    if (_maxItems >= 0 && count >= _maxItems)
                        break;

					ctx.EmitParameter(DRAVOLIO.XTrace.Rendering.Properties.Resources.PREFIX_ITEM + count++ + DRAVOLIO.XTrace.Rendering.Properties.Resources.FIELD_NAME_RIGHT_BORDER, item);
				}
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

        /// <summary>
        /// ファクトリ。
        /// </summary>
        public class Factory : IRendererFactory, DRAVOLIO.XTrace.Rendering.Core.ISetup
        {
            private int _maxItems;

            /// <summary>
            /// デフォルトコンストラクタ。
            /// <para><see cref="EnumerableRenderer"/>のコンストラクタは、要素リストの要素数に制限を行いません。</para>
            /// </summary>
            public Factory()
            {
                _maxItems = -1;
            }

            /// <summary>
            /// コンストラクタ。
            /// </summary>
            /// <param name="maxItems">このファクトリが生成する<see cref="EnumerableRenderer"/>に指定する要素の最大出力回数。-1を指定すれば無制限。(既定値)</param>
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
            /// このファクトリが生成する<see cref="EnumerableRenderer"/>インスタンスに渡す、
            /// 要素数の最大出力回数値を取得・設定出来ます。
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
            /// <see cref="EnumerableRenderer"/>の新規インスタンス生成。
            /// </summary>
            /// <returns>新規に生成した<see cref="EnumerableRenderer"/>インスタンス。</returns>
            public IRenderer Create()
            {
                return new EnumerableRenderer(_maxItems);
            }
        }
    }
}
