namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
	/// <summary>
	/// ライセンス状態列挙型です。
	/// </summary>
	public enum EcLicenseState
	{
		/// <summary>
		/// 正規ユーザー
		/// </summary>
		RegisteredKey,

		/// <summary>
		/// 未登録ユーザー
		/// </summary>
		UnregisteredKey,

		/// <summary>
		/// 無効ユーザー
		/// </summary>
		InvalidKey,

		/// <summary>
		/// ディプローイによる有効期限切れユーザー
		/// </summary>
		ExpiredKey,

		/// <summary>
		/// 体験期間終了ユーザー
		/// </summary>
		ExpiredTrial
	}
}
