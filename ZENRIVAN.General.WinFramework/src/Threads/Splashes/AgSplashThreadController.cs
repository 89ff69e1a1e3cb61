/*
 * Controls a splash screen run by a worker thread and ties its lifetime to the application's main
 * form. StartBegin subscribes to the main form's Activated event, and the first activation
 * unsubscribes the handler and closes the splash, so the splash stays up until the main form first
 * becomes active. Message and Version are write-only and forward text to the splash thread,
 * turning null into an empty string. WaitReadySplashForm lets the caller wait, while still pumping
 * window messages, until the splash reports that it is shown.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes;

namespace ZENRIVAN.General.WinFramework.Threads.Splashes
{
    /// <summary>
    /// スプラッシュスレッド制御抽象クラス
    /// </summary>
    public abstract class AgSplashThreadController
        : AgWorkerThreadController
        , IgSplashThreadController
    {
        //====================================================================================================
        // メンバ変数
        //====================================================================================================

        /// <summary>メインフォーム</summary>
        private Form _mainForm = null;


        //====================================================================================================
        // コンストラクタ
        //====================================================================================================

        /// <summary>
        /// プレーンコンストラクタ
        /// </summary>
        /// <param name="splashThread">スプラッシュスレッド情報インターフェース</param>
        /// <param name="mainForm">メインフォーム</param>
        protected AgSplashThreadController(IgSplashThread splashThread, Form mainForm)
            : base(splashThread)
        {
            // The base constructor receives the splash thread as its worker thread, which is what
            // lets SplashThread cast WorkerThread back to IgSplashThread.
            InitializeInstance(mainForm);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~AgSplashThreadController()
        {
        }


        //====================================================================================================
        // プロパティ
        //====================================================================================================

        /// <summary>メッセージ</summary>
        public string Message
        {
            set
            {
                string message = value;
                // Null becomes an empty string so the splash thread never receives null text;
                // Version below does the same.
                message = (CgInstanceUtil.IsNull(message) ? "" : message);

                //メッセージを表示する
                SplashThread.Message = message;
            }
        }

        /// <summary>バージョン</summary>
        public string Version
        {
            set
            {
                string version = value;
                version = (CgInstanceUtil.IsNull(version) ? "" : version);

                //バージョンを表示する
                SplashThread.Version = version;
            }
        }

        /// <summary>スプラッシュスレッド情報インターフェース</summary>
        protected IgSplashThread SplashThread
        {
            // The cast relies on WorkerThread being the IgSplashThread given to the constructor;
            // any other object would make it throw InvalidCastException.
            get { return (IgSplashThread)WorkerThread; }
        }


        //====================================================================================================
        // メソッド
        //====================================================================================================

        //----------------------------------------------------------------------------------------------------
        // public 

        //----------------------------------------------------------------------------------------------------
        // protected & internal 

        /// <summary>
        /// アクティベートイベント処理を行います
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントオブジェクト</param>
        private void OnMainFormActivated(object sender, EventArgs e)
        {
            //アクティベートイベントを解除する
            _mainForm.Activated -= new EventHandler(OnMainFormActivated);

            //スプラッシュを終了する
            SplashThread.Close();
        }

        /// <summary>
        /// スプラッシュフォームの開始可までウェイトを行います
        /// </summary>
        public void WaitReadySplashForm()
        {
            // スプラッシュフォームが開始可能になるまでビジーループする
            while (!SplashThread.IsShowed) {
                // Each pass processes pending window messages on the calling thread so its forms
                // stay responsive; there is no timeout, so the loop runs until IsShowed becomes
                // true.
                Application.DoEvents();
            }

            //最終実行
            Application.DoEvents();
        }

        /// <summary>
        /// 開始処理
        /// </summary>
        protected override void StartBegin()
        {
            //アクティベートイベントを設定する
            _mainForm.Activated += new EventHandler(OnMainFormActivated);
        }


        //----------------------------------------------------------------------------------------------------
        // private 

        /// <summary>
        /// インスタンスの初期化処理をシーケンスで行います
        /// </summary>
        /// <param name="mainForm">メインフォーム</param>
        private void InitializeInstance(Form mainForm)
        {
            // Stored as given; StartBegin subscribes to this form's Activated event, so it must be
            // non-null by the time the controller starts.
            _mainForm = mainForm;
        }
    }
}
