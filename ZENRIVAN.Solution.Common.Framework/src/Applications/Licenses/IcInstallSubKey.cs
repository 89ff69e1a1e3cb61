using System;

using ZENRIVAN.General.ComFramework.OperatingSystems.Registries;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
    /// <summary>
    /// インストールサブキーインターフェースです。
    /// </summary>
    public interface IcInstallSubKey : IgSubKey
	{
		/// <summary>
		/// インストール日を取得／設定する
		/// </summary>
		DateTime Date { get; set; }

		/// <summary>
		/// バージョンを取得／設定する
		/// </summary>
		Version Version { get; set; }

		/// <summary>
		/// 体験期間の終了日を取得する
		/// </summary>
		DateTime TrialEndDate { get; }

		/// <summary>
		/// 体験期間の残り日数を取得する
		/// </summary>
		Int32 TrialRemainingDays { get; }

		/// <summary>
		/// 体験期間が終了していないかどうか
		/// </summary>
		Boolean IsUnexpiredTrial { get; }

		/// <summary>
		/// 現製品と バージョンが等しいかどうか
		/// </summary>
		Boolean IsVersionEquals { get; }
	}
}
