using System;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
    /// <summary>
    /// <p>ウィンドウビルダの全てのインプリメントされたクラスのための抽象基底クラスです。</p>
    /// </summary>
    public abstract class AgFormBuilder : IgFormBuilder
    {
        #region フィールド

        /// <summary>
        /// Set once by the constructor; Create makes a new window of this type on every call.
        /// </summary>
        private Type _formType;

        #endregion

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        /// <param name="formType">ウィンドウの型</param>
        protected AgFormBuilder(Type formType)
        {
            // インスタンスを初期化します。
            InitializeInstance(formType);
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgFormBuilder()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// <p>ウィンドウの型を取得します。</p>
        /// </summary>
        public Type FormType
        {
            get
            {
                return _formType;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// <p>ウィンドウを生成します。</p>
        /// </summary>
        /// <returns>ウィンドウ</returns>
        public IgForm Create()
        {
            // The form type must implement IgForm and have a parameterless constructor, or the
            // cast throws.
            return (IgForm)CgInstanceUtil.Create(_formType);
        }

        /// <summary>
        /// <p>指定した文書コレクションとウィンドウの型をこのビルダで処理できるか否かを返します。</p>
        /// </summary>
        /// <param name="documents">ウィンドウの文書コレクション</param>
        /// <param name="formType">ウィンドウの型</param>
        /// <returns>処理できる場合は <tt>true</tt></returns>
        public abstract bool CanHandle(IgDocumentCollection documents, Type formType);

        private void InitializeInstance(Type formType)
        {
            _formType = formType;
        }

        #endregion
    }
}
