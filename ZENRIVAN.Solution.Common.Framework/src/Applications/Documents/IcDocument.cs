using ZENRIVAN.General.WinFramework.Applications.Documents;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents
{
	/// <summary>
	/// ドキュメントインタフェースです。
	/// </summary>
	public interface IcDocument : IgDocument
	{
	}
}
