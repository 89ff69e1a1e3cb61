/*
 * Builds the text for a version and license information dialog once, when the form is constructed,
 * from the global information and license managers, then copies it into the designer's controls
 * when the form loads. InitializeInstance runs before InitializeComponent, so it only fills the
 * private string fields. The Load handler calls UpdateForm, which pushes each field into its label
 * or text box. A trial license shows a placeholder key and the install-to-trial-end dates, while a
 * registered license shows its key and usage dates.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Properties;
using ZENRIVAN.Solution.Common.Framework.Applications.Licenses;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Versions
{
	public partial class CcVersionForm : CgDisposableForm, IcVersionForm
	{
		#region 定数

		#region 更新モード

		/// <summary>
		/// Selects which controls UpdateForm refreshes; Initialize is the only mode.
		/// </summary>
		enum EcUpdateMode
		{
			/// <summary>初期化</summary>
			Initialize,
		}

		#endregion

		#endregion


		#region 変数

		private string _version;
		private string _licenseState;
		private string _licenseKey;
		private string _periodTitle;
		/// <summary>
		/// Holds a "start ～ end" date range, with both dates formatted as YYYY_MM_DD.
		/// </summary>
		private string _period;

		#endregion


		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		public CcVersionForm()
		{
			// The fields must be filled here before the controls exist, so InitializeInstance
			// cannot touch any control; the controls receive the values later, in the Load
			// handler.
			InitializeInstance();
			InitializeComponent();
		}

		/// <summary>終端</summary>
		~CcVersionForm()
		{
			// The finalizer passes false, so DisposeCore skips TerminateInstance and only the base
			// cleanup runs.
			Dispose(false);
		}

		#endregion


		#region イベント

		#region Formイベント

		#region Protected

		/// <summary>管理するリソースの開放処理</summary>
		/// <param name="disposing">マネージ・アンマネージの解放命令の分岐フラグ</param>
		protected override void DisposeCore(bool disposing)
		{
			if (disposing)
			{
				// Instance cleanup runs only on an explicit Dispose, not from the finalizer.
				TerminateInstance();
			}

			base.DisposeCore(disposing);
		}

		#endregion


		#region Private

		/// <summary>Load時</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void CcVersionForm_Load(object sender, EventArgs e)
		{
			InitializeForm();
		}

		/// <summary>_btnOkボタン押下時</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void _btnOk_Click(object sender, EventArgs e)
		{
			// Sets OK as the result seen by the caller of ShowDialog before the form is closed.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>_llUrlリンクをクリックした時</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void _llUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Hands the fixed target to the shell, which opens it with the system's default
			// handler.
			Process.Start("http://www.quarivio.example/ja/");
		}

		/// <summary>_llMailリンクをクリックした時</summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void _llMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("mailto:projectbinder@quarivio.example");
		}

		#endregion

		#endregion

		#endregion


		#region メソッド

		#region Private

		/// <summary>インスタンス初期条件の設定</summary>
		private void InitializeInstance()
		{
			// 画面表示用インスタンスの生成
			IgInformationManager informationManager = CgInformationManager.Global;
			IgInformationProvider provider = informationManager.Provider;
			// The Version constructor throws if ApplicationVersion is not a parsable version
			// string, which makes the form's constructor fail.
			Version version = new Version(provider.ApplicationVersion);

			_version = string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build);

			EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY_MM_DD;

			IgLicenseManager licenseManager = CgLicenseManager.Global;
			// The cast throws InvalidCastException unless the global provider implements
			// IcLicenseProvider.
			IcLicenseProvider licenseProvider = (IcLicenseProvider)licenseManager.Provider;

			// The trial branch uses only provider dates, so LicenseKey is dereferenced only in the
			// registered branch.
			if (licenseProvider.IsTrial)
			{
				_licenseState = "未登録 (評価版)";
				_licenseKey = "-----";
				_periodTitle = "評価期間 ：";
				_period = string.Format("{0} ～ {1}",
					CgDateTimeUtil.ToString(licenseProvider.InstalledDate, dateTimeFormat),
					CgDateTimeUtil.ToString(licenseProvider.TrialEndDate, dateTimeFormat));
			}
			else
			{
				_licenseState = "登録済 (正式版)";
				_licenseKey = licenseProvider.LicenseKey.Key;
				_periodTitle = "有効期間 ：";
				_period = string.Format("{0} ～ {1}",
					CgDateTimeUtil.ToString(licenseProvider.LicenseKey.UseStartDate, dateTimeFormat),
					CgDateTimeUtil.ToString(licenseProvider.LicenseKey.UseEndDate, dateTimeFormat));
			}
		}

		/// <summary>フォームの初期化</summary>
		private void InitializeForm()
		{
			// フォームの更新
			UpdateForm(EcUpdateMode.Initialize);
		}

		/// <summary>インスタンス開放条件の設定</summary>
		private void TerminateInstance()
		{
		}

		/// <summary>フォームの更新</summary>
		/// <param name="updateMode">更新モード</param>
		private void UpdateForm(EcUpdateMode updateMode)
		{
			// A mode with no matching case leaves every control unchanged.
			switch (updateMode)
			{
				case EcUpdateMode.Initialize:

					// ｢バージョン｣ラベルテキストの設定
					SetVersionLabelText();

					// ｢ライセンス状態｣ラベルテキストの設定
					SetLicenseStateLabelText();

					// ｢ライセンスキー｣テキストボックステキストの設定
					SetLicenseKeyTextBoxText();

					// ｢評価期間｣タイトルラベルテキストの設定
					SetPeriodTitleLabelText();

					// ｢評価期間｣ラベルテキストの設定
					SetPeriodLabelText();

					break;
			}
		}

		/// <summary>｢バージョン｣ラベルテキストの設定</summary>
		private void SetVersionLabelText()
		{
			_lblVersion.Text = _version;
		}

		/// <summary>｢ライセンス状態｣ラベルテキストの設定</summary>
		private void SetLicenseStateLabelText()
		{
			_lblLicenseState.Text = _licenseState;
		}

		/// <summary>｢ライセンスキー｣テキストボックステキストの設定</summary>
		private void SetLicenseKeyTextBoxText()
		{
			_txtLicenseKey.Text = _licenseKey;
		}

		/// <summary>｢評価期間｣タイトルラベルテキストの設定</summary>
		private void SetPeriodTitleLabelText()
		{
			_lblPeriodTitle.Text = _periodTitle;
		}

		/// <summary>｢評価期間｣ラベルテキストの設定</summary>
		private void SetPeriodLabelText()
		{
			_lblPeriod.Text = _period;
		}

		#endregion

		#endregion
	}
}
