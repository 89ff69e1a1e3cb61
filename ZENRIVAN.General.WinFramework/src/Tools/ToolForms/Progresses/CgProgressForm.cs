/*
 * Progress dialog whose title, message, percentage and cancel setting are written by property
 * setters into volatile fields. They are copied onto the controls only when UpdateProgressForm
 * runs, after it pumps pending window messages. Pressing Cancel or closing the form detaches the
 * FormClosing handler and then raises CanceledEvent, so a close that follows a Cancel press does
 * not raise it a second time. The Activated handler sets a volatile flag that another thread can
 * read through IsActivated, and ClearData resets every field at construction and again on explicit
 * disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Tools.ToolForms.Progresses
{
    /// <summary>
    /// 処理経過フォームクラスです。
    /// </summary>
    public class CgProgressForm : CgDisposableForm, IgProgressForm
    {
        #region 定数declaration

        /// <summary>
        /// Selects what UpdateForm refreshes. Update is the only value, and any other value passed
        /// to UpdateForm falls through the switch and changes nothing.
        /// </summary>
        private enum EdUpdateMode
        {
            /// <summary>
            /// フォーム更新を表します。
            /// </summary>
            Update,
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        //Form は dispose を上書きしてコンポーネントの一覧をクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal; on the finalizer path disposing
            // is false and it is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
        // Windows フォーム デザイナを使用して変更できます。  
        // コード エディタを使って変更しないでください。
        private void InitializeComponent()
        {
            this._pnlTop = new System.Windows.Forms.Panel();
            this._lblMessage = new System.Windows.Forms.Label();
            this._pnlBottom = new System.Windows.Forms.Panel();
            this._btnCancel = new System.Windows.Forms.Button();
            this._pnlCenter = new System.Windows.Forms.Panel();
            this._pbProgress = new System.Windows.Forms.ProgressBar();
            this._pnlTop.SuspendLayout();
            this._pnlBottom.SuspendLayout();
            this._pnlCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlTop
            // 
            this._pnlTop.Controls.Add(this._lblMessage);
            this._pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._pnlTop.Location = new System.Drawing.Point(0,0);
            this._pnlTop.Name = "_pnlTop";
            this._pnlTop.Size = new System.Drawing.Size(394,58);
            this._pnlTop.TabIndex = 0;
            // 
            // _lblMessage
            // 
            this._lblMessage.AutoEllipsis = true;
            this._lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblMessage.Location = new System.Drawing.Point(0,0);
            this._lblMessage.Name = "_lblMessage";
            this._lblMessage.Padding = new System.Windows.Forms.Padding(8,5,8,2);
            this._lblMessage.Size = new System.Drawing.Size(394,58);
            this._lblMessage.TabIndex = 0;
            this._lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _pnlBottom
            // 
            this._pnlBottom.Controls.Add(this._btnCancel);
            this._pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._pnlBottom.Location = new System.Drawing.Point(0,81);
            this._pnlBottom.Name = "_pnlBottom";
            this._pnlBottom.Size = new System.Drawing.Size(394,32);
            this._pnlBottom.TabIndex = 1;
            // 
            // _btnCancel
            // 
            this._btnCancel.Location = new System.Drawing.Point(312,4);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75,23);
            this._btnCancel.TabIndex = 0;
            this._btnCancel.Text = "キャンセル";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // _pnlCenter
            // 
            this._pnlCenter.Controls.Add(this._pbProgress);
            this._pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnlCenter.Location = new System.Drawing.Point(0,58);
            this._pnlCenter.Name = "_pnlCenter";
            this._pnlCenter.Size = new System.Drawing.Size(394,23);
            this._pnlCenter.TabIndex = 2;
            // 
            // _pbProgress
            // 
            this._pbProgress.Location = new System.Drawing.Point(8,4);
            this._pbProgress.Name = "_pbProgress";
            this._pbProgress.Size = new System.Drawing.Size(378,16);
            this._pbProgress.TabIndex = 0;
            // 
            // CgProgressForm
            // 
            this.AcceptButton = this._btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394,113);
            this.Controls.Add(this._pnlCenter);
            this.Controls.Add(this._pnlBottom);
            this.Controls.Add(this._pnlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CgProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.Activated += new System.EventHandler(this.CgProgressForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CgProgressForm_FormClosing);
            this.Load += new System.EventHandler(this.CgProgressForm_Load);
            this._pnlTop.ResumeLayout(false);
            this._pnlBottom.ResumeLayout(false);
            this._pnlCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docking is laid out from the last control added to Controls back to the first. So
        /// _pnlTop takes 58 pixels at the top, _pnlBottom takes 32 at the bottom, and _pnlCenter
        /// fills the rest: 113 - 58 - 32 = 23 pixels.
        /// </summary>
        private System.Windows.Forms.Panel _pnlTop;
        private System.Windows.Forms.Panel _pnlBottom;
        private System.Windows.Forms.Panel _pnlCenter;
        /// <summary>
        /// The Cancel button is also the form's AcceptButton, so pressing Enter runs the same click
        /// handler.
        /// </summary>
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label _lblMessage;
        /// <summary>
        /// A ProgressBar's default range is 0 to 100, which the Progress setter's clamp matches.
        /// </summary>
        private System.Windows.Forms.ProgressBar _pbProgress;

        #endregion

        #region フィールドdeclaration

        /// <summary>
        /// フォームタイトルを保持します。
        /// </summary>
        private volatile String _title;
        /// <summary>
        /// メッセージを保持します。
        /// </summary>
        private volatile String _message;
        /// <summary>
        /// 進捗(%)を保持します。
        /// </summary>
        private volatile Int32 _progress;
        /// <summary>
        /// キャンセルボタンが押下可能か否かを保持します。
        /// </summary>
        private volatile Boolean _canCancel;
        /// <summary>
        /// キャンセルボタン押下時イベントを保持します。
        /// </summary>
        private GeneralHandler<IgEventArgs> _canceledEvent;
        /// <summary>
        /// フォームがアクティブか否かを保持します。
        /// </summary>
        private volatile Boolean _isActivated;

        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// InitializeInstance runs before InitializeComponent; this works because ClearData writes
        /// only fields and touches no control.
        /// </summary>
        public CgProgressForm()
        {
            /* インスタンスの初期化 */
            InitializeInstance();
            /* デザイナで使用するために必要です。*/
            this.InitializeComponent();
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgProgressForm()
        {
            // Forwards to Dispose(false), on which the designer container is not disposed.
            Dispose(false);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// キャンセルボタン押下時イベントを取得、設定します。
        /// </summary>
        public event GeneralHandler<IgEventArgs> CanceledEvent
        {
            add
            {
                _canceledEvent += value;
            }
            remove
            {
                // Removal is skipped when nothing is subscribed or the handler given is null.
                if (!CgInstanceUtil.IsNull(_canceledEvent) &&
                    !CgInstanceUtil.IsNull(value))
                {
                    _canceledEvent -= value;
                }
            }
        }
        /// <summary>
        /// タイトルを設定します。
        /// </summary>
        public String Title
        {
            set
            {
                String title = value;
                // A null title is stored as an empty string, so the form text is never set to
                // null.
                title = (CgInstanceUtil.IsNull(title) ? "" : title);

                this._title = title;
            }
        }
        /// <summary>
        /// メッセージを設定します。
        /// </summary>
        public String Message
        {
            set
            {
                String message = value;
                message = (CgInstanceUtil.IsNull(message) ? "" : message);

                this._message = message;
            }
        }
        /// <summary>
        /// プログレードバーの進捗(%)を設定します。
        /// </summary>
        public Int32 Progress
        {
            set
            {
                Int32 progress = value;
                // Clamped to 0–100: -5 becomes 0, 150 becomes 100 and 42 stays 42. This keeps
                // SetProgressValue inside the bar's range, where ProgressBar.Value would otherwise
                // throw ArgumentOutOfRangeException.
                progress = (0 > progress ? 0 : progress);
                progress = (100 < progress ? 100 : progress);

                this._progress = progress;
            }
        }
        /// <summary>
        /// キャンセルボタンが押下可能か否かを設定します。
        /// </summary>
        public Boolean CanCancel
        {
            set
            {
                // Takes effect at the next UpdateProgressForm, which shows or hides the Cancel
                // button and the title-bar control box together.
                this._canCancel = value;
            }
        }
        /// <summary>
        /// フォームがアクティブか否かを取得します。
        /// </summary>
        public Boolean IsActivated
        {
            get
            {
                // Written on the form's thread by the Activated handler and read here, possibly
                // from another thread; the field is volatile so this read sees the latest write.
                return this._isActivated;
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            ClearData();            // フィールドの初期化
        }

        /// <summary>
        /// インスタンスを終了化します。
        /// </summary>
        private void TerminateInstance()
        {
            // Resets the fields to their starting values rather than releasing anything; called
            // only on explicit disposal.
            ClearData();            // フィールドの解放
        }

        /// <summary>
        /// タイトルを削除(はじめは空文字)します。
        /// </summary>
        private void ClearTitle()
        {
            this._title = "";
        }

        /// <summary>
        /// メッセージを削除(はじめは空文字)します。
        /// </summary>
        private void ClearMessage()
        {
            this._message = "";
        }

        /// <summary>
        /// 進捗を削除(はじめは0)します。
        /// </summary>
        private void ClearProgress()
        {
            this._progress = 0;
        }

        /// <summary>
        /// キャンセルボタンが押下可能か否かを削除(はじめはtrue)します。
        /// </summary>
        private void ClearCanCancel()
        {
            // Cancellation starts enabled, so the Cancel button and control box are shown until
            // CanCancel is set to false.
            this._canCancel = true;
        }

        /// <summary>
        /// フォームがアクティブか否かを削除(はじめはfalse)します。
        /// </summary>
        private void ClearIsActivated()
        {
            this._isActivated = false;
        }

        /// <summary>
        /// データを削除(はじめは空)します。
        /// </summary>
        private void ClearData()
        {
            ClearTitle();           // タイトルの削除
            ClearMessage();         // メッセージの削除
            ClearProgress();        // 進捗の削除
            ClearCanCancel();       // キャンセルボタンが押下可能か否かの削除
            ClearIsActivated();     // フォームがアクティブか否かの削除
        }

        /// <summary>
        /// フォームを初期化します。
        /// </summary>
        private void InitializeForm()
        {
        }

        /// <summary>
        /// フォームを更新します。
        /// </summary>
        /// <param name="updateMode">更新モード</param>
        private void UpdateForm(EdUpdateMode updateMode)
        {
            switch (updateMode)
            {
                case EdUpdateMode.Update:   // フォーム更新

                    // Copies every stored field onto its control in one pass, so values set
                    // through the property setters appear together at the next update.
                    SetFormText();         // フォームテキストの入力
                    SetMessageText();      // メッセージテキストの入力
                    SetProgressValue();    // プログレスバー値の入力
                    SetCancelVisibled();   // キャンセルボタンの表示
                    SetControlBoxVisibled();
                    break;
            }
        }

        /// <summary>
        /// フォームテキストを入力します。
        /// </summary>
        private void SetFormText()
        {
            this.Text = _title;
        }

        /// <summary>
        /// メッセージテキストを入力します。
        /// </summary>
        private void SetMessageText()
        {
            this._lblMessage.Text = this._message;
            // Update repaints the label at once instead of waiting for the next paint message, so
            // the text shows even while the calling thread is busy between updates.
            this._lblMessage.Update();
        }

        /// <summary>
        /// プログレードバー値を入力します。
        /// </summary>
        private void SetProgressValue()
        {
            this._pbProgress.Value = this._progress;
            this._pbProgress.Update();
        }

        /// <summary>
        /// キャンセルボタンの表示をします。
        /// </summary>
        private void SetCancelVisibled()
        {
            this._btnCancel.Visible = this._canCancel;
            this._btnCancel.Update();
        }

        private void SetControlBoxVisibled()
        {
            // Hiding the control box removes the title-bar close button together with the Cancel
            // button when cancelling is not allowed.
            this.ControlBox = this._canCancel;
        }

        /// <summary>
        /// キャンセルボタン押下時イベントを発行します。
        /// </summary>
        private void RaiseCanceledEvent()
        {
            // Raised with this form as sender and null event arguments, so handlers must not rely
            // on the arguments.
            CgGeneralUtil<IgEventArgs>.Invoke(
                this._canceledEvent, this, null);
        }

        /// <summary>
        /// フォームを閉じる時イベントハンドラを削除します。
        /// </summary>
        private void RemoveFormClosingEventHandler()
        {
            // A new delegate built from the same method on the same instance compares equal to the
            // subscribed one, so this removal detaches the handler. After it, closing the form no
            // longer raises CanceledEvent.
            this.FormClosing -=
                new FormClosingEventHandler(CgProgressForm_FormClosing);
        }

        #endregion

        #region 操作されたときのイベント

        /// <summary>
        /// フォームを読み込む時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CgProgressForm_Load(Object sender, EventArgs e)
        {
            // フォームの初期化
            InitializeForm();
        }

        /// <summary>
        /// フォームを閉じる時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CgProgressForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // フォームを閉じる時イベントハンドラの削除
            RemoveFormClosingEventHandler();
            // キャンセルボタン押下時イベントの発生
            RaiseCanceledEvent();
        }

        /// <summary>
        /// フォームがアクティブになったときのイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CgProgressForm_Activated(object sender, EventArgs e)
        {
            // フォームがアクティブを入力(別スレッドから値を参照したいので)
            this._isActivated = true;
        }

        /// <summary>
        /// キャンセルボタンクリック時のイベントです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnCancel_Click(Object sender, EventArgs e)
        {
            // フォームを閉じる時イベントハンドラの削除
            RemoveFormClosingEventHandler();
            // キャンセルボタン押下時イベントの発生
            RaiseCanceledEvent();
        }

        #endregion

        #region IgProgressFormメンバ

        /// <summary>
        /// フォームを更新します。
        /// </summary>
        public void UpdateProgressForm()
        {
            // Pending window messages are processed first, so a Cancel click or close request
            // waiting in the queue runs its handler inside this call, before the controls are
            // refreshed.
            Application.DoEvents();

            UpdateForm(EdUpdateMode.Update);
        }

        #endregion

        #region IDisposableメンバ

        protected override void DisposeCore(Boolean disposing)
        {
            if (disposing)
            {
                // Skipped on the finalizer path, where disposing is false.
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }

        #endregion
    }
}
