using System.Collections.Generic;

using ZENRIVAN.General.WinFramework.Applications.Commands;

using Threading = System.Threading;

namespace ZENRIVAN.General.WinFramework.Applications.UndoRedos
{
	/// <summary>
	/// 最後の操作を保持する管理クラスのインターフェイスです。
	/// </summary>
	public interface IgUndoRedoManager
	{
		/// <summary>
		/// 保存する最大数を取得または設定します。
		/// </summary>
		int MaxUndoCount { get; set; }

		/// <summary>
		/// 操作の追加を行う。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <param name="command">実行した操作。</param>
		void Add(object executant, IgCommand command);

		/// <summary>
		/// 取り消しを行えるかどうかを取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>処理結果。</returns>
		bool CanUndo(object executant);

		/// <summary>
		/// メニューに表示する元に戻すの文字列を取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>メニューに表示する元に戻すの文字列。</returns>
		string GetUndoText(object executant);

		/// <summary>
		/// メニューに表示する元に戻すの文字列のリストを取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>メニューに表示する元に戻すの文字列のリスト。</returns>
		List<string> GetUndoTexts(object executant);

		/// <summary>
		/// 取り消しを行う。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>処理結果。</returns>
		EgCommandResult Undo(object executant);

		/// <summary>
		/// やり直しを行えるかどうかを取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>処理結果。</returns>
		bool CanRedo(object executant);

		/// <summary>
		/// メニューに表示するやり直しの文字列を取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>メニューに表示するやり直しの文字列。</returns>
		string GetRedoText(object executant);

		/// <summary>
		/// メニューに表示するやり直しの文字列のリストを取得する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>メニューに表示するやり直しの文字列のリスト。</returns>
		List<string> GetRedoTexts(object executant);

		/// <summary>
		/// やり直しを行う。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		/// <returns>処理結果。</returns>
		EgCommandResult Redo(object executant);

		/// <summary>
		/// 取り消しを削除する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		void RemoveUndo(object executant);

		/// <summary>
		/// やり直しを削除する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		void RemoveRedo(object executant);

		/// <summary>
		/// 取り消しとやり直しを削除する。
		/// </summary>
		/// <param name="executant">操作を行った実行者。</param>
		void Remove(object executant);

		/// <summary>
		/// 全情報の取り消しを削除する。
		/// </summary>
		void RemoveAllUndo();

		/// <summary>
		/// 全情報のやり直しを削除する。
		/// </summary>
		void RemoveAllRedo();

		/// <summary>
		/// 全情報の取り消しとやり直しを削除する。
		/// </summary>
		void RemoveAll();
	}
}
