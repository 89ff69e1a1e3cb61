/*
 * Drives the splash screen while the application starts, putting a version line and then a series
 * of progress messages on the splash controller. InitializeBegin shows the version, InitializeCore
 * runs the registration steps, and InitializeEnd posts a final message. The core steps run in a
 * fixed order: configuration is registered and loaded before the logger, document, command, print
 * and form registrations. Every message goes through SetSplashMessage, which puts license status
 * text above the message and pauses the calling thread. Every return shown in the three initialize
 * methods is true, so a failed step can only surface as an exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Utils;

using ZENRIVAN.General.WinFramework.Applications.Controllers;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Threads.Splashes;

using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Controllers
{
    /// <summary>
    /// 初期化制御クラスです。
    /// </summary>
    public class CcInitializer : AgInitializer
    {
        // ========================================================================
        // コンストラクタ
        // ========================================================================

        /// <summary>
        /// 初期化制御クラスのインスタンスを初期化します。
        /// </summary>
        public CcInitializer()
        {
            // インスタンスを初期化する
            InitializeInstance();
        }

        /// <summary>
        /// 初期化制御クラスのインスタンスを解放します。
        /// </summary>
        ~CcInitializer()
        {
        }


        // ========================================================================
        // 継承メソッド
        // ========================================================================

        /// <summary>
        /// スプラッシュスレッドの初期化を開始する時のメソッドです。
        /// </summary>
        /// <param name="mf">メインウィンドウ</param>
        /// <param name="stc">スプラッシュスレッド制御</param>
        /// <param name="reg">登録</param>
        /// <returns>スレッドの初期化に成功した時は true を返し、失敗した時は false を返します。</returns>
        public override bool InitializeBegin(
            Form mf,
            IgSplashThreadController stc,
            IgRegister reg
            )
        {
            // The version text comes from the global information provider, not from the executing
            // assembly.
            IgInformationProvider provider = CgInformationManager.Global.Provider;

            // The Version constructor throws if ApplicationVersion is null or is not a dotted
            // number string, and that exception ends InitializeBegin.
            Version v = new Version(provider.ApplicationVersion);

            string version = String.Format("Version {0}.{1}.{2}", v.Major, v.Minor, v.Build);

            // The version is set before the first message, so it is already on the splash screen
            // when the startup text appears.
            stc.Version = version;

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "Project Binder の起動を開始します...");

            // No failure is reported from this stage; the only way out other than true is an
            // exception.
            return true;
        }

        /// <summary>
        /// スプラッシュスレッドから初期化を行う時のメソッドです。
        /// </summary>
        /// <param name="mf">メインウィンドウ</param>
        /// <param name="stc">スプラッシュスレッド制御</param>
        /// <param name="reg">登録</param>
        /// <returns>スレッドの初期化に成功した時は true を返し、失敗した時は false を返します。</returns>
        public override bool InitializeCore(Form mf, IgSplashThreadController stc, IgRegister reg)
        {
            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "構成ファイルを読み込んでいます...");

            // 構成情報を登録する
            reg.RegistConfigration();

            // プロジェクトカスタマイズファイルを読み込みます。
            CgConfigurationManager.Global.LoadAll();

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "ロガーを登録しています...");

            // ロガー情報を登録する
            reg.RegistLogger();

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "ドキュメントを登録しています...");

            // ドキュメント情報を登録する
            reg.RegistDocument();

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "コマンドを登録しています...");

            // コマンドを登録する
            reg.RegistCommand();

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "プリントを登録しています...");

            // プリント情報を登録する
            reg.RegistPrint();

            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "ウィンドウを登録しています...");

            // ウィンドウを登録する
            reg.RegistForm();

            // This is reached only if every registration call and LoadAll returned without
            // throwing; no step's outcome is checked here.
            return true;
        }


        /// <summary>
        /// スプラッシュスレッドの初期化を終了する時のメソッドです。
        /// </summary>
        /// <param name="mf">メインウィンドウ</param>
        /// <param name="stc">スプラッシュスレッド制御</param>
        /// <param name="reg">登録</param>
        /// <returns>スレッドの初期化に成功した時は true を返し、失敗した時は false を返します。</returns>
        public override bool InitializeEnd(
            Form mf,
            IgSplashThreadController stc,
            IgRegister reg
            )
        {
            // スプラッシュウィンドウの表示メッセージを変更します。
            SetSplashMessage(stc, "メインウィンドウを表示します...");

            // Only a message is shown here, so the eight SetSplashMessage calls across the three
            // stages add at least 1.6 seconds of sleep in total.
            return true;
        }

        // ========================================================================
        // 内部メソッド
        // ========================================================================

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// スプラッシュウィンドウの表示メッセージを変更します。
        /// </summary>
        /// <param name="stc">スプラッシュスレッド制御</param>
        /// <param name="message">メッセージ</param>
        private void SetSplashMessage(IgSplashThreadController stc, string message)
        {
            // License state is read again on every call, so each splash message reflects the
            // provider's current trial or licensed status.
            IgLicenseManager manager = CgLicenseManager.Global;

            // The explicit cast throws InvalidCastException if the global provider does not
            // implement IcLicenseProvider.
            IcLicenseProvider provider = (IcLicenseProvider)manager.Provider;


            // 日付型の文字列形式
            EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY年MM月DD日;

            // One of the two branches below always replaces this initial value.
            string strName = "";

            // When IsTrial is true, the period shown runs from the install date to the trial end
            // date.
            if (provider.IsTrial == true) {
                // The text has a status line, a blank line, and then an indented period line, with
                // both dates in year-month-day form.
                strName = String.Format("評価版 (ライセンス未登録)\r\n\r\n  評価期間 : {0} ～ {1}",
                        CgDateTimeUtil.ToString(provider.InstalledDate, dateTimeFormat),
                        CgDateTimeUtil.ToString(provider.TrialEndDate, dateTimeFormat)
                        );
            }
            else {
                // A licensed provider takes its period from the license key, so LicenseKey must be
                // set whenever IsTrial is false.
                strName = String.Format("正式版 (ライセンス登録済)\r\n\r\n  有効期間 : {0} ～ {1}",
                        CgDateTimeUtil.ToString(provider.LicenseKey.UseStartDate, dateTimeFormat),
                        CgDateTimeUtil.ToString(provider.LicenseKey.UseEndDate, dateTimeFormat)
                        );
            }

            // The license block and the step message are separated by three line breaks, so the
            // status stays at the top and the progress text sits below it.
            strName = String.Format("{0}\r\n\r\n\r\n{1}", strName, message);

            // Each call replaces the whole splash text; no earlier step message is kept.
            stc.Message = strName;

            // The 200 ms pause runs on the calling thread every time, so the six messages in
            // InitializeCore alone add 1.2 seconds.
            Thread.Sleep(200);  // スレッド処理を一時停止します。
        }
    }
}
