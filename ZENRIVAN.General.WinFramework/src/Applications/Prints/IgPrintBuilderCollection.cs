using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Prints
{
	/// <summary>
	/// 印刷の構築者のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgPrintBuilderCollection : IgList<IgPrintBuilder>
	{
	}
}
