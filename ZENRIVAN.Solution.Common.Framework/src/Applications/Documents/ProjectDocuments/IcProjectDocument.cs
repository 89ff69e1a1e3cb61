using ZENRIVAN.Solution.Common.Framework.Applications.Documents;

using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// プロジェクトドキュメントインタフェースです。
    /// </summary>
    public interface IcProjectDocument : IcDocument
	{
		/// <summary>
		/// プロジェクトプロパティを取得する
		/// </summary>
		IcProperty Property { get; }

		/// <summary>
		/// 項目一覧を取得する
		/// </summary>
		IcItemCollection Items { get; }
	}
}
