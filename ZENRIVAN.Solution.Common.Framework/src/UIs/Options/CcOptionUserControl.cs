/*
 * Serves as a base option panel whose Apply does nothing, so subclasses override it to write their
 * values. Like the form, it runs InitializeInstance before InitializeComponent and calls
 * TerminateInstance only on explicit disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    /// <summary>
    /// オプションユーザーコントロール
    /// </summary>
    public class CcOptionUserControl : CgDisposableUserControl,IcOptionUserControl
    {
        #region フィールド
        
        // ----------------
        // コンポーネント
        // ----------------
        private IContainer components;              //! コンポーネントデザイナで使用するコンテナ

        #endregion

        #region 後始末

        /// <summary>
        /// リソースを破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent always creates components, so after construction it is disposed
            // here on explicit disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            //--- UserControl ---
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CcOptionUserControl() 
        {
            // Both instance hooks are empty here.
            InitializeInstance();

            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcOptionUserControl()
        {
            // Passing false skips TerminateInstance during finalization.
            Dispose(false);
        }

        /// <summary>
        /// Dispose（本質的処理）
        /// </summary>
        /// <param name="disposing">Disposingフラグ</param>
        protected override void DisposeCore(bool disposing)
        {
            // Instance cleanup runs only when Dispose is called explicitly.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion

        #region IcOptionUserControl 実装

        /// <summary>
        /// データ適用
        /// </summary>
        public virtual void Apply()
        {
        }

        #endregion

        #region Privateメソッド

        /// <summary>
        /// インスタンス初期化
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンス終了
        /// </summary>
        private void TerminateInstance()
        {
        }

        #endregion

    }
}
