using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドの構築者のコレクションを表すインターフェイスです。
	/// </summary>
	public interface IgCommandBuilderCollection : IgList<IgCommandBuilder>
	{
	}
}
