using System;
using System.Collections;
using DRAVOLIO.XTrace.Rendering.Core;

namespace DRAVOLIO.XTrace.Rendering.Formatter
{
    /// <summary>
    /// <see cref="DRAVOLIO.XTrace.Rendering.Formatter.IFormatterFactory"/>の実装クラス。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 引数なしのコンストラクタを有するフォーマッター型によって生成するファクトリを構築します。
    /// </para>
    /// </remarks>
    public class FormatterFactory : IFormatterFactory
	{
        private Type _type;
        private Hashtable _properties;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="type">ファクトリが最終的に生成する<see cref="IFormatter"/>インターフェイスの実装型</param>
        public FormatterFactory(Type type)
        {
            _properties = new Hashtable();

            _type = type;
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="typeName">
        /// ファクトリが最終的に生成する<see cref="IFormatter"/>インターフェイスの
        /// 実装型のアセンブリ情報付き名称表現
        /// </param>
        /// <remarks>
        /// <para>
        /// 名称表現については<see cref="System.Type.GetType(System.String)"/>を参照してください。
        /// </para>
        /// </remarks>
        public FormatterFactory(string typeName)
        {
            _properties = new Hashtable();

            SetTypeName(typeName);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="type">ファクトリが最終的に生成する<see cref="IFormatter"/>インターフェイスの実装型</param>
        /// <param name="properties">
        /// 生成する<see cref="IFormatter"/>インターフェイス実装インスタンスが
        /// <see cref="ISetup.Setup"/>メソッドを持っていた場合に使用するプロパティ情報
        /// 
        /// </param>
        public FormatterFactory(Type type, Hashtable properties)
        {            
            _properties = new Hashtable();

            if(properties != null)
                _properties = properties;

            _type = type;
         }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="typeName">
        /// ファクトリが最終的に生成する<see cref="IFormatter"/>インターフェイスの
        /// 実装型のアセンブリ情報付き名称表現
        /// </param>
        /// <param name="properties">
        /// 生成する<see cref="IFormatter"/>インターフェイス実装インスタンスが
        /// <see cref="ISetup.Setup"/>メソッドを持っていた場合に使用するプロパティ情報。
        /// </param>
        /// <remarks>
        /// 名称表現については<see cref="System.Type.GetType(System.String)"/>を参照してください。
        /// </remarks>
        public FormatterFactory(string typeName, Hashtable properties)
        {
            _properties = new Hashtable();

            if (properties != null)
                _properties = properties;

            SetTypeName(typeName);
        }

        /// <summary>
        /// 新しく<see cref="IFormatter"/>型のインスタンスを生成するファクトリメソッド。
        /// </summary>
        /// <returns>
        /// 新しく生成した<see cref="IFormatter"/>型のインスタンス。
        /// 処理に失敗した場合は<b>null</b>。
        /// </returns>
        public IFormatter Create()
        {
            IFormatter retValue = null;

            object obj = Support.TypeActivator.CreateInstance(_type);

            if(obj is IFormatter)
            {
                // ISetupインターフェイスをもったインスタンスならば設定メソッドを呼び出す
                if(obj is DRAVOLIO.XTrace.Rendering.Core.ISetup)
                {
                    try
                    {
                        ((DRAVOLIO.XTrace.Rendering.Core.ISetup)obj).Setup(_properties);
                    }
                    catch(Exception e)
                    {
                        RenderManager.GetInstance().Logger.Warn(
                            Properties.Resources.In + obj.GetType().AssemblyQualifiedName + Properties.Resources.FailedToSetupPreparator, e);
                    }
                }

                retValue = (IFormatter)obj;
            }
            else
            {
                // IFormatter インターフェイスを実装していないオブジェクトなので、登録したクラスタイプ名を含むログメッセージを
                // 出力
                RenderManager.GetInstance().Logger.Warn(
                    Properties.Resources.InvalidFormatterTypeBackslashQuote + FormatterTypeName +
                    Properties.Resources.FormatterTypeQuoteSeparator + FormatterTypeName +
                    Properties.Resources.FormatterLackInterfaceIFormatter); 
            }

            return retValue;
        }

        private string FormatterTypeName
        {
            get
            {
                if (_type != null)
                    return _type.AssemblyQualifiedName;
                else
                    return Properties.Resources.NotDetermined;
            }
        }

        private bool SetTypeName(string typeName)
        {
                        _type = null;

            if (typeName != null)
                _type = Type.GetType(typeName);

            if (_type == null)
            {
                RenderManager.GetInstance().Logger.Warn(
                    Properties.Resources.InvalidFormatterTypeBackslashQuote +
                    typeName + 
                    Properties.Resources.AssemblyFailToLoadBackslash +
                    typeName);

                return false;
            }

            return true;
        }
  }
}
