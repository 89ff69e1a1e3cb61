using System.Collections.Generic;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.General.WinFramework.Applications.Strips
{
	/// <summary>
	/// ツールストリップ管理クラスです。名前で指定するストリップはメインウィンドウの中から探します。
	/// アプリケーション全体で一つの global オブジェクトだけが存在するように管理します。
	/// </summary>
	public sealed class CgStripManager : IgStripManager
	{
		#region 変数宣言

		/// <summary>
		/// スレッド間の同期のためのオブジェクトです。
		/// </summary>
		private static object __syncRoot;

		/// <summary>
		/// global のツールストリップ管理オブジェクトです。
		/// </summary>
		private static volatile IgStripManager __manager;

		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// 静的コンストラクタです。
		/// </summary>
		static CgStripManager()
		{
			__syncRoot = new object();
			__manager = null;
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public CgStripManager()
		{
			this.InitializeInstance();
		}

		/// <summary>
		/// デストラクタです。
		/// </summary>
		~CgStripManager()
		{
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// global のツールストリップ管理オブジェクトを取得します。
		/// </summary>
		public static IgStripManager Global
		{
			get
			{
				if (__manager == null)
				{
					lock (__syncRoot)
					{
						if (__manager == null)
						{
							__manager = new CgStripManager();
						}
					}
				}

				return __manager;
			}
		}

		/// <summary>
		/// 視覚的表現を有効にするかどうかを設定します。
		/// </summary>
		public bool IsEnabledVisualStyle
		{
			set
			{
				ToolStripManager.VisualStylesEnabled = value;
			}
		}

		#endregion

		#region IgStripManager メンバ

		/// <summary>
		/// メインウィンドウの中から指定した名前のツールストリップを取得します。
		/// </summary>
		/// <param name="name">取得するストリップの名前。</param>
		/// <returns>ツールストリップ。存在しない場合は null。</returns>
		public ToolStrip GetStrip(string name)
		{
			Form mainForm = CgInformationManager.Global.Provider.MainForm;

			if (CgInstanceUtil.IsNull(mainForm))
			{
				return null;
			}

			// Strips may sit inside a ToolStripContainer, so the search goes through all child
			// controls.
			foreach (Control control in mainForm.Controls.Find(name, true))
			{
				ToolStrip strip = control as ToolStrip;

				if (!CgInstanceUtil.IsNull(strip))
				{
					return strip;
				}
			}

			return null;
		}

		/// <summary>
		/// ツールストリップを最新状態にします。
		/// </summary>
		/// <param name="name">最新状態にするストリップの名前。</param>
		public void RefreshStrip(string name)
		{
			ToolStrip strip = GetStrip(name);

			if (!CgInstanceUtil.IsNull(strip))
			{
				strip.Refresh();
			}
		}

		/// <summary>
		/// ツールストリップが存在しているかどうかを確認します。
		/// </summary>
		/// <param name="name">確認するストリップの名前。</param>
		/// <returns>存在する場合は true。</returns>
		public bool IsExistsStrip(string name)
		{
			return !CgInstanceUtil.IsNull(GetStrip(name));
		}

		/// <summary>
		/// ストリップがマージを許可するかどうかを設定します。
		/// </summary>
		/// <param name="strip">対象のストリップ。</param>
		/// <param name="isAllowed">マージを許可する場合は true。</param>
		public void SetMergeAllowed(ToolStrip strip, bool isAllowed)
		{
			// A child strip kept at false is not merged by the MDI parent on its own; it is merged
			// only through Merge.
			strip.AllowMerge = isAllowed;

			// Mono fires a shortcut key on the first enabled menu item that has it, in any window; the
			// drop-downs of a strip kept at false are disabled, so its items answer no key while it is
			// not merged.
			foreach (ToolStripItem item in strip.Items)
			{
				ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;

				if (!CgInstanceUtil.IsNull(dropDownItem) && dropDownItem.HasDropDownItems)
				{
					dropDownItem.DropDown.Enabled = isAllowed;
				}
			}
		}

		/// <summary>
		/// ストリップをマージします。
		/// </summary>
		/// <param name="parent">親ストリップの名前。</param>
		/// <param name="child">子ストリップの名前。</param>
		public void Merge(string parent, string child)
		{
			Merge(parent, GetStrip(child));
		}

		/// <summary>
		/// ストリップをマージします。
		/// </summary>
		/// <param name="parent">親ストリップの名前。</param>
		/// <param name="child">子ストリップ。</param>
		public void Merge(string parent, ToolStrip child)
		{
			ToolStrip parentStrip = GetStrip(parent);

			// ToolStripManager merges only strips that allow it, so the child is allowed here
			// even when its form keeps it disallowed otherwise.
			SetMergeAllowed(parentStrip, true);
			SetMergeAllowed(child, true);

			// Mono's MDI client reverts the parent strip itself when a child is activated again, leaving
			// its drop-downs merged, and may merge the child's strip on its own; the merge starts afresh.
			Unmerge(parentStrip);

			// Mono matches a Replace, Remove or MatchOnly item by its text only, where .NET falls back to
			// the item at its MergeIndex; that item takes the child item's text for the merge.
			Dictionary<ToolStripItem, string> texts = new Dictionary<ToolStripItem, string>();
			MatchByMergeIndex(child.Items, parentStrip.Items, texts);
			ToolStripManager.Merge(child, parentStrip);

			foreach (KeyValuePair<ToolStripItem, string> text in texts)
			{
				text.Key.Text = text.Value;
			}
		}

		/// <summary>
		/// テキストの一致しない項目にマージインデックスの位置の項目を対応させます。
		/// </summary>
		/// <param name="items">子ストリップの項目。</param>
		/// <param name="targets">親ストリップの項目。</param>
		/// <param name="texts">テキストを変えた親の項目と元のテキスト。</param>
		private static void MatchByMergeIndex(ToolStripItemCollection items, ToolStripItemCollection targets, IDictionary<ToolStripItem, string> texts)
		{
			foreach (ToolStripItem item in items)
			{
				if (item.MergeAction == MergeAction.Append || item.MergeAction == MergeAction.Insert)
				{
					continue;
				}

				ToolStripItem target = null;

				foreach (ToolStripItem candidate in targets)
				{
					if (candidate.Text == item.Text)
					{
						target = candidate;
						break;
					}
				}

				if (CgInstanceUtil.IsNull(target) && item.MergeIndex >= 0 && item.MergeIndex < targets.Count)
				{
					target = targets[item.MergeIndex];
					texts[target] = target.Text;
					target.Text = item.Text;
				}

				if (item.MergeAction == MergeAction.MatchOnly && item is ToolStripMenuItem && target is ToolStripMenuItem)
				{
					MatchByMergeIndex(((ToolStripMenuItem)item).DropDownItems, ((ToolStripMenuItem)target).DropDownItems, texts);
				}
			}
		}

		/// <summary>
		/// ストリップのマージを解除します。
		/// </summary>
		/// <param name="name">マージを解除するストリップの名前。</param>
		public void Unmerge(string name)
		{
			Unmerge(GetStrip(name));
		}

		/// <summary>
		/// ストリップのマージを解除します。
		/// </summary>
		/// <param name="strip">マージを解除するストリップ。</param>
		public void Unmerge(ToolStrip strip)
		{
			// A strip with nothing merged is left as it is (as RevertMerge does on .NET; Mono throws
			// ArgumentNullException for it, e.g. on the second unmerge while an MDI child closes).
			try { ToolStripManager.RevertMerge(strip); } catch (System.ArgumentNullException) { }

			// Mono merges the drop-down of a MatchOnly item as a strip of its own and leaves that merge
			// (the items it replaced hidden) when its strip is reverted, so the drop-downs are reverted
			// too; on .NET they have nothing left to revert.
			foreach (ToolStripItem item in strip.Items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;

				if (!CgInstanceUtil.IsNull(menuItem))
				{
					try { ToolStripManager.RevertMerge(menuItem.DropDown); } catch (System.ArgumentNullException) { }
				}
			}
		}

		/// <summary>
		/// ストリップ項目が存在しているかどうかを確認します。
		/// </summary>
		/// <param name="stripName">ストリップの名前。</param>
		/// <param name="itemName">確認する項目の名前。</param>
		/// <returns>存在する場合は true。</returns>
		public bool IsExistsItem(string stripName, string itemName)
		{
			return !CgInstanceUtil.IsNull(GetItem(stripName, itemName));
		}

		/// <summary>
		/// ストリップ項目を取得します。
		/// </summary>
		/// <param name="stripName">ストリップの名前。</param>
		/// <param name="itemName">取得する項目の名前。</param>
		/// <returns>ストリップ項目。存在しない場合は null。</returns>
		public ToolStripItem GetItem(string stripName, string itemName)
		{
			ToolStrip strip = GetStrip(stripName);

			if (CgInstanceUtil.IsNull(strip))
			{
				return null;
			}

			// Drop-down items are searched as well.
			ToolStripItem[] items = strip.Items.Find(itemName, true);

			if (items.Length > 0)
			{
				return items[0];
			}

			return null;
		}

		/// <summary>
		/// メニュー項目のチェック状態を取得します。
		/// </summary>
		/// <param name="menuItem">対象のストリップ項目。</param>
		/// <returns>チェック状態。</returns>
		public bool GetMenuItemChecked(ToolStripMenuItem menuItem)
		{
			return menuItem.Checked;
		}

		/// <summary>
		/// ボタンのチェック状態を取得します。
		/// </summary>
		/// <param name="button">対象のストリップボタン。</param>
		/// <returns>チェック状態。</returns>
		public bool GetButtonChecked(ToolStripButton button)
		{
			return button.Checked;
		}

		/// <summary>
		/// メニュー項目にチェック状態を設定します。
		/// </summary>
		/// <param name="menuItem">対象のストリップ項目。</param>
		/// <param name="isChecked">チェック状態。</param>
		public void SetMenuItemChecked(ToolStripMenuItem menuItem, bool isChecked)
		{
			menuItem.Checked = isChecked;
		}

		/// <summary>
		/// ボタンにチェック状態を設定します。
		/// </summary>
		/// <param name="button">対象のストリップボタン。</param>
		/// <param name="isChecked">チェック状態。</param>
		public void SetButtonChecked(ToolStripButton button, bool isChecked)
		{
			button.Checked = isChecked;
		}

		/// <summary>
		/// ストリップ項目に使用可能状態を設定します。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="isEnabled">使用可能状態。</param>
		public void SetItemEnabled(ToolStripItem item, bool isEnabled)
		{
			item.Enabled = isEnabled;
		}

		/// <summary>
		/// ストリップ項目に表示状態を設定します。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="isVisibled">表示状態。</param>
		public void SetItemVisibled(ToolStripItem item, bool isVisibled)
		{
			item.Visible = isVisibled;
		}

		/// <summary>
		/// ストリップ項目にツールチップのテキストを設定します。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="text">ツールチップのテキスト。</param>
		public void SetItemToolTipText(ToolStripItem item, string text)
		{
			item.ToolTipText = text;
		}

		/// <summary>
		/// ストリップ項目のテキストを取得します。
		/// </summary>
		/// <param name="stripName">ストリップの名前。</param>
		/// <param name="itemName">項目の名前。</param>
		/// <returns>ストリップ項目のテキスト。</returns>
		public string GetItemText(string stripName, string itemName)
		{
			return GetItemText(GetItem(stripName, itemName));
		}

		/// <summary>
		/// ストリップ項目のテキストを取得します。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <returns>ストリップ項目のテキスト。</returns>
		public string GetItemText(ToolStripItem item)
		{
			return item.Text;
		}

		/// <summary>
		/// ストリップ項目にテキストを設定します。
		/// </summary>
		/// <param name="stripName">ストリップの名前。</param>
		/// <param name="itemName">項目の名前。</param>
		/// <param name="text">ストリップ項目のテキスト。</param>
		public void SetItemText(string stripName, string itemName, string text)
		{
			SetItemText(GetItem(stripName, itemName), text);
		}

		/// <summary>
		/// ストリップ項目にテキストを設定します。
		/// </summary>
		/// <param name="item">対象のストリップ項目。</param>
		/// <param name="text">ストリップ項目のテキスト。</param>
		public void SetItemText(ToolStripItem item, string text)
		{
			item.Text = text;
		}

		#endregion

		#region 初期化

		private void InitializeInstance()
		{
		}

		#endregion
	}
}
