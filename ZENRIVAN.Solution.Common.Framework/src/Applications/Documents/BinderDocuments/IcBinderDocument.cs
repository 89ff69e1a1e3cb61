using ZENRIVAN.Solution.Common.Framework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// バインダードキュメントインタフェースです。
    /// </summary>
    public interface IcBinderDocument : IcDocument
	{
		/// <summary>
		/// プロジェクト一覧を取得する
		/// </summary>
		IcProjectCollection Projects { get; }
	}
}
