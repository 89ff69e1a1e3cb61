/*
 * Every Dispose call and finalizer goes through Dispose(bool), which runs the overridable
 * DisposeCore once and then marks the object disposed. The overrides release their own members
 * only when disposing is true, and then call the base version.
 */
using System;

namespace ZENRIVAN.General.ComFramework.SubClasses.Systems
{
    /// <summary>
    /// 破棄処理基礎クラス クラスの定義です
    /// </summary>
    [Serializable]
    public abstract class AgDisposable : IgDisposable
    {
        #region 定数定義
        #endregion

        #region 変数定義
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool _isDisposed = false;
        #endregion

        #region 派生オブジェクト構築＆破棄処理「保護的」メンバ
        protected AgDisposable()
        {
            InitializeInstance();
        }
        #endregion

        #region デストラクタ
        ~AgDisposable()
        {
            // Finalization passes false, so DisposeCore overrides skip managed members that may
            // already have been finalized.
            Dispose(false);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 破棄済みフラグ の外部公開用のプロパティ
        /// </summary>
        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }
        #endregion

        #region IDisposableインタフェース
        /// <summary>
        /// 破棄処理
        /// </summary>
        public void Dispose()
        {
            // 資源解放
            Dispose(true);

            // ファイナライザ呼び出し要求の抑止
            // GC.SuppressFinalize : finalization(終了処理 = ファイナライザ)の実行を要求しない
            GC.SuppressFinalize(this);
        }
        #endregion

        #region 仮想メンバ
        /// <summary>
        /// 派生オブジェクト破棄処理メンバ
        /// </summary>
        /// <param name="disposing">破棄用フラグ</param>
        protected virtual void DisposeCore(bool disposing)
        {
        }
        #endregion

        #region 保護メンバ
        /// <summary>
        /// 派生オブジェクト破棄処理共通メンバ
        /// </summary>
        /// <param name="disposing">破棄用フラグ</param>
        protected void Dispose(bool disposing)
        {
            //Dispose(bool disposing)のメソッドは入れ子で呼ばれる時もあるので
            //既にクラスが破棄されていたら即呼び出しから抜ける
            if (false == IsDisposed)
            {
                // The flag is set only after DisposeCore returns, so if DisposeCore throws, a
                // later Dispose runs it again.
                DisposeCore(disposing);
                _isDisposed = true;
            }
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// 機能共通クラスの初期化種処理
        /// </summary>
        private void InitializeInstance()
        {
            _isDisposed = false;
        }
        #endregion
    }
}
