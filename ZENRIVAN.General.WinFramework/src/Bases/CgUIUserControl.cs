/*
 * Base user control that joins the designer pattern with the CgDisposableUserControl dispose
 * pattern. The constructor runs InitializeInstance before InitializeComponent, which creates the
 * components container. The designer Dispose(bool) override releases that container, and the
 * DisposeCore override runs TerminateInstance only on an explicit dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Bases
{
    public class CgUIUserControl : CgDisposableUserControl, IgUIUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent runs, hence the check before
            // disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // CgUIUserControl
            // 
            this.components = new System.ComponentModel.Container();            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion


        #region CONSTRUCTION & DESTRUCTION

        /// <summary>
        /// ユーザー コントロールを生成します。
        /// </summary>
        public CgUIUserControl()
        {
            InitializeInstance();

            InitializeComponent();
        }

        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~CgUIUserControl()
        {
            // On the finalizer path disposing is false, so managed members such as components are
            // not touched.
            this.Dispose(false);
        }


        protected override void DisposeCore(bool disposing)
        {
            // TerminateInstance runs only on an explicit dispose; the base class then finishes the
            // work.
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion


        #region METHOD

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        { }

        /// <summary>
        /// インスタンスを終端処理します。
        /// </summary>
        private void TerminateInstance()
        { }

        #endregion
    }
}
