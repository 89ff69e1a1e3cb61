using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// 項目インターフェースです。
    /// </summary>
	public interface IcItem : IgDisposable, System.ICloneable
	{
		/// <summary>
		/// インデックスパスを取得／設定する
		/// </summary>
		string IndexPath { get; set; }

		/// <summary>
		/// ドキュメント識別子を取得／設定する
		/// </summary>
		EcDocumentId DocumentId { get; set; }

		/// <summary>
		/// ドキュメントパスを取得／設定する
		/// </summary>
		string DocumentPath { get; set; }
	}
}
