using System;

using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// ドキュメント情報インタフェースです。
	/// </summary>
	public interface IcDocumentHeader : IgDocumentHeader
	{
		/// <summary>
		/// 識別子を取得／設定する
		/// </summary>
		EcDocumentId Id { get; set; }

		/// <summary>
		/// バージョンを取得／設定する
		/// </summary>
		Version Version { get; set; }

		/// <summary>
		/// 更新ユーザーを取得／設定する
		/// </summary>
		string LastUpdateUser { get; set; }

		/// <summary>
		/// 更新コンピュータを取得／設定する
		/// </summary>
		string LastUpdateComputer { get; set; }

		/// <summary>
		/// 更新時刻を取得／設定する
		/// </summary>
		DateTime LastUpdateTime { get; set; }
	}
}
