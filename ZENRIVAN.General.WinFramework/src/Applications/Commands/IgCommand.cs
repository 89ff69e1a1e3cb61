using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.MouseTools;

namespace ZENRIVAN.General.WinFramework.Applications.Commands
{
	/// <summary>
	/// コマンドを行うインターフェイスです。
	/// </summary>
	public interface IgCommand  : IgDisposable
	{
		/// <summary>
		/// 元に戻す／やり直しを行えるかどうかを取得します。
		/// </summary>
		bool CanUndoRedo { get; }

		/// <summary>
		/// 元に戻す／やり直しで表示されている文字列を取得します。
		/// </summary>
		string UndoRedoText { get; }

		/// <summary>
		/// 実行を行う。
		/// </summary>
		/// <param name="commandRequest">コマンド依頼。</param>
		/// <returns>処理結果。</returns>
		EgCommandResult Execute(IgCommandRequest commandRequest);

		/// <summary>
		/// 元に戻す。
		/// </summary>
		/// <returns>処理結果。</returns>
		EgCommandResult Undo();

		/// <summary>
		/// やり直す。
		/// </summary>
		/// <returns>処理結果。</returns>
		EgCommandResult Redo();
	}
}
