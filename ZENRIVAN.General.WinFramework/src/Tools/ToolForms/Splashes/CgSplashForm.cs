/*
 * Shows a borderless splash window whose message and version labels are filled from values set
 * through write-only properties. Message and Version only store text, turning null into an empty
 * string. Nothing appears on the labels until UpdateSplashForm copies both values across and makes
 * each label repaint at once. IsActivated becomes true once the form's Activated event has fired
 * and is never cleared afterwards, so callers can poll it.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes
{
    public partial class CgSplashForm : CgDisposableForm, IgSplashForm
    {
        #region Enum

        /// <summary>
        /// 更新モード
        /// </summary>
        enum EdUpdateMode
        {
            /// <summary>
            /// Update
            /// </summary>
            Update,
        }

        #endregion Enum

        #region Constructor & Destructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CgSplashForm()
        {
            // InitializeInstance runs before InitializeComponent. This works only because it
            // resets fields and does not touch the labels, which do not exist yet at that point.
            InitializeInstance();
            InitializeComponent();
        }


        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CgSplashForm()
        {
            Dispose(false);
        }

        #endregion Constructor & Destructor

        #region Event

        #endregion Event

        #region Protected

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">マネージリソース・アンマネージリソースの破棄を示す値(マネージリソースのみの破棄=false、全てのリソースの破棄=true)</param>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion Protected

        #region IgSplashForm 実装

        public string Message
        {
            set
            {
                string tmpValue = value;
                // Null becomes an empty string so a label is never given null. The value only
                // reaches the screen when UpdateSplashForm runs.
                tmpValue = CgInstanceUtil.IsNull(tmpValue) ? "" : tmpValue;

                _message = tmpValue;
            }
        }

        public string Version
        {
            set
            {
                string tmpValue = value;
                // Same null-to-empty rule as Message, also shown only after UpdateSplashForm.
                tmpValue = CgInstanceUtil.IsNull(tmpValue) ? "" : tmpValue;

                _version = tmpValue;
            }
        }

        public bool IsActivated
        {
            get
            {
                return this._isActivated;
            }
        }

        #endregion IgSplashForm 実装

        #region イベントハンドラ

        /// <summary>
        /// アクティブ化イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CgSplashForm_Activated(object sender, EventArgs e)
        {
            // The designer code wires this handler to the Activated event. The flag then stays
            // true, because only the constructor clears it.
            _isActivated = true;
        }

        #endregion イベントハンドラ

        #region Public


        /// <summary>
        /// SplashForm更新
        /// </summary>
        public void UpdateSplashForm()
        {
            // Pushes the stored message and version to the labels; setting Message or Version
            // alone changes nothing visible until this is called.
            UpdateForm(EdUpdateMode.Update);
        }

        #endregion Public

        #region Private


        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeInstance()
        {
            ClearData();
        }


        /// <summary>
        /// 破棄
        /// </summary>
        private void TerminateInstance()
        {

        }



        /// <summary>
        /// メッセージクリア
        /// </summary>
        private void ClearMessage()
        {
            _message = "";
        }


        /// <summary>
        /// バージョンクリア
        /// </summary>
        private void ClearVersion()
        {
            _version = "";
        }


        /// <summary>
        /// アクティベイテッドクリア
        /// </summary>
        private void ClearIsActivated()
        {
            _isActivated = false;
        }


        /// <summary>
        /// データクリア
        /// </summary>
        private void ClearData()
        {
            // Resets message, version and the activation flag; the only caller is the constructor.
            this.ClearMessage();
            this.ClearVersion();
            this.ClearIsActivated();
        }


        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeForm()
        {

        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EdUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EdUpdateMode.Update:
                    // Both labels are refreshed together, whichever property was changed.
                    SetMessageText();
                    SetVersionText();
                    break;
            }
        }


        /// <summary>
        /// メッセージをForm上に表示する
        /// </summary>
        private void SetMessageText()
        {
            this._lblMessage.Text = _message;
            // Label.Update paints the invalidated label at once instead of waiting for the message
            // loop, so the new text shows even while the calling thread is busy.
            this._lblMessage.Update();
        }


        /// <summary>
        /// バージョンをForm上に表示する
        /// </summary>
        private void SetVersionText()
        {
            this._lblVersion.Text = _version;
            this._lblVersion.Update();
        }

        #endregion Private

        #region IgDisposable 実装

        bool IgDisposable.IsDisposed
        {
            get
            {
                return this.IsDisposed;
            }
        }

        #endregion IgDisposable 実装

        #region フィールド

        // 入力値
        private volatile string _message = "";      // メッセージ
        /// <summary>
        /// Volatile, so a value written on one thread is read fresh on another.
        /// </summary>
        private volatile string _version = "";      // バージョン
        private volatile bool _isActivated = false; // アクティベイテッド
        #endregion フィールド
    }
}
