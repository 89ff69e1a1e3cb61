namespace ZENRIVAN.General.WinFramework.Applications.UndoRedos
{
	/// <summary>
	/// アンドゥリドゥのために保存する情報を表すインターフェイスです。
	/// </summary>
	public interface IgUndoRedoStored
	{
	}
}
