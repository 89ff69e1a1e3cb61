/*
 * Decides whether the application may start, from two stored subkeys that the constructor loads: a
 * license subkey holding a key, and an install subkey holding the install date, version and trial
 * data. Check works through them in a fixed order: first the stored key, then the install version,
 * then the trial period. Along the way it sets IsTrial and opens the registration dialog when the
 * key is invalid or expired or the trial has ended. Setting LicenseKey stores and saves a key and
 * leaves trial state. DrawTrialText reads IsTrial to paint an unregistered notice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Informations;
using ZENRIVAN.General.WinFramework.Applications.Licenses;
using ZENRIVAN.General.WinFramework.Drawings.Fonts;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses {

	/// <summary>
	/// ライセンスプロバイダを定義するクラスです。
	/// </summary>
	public class CcLicenseProvider : AgLicenseProvider, IcLicenseProvider {

		#region "Variable"

		/// <summary>
		/// Both subkeys are created and loaded once in InitializeInstance; every property and Check
		/// reads them through the private getters.
		/// </summary>
		private IcLicenseSubKey _licenseSubKey;			//ライセンス認証サブキー
		private IcInstallSubKey _installSubKey;		//インストールサブキー

		#endregion

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcLicenseProvider"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcLicenseProvider() {

			//インスタンスを初期化
			InitializeInstance();

		}

		/// <summary>
		/// <see cref="CcLicenseProvider"/> のインスタンスを破棄します。
		/// </summary>
		~CcLicenseProvider() {
			
		}

		#endregion

		#region "Property"

		/// <see cref="AgLicenseProvider.InstalledDate"/>
		public DateTime InstalledDate {
			get {
				return InstallSubKey.Date;
			}
		}

		/// <see cref="AgLicenseProvider.TrialEndDate"/>
		public DateTime TrialEndDate {
			get {
				return InstallSubKey.TrialEndDate;
			}
		}

		/// <see cref="AgLicenseProvider.TrialRemainingDays"/>
		public int TrialRemainingDays {
			get {
				return InstallSubKey.TrialRemainingDays;
			}
		}

		/// <see cref="IcLicenseProvider.LicenseKey"/>
		public IcLicenseKey LicenseKey {
			get {
				return LicenseSubKey.Key;
			}
			// The key is written to the subkey and saved at once, and IsTrial is cleared without
			// the setter itself testing the key.
			set {

				IcLicenseKey key = value;
				LicenseSubKey.Key = key;	
				LicenseSubKey.Save();

				//ライセンス登録済する
				IsTrial = false;

			}
		}

		/// <summary>
		/// インストールサブキーを取得します。
		/// </summary>
		/// <value>
		/// <see cref="IcInstallSubKey"/>。
		/// </value>
		private IcInstallSubKey InstallSubKey {
			get {
				return _installSubKey;
			}
		}

		/// <summary>
		/// ライセンス認証サブキーを取得します。
		/// </summary>
		/// <value>
		/// <see cref="IcLicenseSubKey"/>。
		/// </value>
		private IcLicenseSubKey LicenseSubKey {
			get {
				return _licenseSubKey;
			}
		}

		#endregion

		#region "Method"

		/// <summary>
		/// 登録ダイアログを表示します。
		/// </summary>
		/// <param name="owner">ライセンスダイアログ オーナー インスタンス。</param>
		/// <param name="licenseState">ライセンス状態。</param>
		/// <returns>
		/// <see cref="DialogResult"/> の値の 1 つ。
		/// </returns>
		public DialogResult ShowRegistration(IWin32Window owner, EcLicenseState licenseState) {

			DialogResult result = DialogResult.None;

			using (IcLicenseForm licenseForm = new CcLicenseForm(licenseState)) {

				// With no owner the dialog is centred on the screen, otherwise on the owner; the
				// using block disposes the form after ShowDialog returns.
				if (CgInstanceUtil.IsNull(owner)) {
					licenseForm.AsForm.StartPosition = FormStartPosition.CenterScreen;
					result = licenseForm.AsForm.ShowDialog();
				} else {
					licenseForm.AsForm.StartPosition = FormStartPosition.CenterParent;
					result = licenseForm.AsForm.ShowDialog(owner);
				}
			}

			return result;

		}

		/// <summary>
		/// トライアルテキストを表示します。
		/// </summary>
		/// <param name="graphics">描画先を表す <see cref="Graphics"/>。</param>
		/// <param name="drawArea">描画領域を示す矩形の座標。</param>
		public void DrawTrialText(Graphics graphics, Rectangle drawArea) {

			if (IsTrial) {
				Color color = CcConstUtil.TRIAL_UNREGISTERED_COLOR;
				using (Brush brush = new SolidBrush(color)) {

					string text = "ライセンス未登録";

					// The area is split into three equal horizontal bands, and the text is drawn
					// once in each. Example: an area 300 wide and 90 high with the 8-character
					// text gives bands 30 high and 37.5 per character, so the font size is 30.
					int layout	= 3;								//余白分
					float left	= drawArea.Y;						//座標上(初期位置)
					float width	= drawArea.Width;					//幅
					float height = (float)drawArea.Height / layout;	//高さ
					float length = text.Length;						//文字数
					float chWid = width / length;					//文字の大きさ

					IgFont font	 = new CgFont();
					// The font unit follows the page unit, so the size is measured in the same
					// units as drawArea.
					font.Unit	 = graphics.PageUnit;
					font.Size	 = chWid > height ? height : chWid;

					using (Font ft = font.CreateFont()) {
						ContentAlignment align = ContentAlignment.MiddleCenter;
						using (StringFormat stringFormat = CgFontUtil.CreateStringFormat(align)) {

							RectangleF area	= drawArea;
							area.Height		= height;

							for (int i = 0; i < layout; ++i) {
								// Each band starts at drawArea.Y plus i band heights: 0, 30 and 60
								// in the example above.
								area.Y = left + i * height;
								graphics.DrawString(text, ft, brush, area, stringFormat);
							}
						}
					}
					font = null;
				}
			}
		}

		/// <see cref="AgLicenseProvider.Check"/>
		public override bool Check() {

			// A valid, unexpired key returns true and leaves trial state. An expired or invalid
			// key opens the dialog, and any result but OK removes the stored key and returns
			// false. With no key, a matching install version leads to the trial check. A different
			// version rewrites the install subkey and returns true.
			DialogResult result;



			//ライセンス認証サブキーが存在する
			if (LicenseSubKey.IsExistsKeyValue) {

				//ライセンス認証キーが正しい なら
				if (LicenseSubKey.Key.IsValid) {

					//ライセンス認証キーの期限を超えていない なら
					if (LicenseSubKey.Key.IsUnexpired) {

						//ライセンス登録済する
						IsTrial = false;
						return true;

					}
					//ライセンス認証キーの期限が超えている

						//ライセンス認証画面を表示する
						result = ShowRegistration(EcLicenseState.ExpiredKey);
						if (result != DialogResult.OK) {

							//ライセンス認証サブキーを削除する
							LicenseSubKey.Remove();
							return false;

						}
						//Else
						return true;

				}
				//ライセンス認証キーが不正

					//ライセンス認証画面を表示する
					result = ShowRegistration(EcLicenseState.InvalidKey);
					if (result != DialogResult.OK) {

						//ライセンス認証サブキーを削除する
						LicenseSubKey.Remove();
						return false;

					}
					//Else
					return true;

			}
			//ライセンス認証サブキーが存在しない なら

				//インストールサブキーのバージョンと製品バージョンが等しい なら
				if (InstallSubKey.IsVersionEquals) {

					//インストールサブキーの試用期間内 なら
					if (InstallSubKey.IsUnexpiredTrial) {

						//トライアル状態にする
						IsTrial = true;
						return true;

					} else {

						//ライセンス認証画面を表示する
						result = ShowRegistration(EcLicenseState.ExpiredTrial);

						// Only OK lets the application start here, and nothing stored is removed
						// on refusal.
						return result == DialogResult.OK;

					}

				}
				//Else

					//情報プロバイダを取得する
					IgInformationManager informationManager = CgInformationManager.Global;
					IgInformationProvider informationProvider = informationManager.Provider;

					//インストールサブキーを初期化する
					InstallSubKey.Date = DateTime.Today;
					// The Version constructor throws if the application version string is not in a
					// numeric major.minor form.
					Version version = new Version(informationProvider.ApplicationVersion);
					InstallSubKey.Version = version;
					// The date and version are saved so that the next Check finds an equal version
					// and goes to the trial-period test.
					InstallSubKey.Save();

					return true;

		}

		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {

			_licenseSubKey = new CcLicenseSubKey();
			_licenseSubKey.Load();
			_installSubKey = new CcInstallSubKey();
			_installSubKey.Load();

		}

		#endregion

		#region "SubMethod"

		/// <summary>
		/// 登録ダイアログを表示します。
		/// </summary>
		/// <param name="licenseState">ライセンス状態</param>
		/// <returns>
		/// <see cref="DialogResult"/> の値の 1 つ。
		/// </returns>
		private DialogResult ShowRegistration(EcLicenseState licenseState) {

			// Passing a null owner makes the public overload centre the dialog on the screen.
			return ShowRegistration(null, licenseState);

		}

		#endregion

		#endregion
	}

}
