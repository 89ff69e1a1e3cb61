using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Forms
{
	/// <summary>
	/// ウィンドウの構築者のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgFormBuilderCollection : IgList<IgFormBuilder>
	{
	}
}
