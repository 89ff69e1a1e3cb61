namespace ZENRIVAN.General.ComFramework.OperatingSystems.Registries
{
    using System;

    /// <summary>
    /// 汎用レジストリの基礎クラスを表します。
    /// </summary>
    public abstract class AgSubKey : IgSubKey
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// AgSubKeyクラスのインスタンスを生成します。
        /// </summary>
        protected AgSubKey()
        {
            this.InitializeInstance();
        }

        /// <summary>
        /// AgSubKeyクラスのインスタンスを破棄します。
        /// </summary>
        ~AgSubKey()
        {
        }

        #endregion

        #region IgSubKeyメンバー

        /// <summary>
        /// 汎用レジストリの読込を行います。
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// 汎用レジストリの保存を行います。
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// 汎用レジストリの削除を行います。削除が必要な派生クラスでオーバーライドします。
        /// </summary>
        public virtual void Remove()
        {
        }

        #endregion

        #region ICloneableメンバー

        /// <summary>
        /// 自分のコピーを返します。
        /// </summary>
        /// <returns>コピー。</returns>
        public abstract object Clone();

        #endregion

        #region instanceメソッド

        /// <summary>
        /// このインスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        #endregion
    }
}
