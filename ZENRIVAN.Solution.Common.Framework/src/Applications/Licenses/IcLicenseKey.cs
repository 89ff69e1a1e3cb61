using System;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Licenses
{
    /// <summary>
    /// ライセンスキー情報インターフェースです。
    /// </summary>
    public interface IcLicenseKey : ICloneable
	{
		/// <summary>
		/// 有効かどうかを取得する
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// 利用可能かどうかを取得する
		/// </summary>
		bool IsUnexpired { get; }

		/// <summary>
		/// キー文字列を取得する
		/// </summary>
		string Key { get; }

		/// <summary>
		/// 通し番号を取得する
		/// </summary>
		long SerialNo { get; }

		/// <summary>
		/// 利用開始日を取得する
		/// </summary>
		DateTime UseStartDate { get; }

		/// <summary>
		/// 利用終了日を取得する
		/// </summary>
		DateTime UseEndDate { get; }

		/// <summary>
		/// ライセンスキー情報を初期化する
		/// </summary>
		void Clear();

		/// <summary>
		/// ライセンスキーを暗号化する
		/// </summary>
		/// <param name="serialNo">通し番号</param>
		/// <param name="useStartDate">利用開始日</param>
		/// <param name="useEndDate">利用終了日</param>
		void Encrypt( long serialNo, DateTime useStartDate, DateTime useEndDate );

		/// <summary>
		/// ライセンスキーを復号化する
		/// </summary>
		/// <param name="key">キー文字列</param>
		void Decrypt( string key );
	}
}
