using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Applications.Strips;

namespace ZENRIVAN.General.WinFramework.Applications.Strips
{
	/// <summary>
	/// ツールストリップ管理のインターフェースです。
	/// </summary>
	public interface IgStripManager
	{
		/// <summary>
		/// 視覚的表現を有効にするかどうかを指定する設定を行います。
		/// </summary>
		bool IsEnabledVisualStyle { set; }

		/// <summary>
		/// ツールストリップを取得する。
		/// </summary>
		/// <param name="name">取得するストリップの名前。</param>
		/// <returns>処理結果。</returns>
		ToolStrip GetStrip(string name);

		/// <summary>
		/// ツールストリップを最新状態にする。
		/// </summary>
		/// <param name="name">最新状態にするストリップの名前。</param>
		void RefreshStrip(string name);

		/// <summary>
		/// ツールストリップが存在しているかどうかを確認する。
		/// </summary>
		/// <param name="name">確認するストリップの名前。</param>
		/// <returns>処理結果。</returns>
		bool IsExistsStrip(string name);

		/// <summary>
		/// ストリップがマージを許可するかどうかを指定する設定を行う。
		/// </summary>
		/// <param name="strip">対象のストリップ。</param>
		/// <param name="isAllowed">マージを許可するかどうかの判断材料。</param>
		void SetMergeAllowed(ToolStrip strip, bool isAllowed);

		/// <summary>
		/// ストリップをマージする。
		/// </summary>
		/// <param name="parent">親ストリップの名前。</param>
		/// <param name="child">子ストリップの名前。</param>
		void Merge(string parent, string child);

		/// <summary>
		/// ストリップをマージする。
		/// </summary>
		/// <param name="parent">親ストリップの名前。</param>
		/// <param name="child">子ストリップ。</param>
		void Merge(string parent, ToolStrip child);

		/// <summary>
		/// ストリップのマージを解除する。
		/// </summary>
		/// <param name="name">マージを解除するストリップの名前。</param>
		void Unmerge(string name);

		/// <summary>
		/// ストリップのマージを解除する。
		/// </summary>
		/// <param name="strip">マージを解除するストリップ。</param>
		void Unmerge(ToolStrip strip);

		/// <summary>
		/// ストリップ項目が存在しているかどうかを確認する。
		/// </summary>
		/// <param name="stripName">取得するストリップの名前。</param>
		/// <param name="itemName">確認する項目の名前。</param>
		/// <returns>処理結果。</returns>
		bool IsExistsItem(string stripName, string itemName);

		/// <summary>
		/// ストリップ項目を取得する。
		/// </summary>
		/// <param name="stripName">取得するストリップの名前。</param>
		/// <param name="itemName">取得する項目の名前。</param>
		/// <returns>処理結果。</returns>
		ToolStripItem GetItem(string stripName, string itemName);

		/// <summary>
		/// ストリップのチェック状態が設定されているかどうかを確認する。
		/// </summary>
		/// <param name="menuItem">対象のストリップ項目。</param>
		/// <returns>処理結果。</returns>
		bool GetMenuItemChecked(ToolStripMenuItem menuItem);

		/// <summary>
		/// ストリップのチェック状態が設定されているかどうかを確認する。
		/// </summary>
		/// <param name="button">対象のストリップボタン。</param>
		/// <returns>処理結果。</returns>
		bool GetButtonChecked(ToolStripButton button);

		/// <summary>
		/// ストリップにチェック状態を設定する。
		/// </summary>
		/// <param name="menuItem">対象のストリップ項目。</param>
		/// <param name="isChecked">チェック状態かどうかの判断材料。</param>
		void SetMenuItemChecked(ToolStripMenuItem menuItem, bool isChecked);

		/// <summary>
		/// ストリップにチェック状態を設定する。
		/// </summary>
		/// <param name="button">対象のストリップボタン。</param>
		/// <param name="isChecked">チェック状態かどうかの判断材料。</param>
		void SetButtonChecked(ToolStripButton button, bool isChecked);

		/// <summary>
		/// ストリップに使用可能状態を設定する。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="isEnabled">使用可能状態にするかどうかの判断材料。</param>
		void SetItemEnabled(ToolStripItem item, bool isEnabled);

		/// <summary>
		/// ストリップに表示状態を設定する。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="isVisibled">表示状態にするかどうかの判断材料。</param>
		void SetItemVisibled(ToolStripItem item, bool isVisibled);

		/// <summary>
		/// ストリップにツールチップのテキストを格納する。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="text">ストリップ項目のテキスト。</param>
		void SetItemToolTipText(ToolStripItem item, string text);

		/// <summary>
		/// ストリップからテキストを取得する。
		/// </summary>
		/// <param name="stripName">対象のストリップの名前。</param>
		/// <param name="itemName">取得するテキストを持つ項目の名前。</param>
		/// <returns>ストリップ項目のテキスト。</returns>
		string GetItemText(string stripName, string itemName);

		/// <summary>
		/// ストリップからテキストを取得する。
		/// </summary>
		/// <param name="item">取得するテキストを持つ項目。</param>
		/// <returns>ストリップ項目のテキスト。</returns>
		string GetItemText(ToolStripItem item);

		/// <summary>
		/// ストリップにテキストを格納する。
		/// </summary>
		/// <param name="stripName">対象のストリップの名前。</param>
		/// <param name="itemName">テキストを設定する項目の名前。</param>
		/// <param name="text">ストリップ項目のテキスト。</param>
		void SetItemText(string stripName, string itemName, string text);

		/// <summary>
		/// ストリップにテキストを格納する。
		/// </summary>
		/// <param name="item">テキストを設定する項目。</param>
		/// <param name="text">ストリップ項目のテキスト。</param>
		void SetItemText(ToolStripItem item, string text);
	}
}
