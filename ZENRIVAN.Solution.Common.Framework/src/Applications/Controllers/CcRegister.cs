/*
 * Carries out the application's startup registrations through the AgRegister hooks.
 * Configurations, the logger, the document builders and the command provider each go into their
 * global managers, while form and print registration add nothing. Configuration and logger entries
 * are stored under keys, so code that reads them back must use the same key text.
 */
using ZENRIVAN.General.WinFramework.Applications.Controllers;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Controllers
{
    /// <summary>
    /// 登録クラスです。
    /// </summary>
    public class CcRegister : AgRegister
    {
		/// <summary>
		/// 登録クラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcRegister()
		{
			InitializeInstance();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcRegister()
		{
		}

		/// <summary>
		/// 設定定義登録します。
		/// </summary>
		public override void RegistConfigration()
        {
			ZENRIVAN.General.ComFramework.Configurations.IgConfigurationManager manager =
				General.ComFramework.Configurations.CgConfigurationManager.Global;

			// One local is reused for all three keys, and each value is read only by the Add call
			// right after it is assigned.
			string key = "";
			// プロジェクトビンダー
			key = "PROJECT_BINDER_CONFIGURATION_KEY";
			// Three configurations are registered, each as a new instance: project binder, Gantt
			// chart and folder view.
			manager.Add( key, new ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders.CcProjectBinderConfiguration() );
			// ガントチャート
			key = "GANTT_CHART_CONFIGURATION_KEY";
			manager.Add( key, new ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts.CcGanttChartConfiguration() );
			// フォルダビュー
			key = "FOLDER_VIEW_CONFIGURATION_KEY";
			manager.Add( key, new ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews.CcFolderViewConfiguration() );
        }

		/// <summary>
		/// ログ定義登録します。
		/// </summary>
		public override void RegistLogger()
        {
			// The log path, encoding and level all come from CcConstUtil, so changing the log
			// location means changing those constants rather than this method.
			ZENRIVAN.General.ComFramework.Loggers.FileLoggers.IgSizeRotationFileLogger logger =
				new ZENRIVAN.General.ComFramework.Loggers.FileLoggers.CgSizeRotationFileLogger( ZENRIVAN.Solution.Common.Framework.Definitions.CcConstUtil.LOG_PATH, ZENRIVAN.Solution.Common.Framework.Definitions.CcConstUtil.ENCODE, ZENRIVAN.Solution.Common.Framework.Definitions.CcConstUtil.LOG_LEVEL );

            // LOG_KEY is the key other code must pass to the global log manager to reach this
            // logger.
            General.ComFramework.Loggers.CgLogManager.Global.Add(
				ZENRIVAN.Solution.Common.Framework.Definitions.CcConstUtil.LOG_KEY, logger );
        }

		/// <summary>
		/// ドキュメント定義登録します。
		/// </summary>
		public override void RegistDocument()
        {
			// バインダードキュメント
			ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments.CcBinderDocumentBuilder.Regist();

			// プロジェクトドキュメント
			ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments.CcProjectDocumentBuilder.Regist();
		}

		/// <summary>
		/// 表定義登録します。
		/// </summary>
		public override void RegistForm()
        {
		}

		/// <summary>
		/// コマンド定義登録します。
		/// </summary>
		public override void RegistCommand()
        {
			// Providerの登録
			Commands.CcCommandProvider.Regist();
		}

		/// <summary>
		/// 印刷定義登録します。
		/// </summary>
		public override void RegistPrint()
        {
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance()
		{
		}

    }
}
