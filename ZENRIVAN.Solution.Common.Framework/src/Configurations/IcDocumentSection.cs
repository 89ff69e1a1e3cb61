using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations
{
	/// <summary>
	/// ドキュメントセクションインターフェースです。
	/// </summary>
	public interface IcDocumentSection : IgSection
	{
		/// <summary>
		/// ドキュメントパスを取得／設定する
		/// </summary>
		string Path { get; set; }
	}
}
