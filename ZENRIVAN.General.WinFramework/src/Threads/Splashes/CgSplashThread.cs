/*
 * Concrete splash worker whose Run creates a CgSplashForm, hands it to the base class and shows it
 * modally, so Run returns only once the form closes.
 */
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.Threads.Workers;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes;
using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Threads.Splashes
{
    /// <summary>
    /// <p>スプラッシュ表示を行うワーカ・スレッドです。</p>
    /// </summary>
    public sealed class CgSplashThread: AgSplashThread, IgSplashThread
    {
        #region コンストラクタ＆デストラクタ

        /// <summary>
        /// <p>新規インスタンスを作成します。</p>
        /// </summary>
        public CgSplashThread()
        {
        }

        /// <summary>
        /// <p>このインスタンスが破棄されるときによばれます。</p>
        /// </summary>
        ~CgSplashThread()
        {
        }

        #endregion

        #region メソッド

        public override void Run()
        {
            // スプラッシュフォームを表示
            CgSplashForm splashForm = new CgSplashForm();

            // 所有権を渡す。
            this.SplashForm = splashForm;
            // ShowDialog blocks, so the form must be stored beforehand for Message, Version and
            // Close to reach it while it is shown.
            splashForm.ShowDialog();
        }

        #endregion
    }
}
