using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// メンバーインターフェースです。
    /// </summary>
    public interface IcMember : IgDisposable, System.ICloneable
	{
		/// <summary>
		/// 名前を取得／設定する
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// 役割を取得／設定する
		/// </summary>
		string Role { get; set; }
	}
}
