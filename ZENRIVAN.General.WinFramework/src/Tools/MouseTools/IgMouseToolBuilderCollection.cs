using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Tools.MouseTools
{
	/// <summary>
	/// マウスツールの構築者のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgMouseToolBuilderCollection : IgList<IgMouseToolBuilder>
	{
	}
}
