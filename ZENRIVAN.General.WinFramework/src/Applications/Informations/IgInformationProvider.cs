
using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.General.WinFramework.Applications.Informations
{
	using Forms = System.Windows.Forms;

	/// <summary>
	/// アプリケーションの情報の提供を行うインターフェイスです。
	/// </summary>
	public interface IgInformationProvider
	{
		/// <summary>
		/// マシン名を取得します。
		/// </summary>
		string MachineName { get; }

		/// <summary>
		/// ホスト名を取得します。
		/// </summary>
		string HostName { get; }

		/// <summary>
		/// ローカルユーザ名を取得します。
		/// </summary>
		string LocalUserName { get; }

		/// <summary>
		/// ドメインユーザ名を取得します。
		/// </summary>
		string DomainUserName { get; }

		/// <summary>
		/// 企業名を取得します。
		/// </summary>
		string CompanyName { get; }

		/// <summary>
		/// アプリケーション名を取得します。
		/// </summary>
		string ApplicationName { get; }

		/// <summary>
		/// アプリケーションバージョンを取得します。
		/// </summary>
		string ApplicationVersion { get; }

		/// <summary>
		/// アプリケーションディレクトリを取得します。
		/// </summary>
		string ApplicationDirectory { get; }

		/// <summary>
		/// アプリケーションパスを取得します。
		/// </summary>
		string ApplicationPath { get; }

		/// <summary>
		/// 共通のユーザデータディレクトリを取得します。
		/// </summary>
		string CommonDataDirectory { get; }

		/// <summary>
		/// ローカルユーザのユーザデータディレクトリを取得します。
		/// </summary>
		string LocalUserDataDirectory { get; }

		/// <summary>
		/// ユーザのデータディレクトリを取得します。
		/// </summary>
		string UserDataDirectory { get; }

		/// <summary>
		/// メインウィンドウを取得または設定します。
		/// </summary>
		Forms.Form MainForm { get; set; }
	}
}
