/*
 * Base for a worker that shows a splash form and lets other code update or close it. A subclass
 * stores its form through the SplashForm setter. The Message and Version setters turn null into an
 * empty string and write to the form only while it exists and is not disposed; they then ask for a
 * refresh, which runs only once the form's handle exists and the form reports itself activated.
 * Close and the refresh are passed to CgMethodUtil.Invoke as MethodInvoker delegates rather than
 * called directly.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes;
using ZENRIVAN.General.WinFramework.Utils;
using System;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Threads.Splashes
{
    /// <summary>
    /// <p>スプラッシュ表示を行うワーカ・スレッドのための抽象基底クラスです。</p>
    /// </summary>
    public abstract class AgSplashThread: AgWorkerThread, IgSplashThread
    {
        #region プロパティ

        /// <summary>
        /// <p>スプラッシュ・フォームを設定します。</p>
        /// </summary>
        protected IgSplashForm SplashForm
        {
            set
            {
                IgSplashForm splashForm = value;
                _splashForm = splashForm;
            }
        }

        public string Message
        {
            set
            {
                string message = value;
                message = CgInstanceUtil.IsNull(message) ? "" : message;
                // Before the subclass stores a form, or after the form is disposed, the text is
                // dropped rather than kept for later.
                if (this.IsAlived)
                {
                    _splashForm.Message = message;
                }
                UpdateSplashForm();
            }
        }
        public string Version
        {
            set
            {
                string version = value;
                version = CgInstanceUtil.IsNull(version) ? "" : version;
                if (this.IsAlived)
                {
                    _splashForm.Version = version;
                }
                UpdateSplashForm();
            }
        }
        public bool IsShowed
        {
            get
            {
                if (this.IsAlived)
                {
                    Form wkForm = _splashForm as Form;
                    // Without a created handle the form counts as not shown, whatever IsActivated
                    // would report.
                    if (CgControlUtil.IsHandleCreated(wkForm))
                    {
                        return _splashForm.IsActivated;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Guards every access to the form in this class, and is false until a form is stored.
        /// </summary>
        protected bool IsAlived
        {
            get
            {
                if (!CgInstanceUtil.IsNull(_splashForm))
                {
                    Form wkForm = _splashForm as Form;
                    return CgInstanceUtil.IsAlived(wkForm);
                }
                return false;
            }
        }

        #endregion

        #region メソッド

        public void Close()
        {
            // When the form is gone, Close does nothing, so a second call or a call before the
            // form exists has no effect.
            if (this.IsAlived)
            {
                Form form = _splashForm as Form;
                CgMethodUtil.Invoke(new MethodInvoker(form.Close));
            }
        }

        protected void UpdateSplashForm()
        {
            if (this.IsShowed)
            {
                CgMethodUtil.Invoke(new MethodInvoker(
                    _splashForm.UpdateSplashForm));
            }
        }

        #endregion

        #region インスタンス

        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        protected AgSplashThread()
        {
            // 新規インスタンスを初期化します。
            InitializeInstance();
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~AgSplashThread()
        {
        }

        #endregion

        #region メソッド


        private void InitializeInstance()
        {
            _splashForm = null;
        }

        #endregion

        #region フィールド
        #region プライベート

        private IgSplashForm _splashForm;

        #endregion
        #endregion

        #endregion
    }
}
