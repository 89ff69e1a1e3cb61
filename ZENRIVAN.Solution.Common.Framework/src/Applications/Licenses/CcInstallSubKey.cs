#region NameSpaces

using System;

using Microsoft.Win32;

using ZENRIVAN.General.ComFramework.OperatingSystems.Registries;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Informations;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses {
	/// <summary>
	/// [インストール]サブキークラス
	/// </summary>
	public class CcInstallSubKey : AgSubKey, IcInstallSubKey {
		#region Consts

		/// <summary>
		/// レジストリ定義 HIVE
		/// </summary>
		private const RegistryHive _HIVE = RegistryHive.CurrentUser;

		/// <summary>
		/// レジストリ定義 サブキー
		/// </summary>
		private const string _SUB_KEY = @"Software\QuariVio\Project Binder\Install";

		/// <summary>
		/// レジストリ定義 値名 【日付】
		/// </summary>
		private const string _VALUE_DATE = "Date";

		/// <summary>
		/// レジストリ定義 値名 【バージョン】
		/// </summary>
		private const string _VALUE_VERSION = "Version";

		#endregion

		#region Variables

		/// <summary>
		/// 日付
		/// </summary>
		private DateTime _date;

		/// <summary>
		/// バージョン
		/// </summary>
		private Version _version;

		#endregion

		#region Constructions&Destructor

		/// <summary>
		/// 唯一のコンストラクタ
		/// </summary>
		public CcInstallSubKey() {
			//インスタンス初期化
			InitializeInstance();
		}

		/// <summary>
		/// クローンコンストラクタ
		/// </summary>
		/// <param name="source">コピー元</param>
		public CcInstallSubKey(CcInstallSubKey source) {
			//インスタンス複製
			CloneInstance(source);
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcInstallSubKey() {
		}

		#endregion

		#region IcInstallable メンバ

		/// <summary>
		/// 日付
		/// </summary>
		public DateTime Date {
			get { return _date; }
			set {
				//比較
				DateTime date = value;
				if (date != _date) {
					//更新
					_date = date;
				}
			}
		}

		/// <summary>
		/// バージョン
		/// </summary>
		public Version Version {
			get { return _version; }
			set {
				//比較
				Version version = value;
				if (version != _version) {
					//更新
					_version = version;
				}
			}
		}

		/// <summary>
		/// 試用期限終了日
		/// </summary>
		/// <remarks>
		/// 試用期限の期限終了日は、最初に試用した日を起点に30日間とする。
		/// </remarks>
		public DateTime TrialEndDate {
			get {
				// The start day counts as day one, so 29 days are added: a start of 1 April ends
				// on 30 April, 30 days inclusive.
				DateTime trialEndDate = _date.AddDays(30 - 1);

				return trialEndDate;
			}
		}

		/// <summary>
		/// 試用期限残日数
		/// </summary>
		public int TrialRemainingDays {
			get {
				TimeSpan remainingDate = TrialEndDate.Subtract(DateTime.Today);
				// Adding 1 counts today itself: on the end date this gives 1, on the start date
				// 30, on the day after the end 0, and later days go negative.
				int remainingDays = remainingDate.Days + 1;

				return remainingDays;
			}
		}

		/// <summary>
		/// 試用期限内
		/// </summary>
		/// <remarks>
		/// 試用期限内とは、本日が試用開始日から期限終了日（常に最初に試用した日から３０日間）の間にあることとする。
		/// </remarks>
		public bool IsUnexpiredTrial {
			get {
				DateTime startDate = Date;
				DateTime endDate = TrialEndDate;
				DateTime today = DateTime.Today;
				// Both bounds are inclusive. A Date still at DateTime.MinValue passes the lower
				// bound, but its end date lies in year 1, so the result is false.
				bool isUnexpired = startDate <= today && today <= endDate;

				return isUnexpired;
			}
		}

		/// <summary>
		/// バージョン同一判定
		/// </summary>
		/// <remarks>
		/// 記録バージョンは、レジストリのバージョンに記録されている値と、
		/// 本バージョンの差異判定を行うことができなくてはならない。
		/// レジストリが更新されず、且つアセンブリのバージョンだけが
		/// 変更されていることを検出するために使用する。
		/// </remarks>
		public bool IsVersionEquals {
			get {
				IgInformationManager informationManager = CgInformationManager.Global;
				IgInformationProvider informationProvider = informationManager.Provider;

				string appVersion = informationProvider.ApplicationVersion;
				// ApplicationVersion must parse as a Version; the Version constructor throws for
				// an empty or malformed string.
				Version attrVersion = new Version(appVersion);
				int attrMajor = attrVersion.Major;
				int attrMinor = attrVersion.Minor;
				Version recVersion = Version;
				int recMajor = recVersion.Major;
				int recMinor = recVersion.Minor;

				bool isEquals = false;

				// Only major and minor are compared. A higher recorded major, or the same major
				// with an equal or higher recorded minor, counts as equal: recorded 2.3 with app
				// 2.1 or 1.9 gives true, app 2.4 or 3.0 gives false.
				if (attrMajor < recMajor) {
					isEquals = true;
				} else if (attrMajor == recMajor && attrMinor <= recMinor) {
					isEquals = true;
				}
				//レジストリ（記録）のバージョンよりＭａｊｏｒバージョンが小さければ（モジュールが古い）、同一と判定
				//または
				//レジストリ（記録）のバージョンのＭａｊｏｒバージョンに一致し、且つＭｉｎｏｒバージョンが同じ、または古ければ、同一と判定

				return isEquals;
			}
		}

		/// <summary>
		/// 読込
		/// </summary>
		public override void Load() {
			//レジストリからの日付の読込
			RegistryHive hive = _HIVE;
			string subKey = _SUB_KEY;
			string valueName = null;
			object data = null;

			//日付
			valueName = _VALUE_DATE;
			data = CgRegistryUtils.GetData(hive, subKey, valueName);
			//配置
			string dateString = Convert.ToString(data);
			// The fallback is DateTime.MinValue, which IsValidDate rejects, so a value that cannot
			// be converted leaves _date unchanged.
			DateTime date = CgConvertUtil.ToDateTime(dateString, DateTime.MinValue);

			if (IsValidDate(date) == true) {
				_date = date;
			}

			//バージョン
			valueName = _VALUE_VERSION;
			data = CgRegistryUtils.GetData(hive, subKey, valueName);
			//配置
			string versionStirng = Convert.ToString(data);
			Version version = CgConvertUtil.ToVersion(versionStirng, new Version(0, 0, 0, 0));

			if (IsValidVersion(version) == true) {
				_version = version;
			}
		}

		/// <summary>
		/// 保存
		/// </summary>
		public override void Save() {
			//レジストリへの日付の保存
			RegistryHive hive = _HIVE;
			string subKey = _SUB_KEY;
			string valueName = null;
			object data = null;

			//存在しない場合だけ作成
			CgRegistryUtils.CreateSubKey(hive, subKey);

			//日付
			valueName = _VALUE_DATE;
			//日付文字列
			data = CgDateTimeUtil.ToString(_date, EgDateTimeFormat.YYYY_MM_DD);
			// The date is written without a time part and is read back through
			// CgConvertUtil.ToDateTime in Load.
			CgRegistryUtils.SetData(hive, subKey, valueName, data);

			//バージョン
			valueName = _VALUE_VERSION;
			//バージョン文字列
			data = Convert.ToString(Version);
			CgRegistryUtils.SetData(hive, subKey, valueName, data);
		}

		/// <summary>
		/// 削除
		/// </summary>
		public override void Remove() {
			//レジストリからサブキーを削除
			RegistryHive hive = _HIVE;
			string subKey = _SUB_KEY;

			CgRegistryUtils.RemoveSubKey(hive, subKey);

			//プロパティの初期化
			InitializeInstance();
		}

		#endregion

		#region ICloneable メンバ

		/// <summary>
		/// クローン生成
		/// </summary>
		/// <returns>クローン</returns>
		public override object Clone() {
			//クローンの生成
			CcInstallSubKey newInstance = new CcInstallSubKey(this);

			return newInstance;
		}

		#endregion

		#region Privates

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance() {
			//プロパティの初期化
			_date = DateTime.MinValue;
			_version = new Version(0, 0, 0, 0);
		}

		/// <summary>
		/// インスタンス複製
		/// </summary>
		/// <param name="source">コピー元</param>
		private void CloneInstance(CcInstallSubKey source) {
			//プロパティのコピー
			_date = source._date;
			// The Version instance is shared with the source; Version is immutable, so the two
			// copies stay independent.
			_version = source._version;
		}

		/// <summary>
		/// 日付妥当判定
		/// </summary>
		/// <param name="date">日付</param>
		/// <returns>妥当判定</returns>
		private bool IsValidDate(DateTime date) {
			//値判定
			if (date == DateTime.MinValue) {
				return false;
			}
			//未来日時判定
			if (date > DateTime.Today) {
				// A stored date later than today is ignored on load, so the trial start is never
				// moved into the future.
				return false;
			}

			return true;
		}

		/// <summary>
		/// バージョン妥当判定
		/// </summary>
		/// <param name="version">バージョン</param>
		/// <returns>妥当判定</returns>
		private bool IsValidVersion(Version version) {
			//0.0.0.0 判定
			if (version == new Version(0, 0, 0, 0)) {
				return false;
			}

			return true;
		}

		#endregion
	}
}
