/*
 * Shows the splash screen: Run creates a CcSplashForm, hands it to the base class through
 * SplashForm and shows it modally, so Run returns only after the form closes.
 */
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Threads.Splashes;
using ZENRIVAN.General.WinFramework.Tools.ToolForms.Splashes;
using ZENRIVAN.Solution.Common.Framework.ToolForms.Splashes;

namespace ZENRIVAN.Solution.Common.Framework.Threads.Splashes {
  /// <summary>
  /// <para>クラス名     : CcSplashThread</para>
  /// <para>サマリ説明   : CcSplashThreadクラスは、スプラッシュスレッド用クラスです。</para>
  /// </summary>
  public sealed class CcSplashThread : AgSplashThread {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public CcSplashThread() {
    }
    /// <summary>
    /// デストラクタ
    /// </summary>
    ~CcSplashThread() {
    }
    /// <summary>
    /// 処理を定義したコードのエントリポイントです。
    /// </summary>
    /// <remarks>
    /// 継承してこのメソッドをオーバーライドすることによりスレッドの処理を定義できます。
    /// オーバーライドの際は、このメソッドをベースにせず継承を行なってください。
    /// </remarks>
    public override void Run() {
      IgSplashForm form = new CcSplashForm();
      // The form is stored before ShowDialog, because ShowDialog blocks this thread until the form
      // closes; this way the base class can reach the form in the meantime.
      this.SplashForm = form;

      form.AsForm.ShowDialog();
    }
  }
}
