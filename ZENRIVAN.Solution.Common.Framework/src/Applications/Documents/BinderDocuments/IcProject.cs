using ZENRIVAN.General.ComFramework.SubClasses.Systems;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.BinderDocuments
{
    /// <summary>
    /// プロジェクトインタフェースです。
    /// </summary>
    public interface IcProject : IgDisposable, System.ICloneable
	{
		/// <summary>
		/// ドキュメントパスを取得／設定する
		/// </summary>
		string DocumentPath { get; set; }
	}
}
