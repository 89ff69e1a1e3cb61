using System.Windows.Forms;

namespace ZENRIVAN.General.WinFramework.Utils
{
	/// <summary>
	/// ListView 用 class です。
	/// </summary>
	public static class CgListViewUtil
	{
		/// <summary>
		/// ListViewItem を作成します。
		/// </summary>
		/// <param name="text">テキスト</param>
		/// <returns>ListViewItem</returns>
		public static ListViewItem CreateItem(string text)
		{
			// This is a plain item with only its main text; subitems and tag are left unset.
			ListViewItem item = new ListViewItem(text);

			return item;
		}

		/// <summary>
		/// 選択されている最初のアイテムを取得します。
		/// </summary>
		/// <param name="listView">ListView</param>
		/// <returns>ListViewItem。選択されていない場合は null</returns>
		public static ListViewItem GetSelectedItem(this ListView listView)
		{
			ListViewItem selectedItem = null;

			//選択されているアイテムの取得
			foreach (ListViewItem item in listView.SelectedItems)
			{
				selectedItem = item;
				break;
			}

			return selectedItem;
		}
		
		/// <summary>
		/// 選択されているアイテムを取得します。
		/// </summary>
		/// <param name="listView">ListView</param>
		/// <returns>複数の ListViewItem</returns>
		public static System.Collections.Generic.List<ListViewItem> GetSelectedItems(ListView listView)
		{
			System.Collections.Generic.List<ListViewItem> selectedItems = new System.Collections.Generic.List<ListViewItem>();

			//選択されているアイテムの取得
			foreach (ListViewItem item in listView.SelectedItems)
			{
				selectedItems.Add(item);
			}

			return selectedItems;
		}

		/// <summary>
		/// テキストで ListViewItem を選択します。
		/// </summary>
		/// <param name="listView">ListView</param>
		/// <param name="text">テキスト</param>
		public static void SelectItem(ListView listView, string text)
		{
			foreach(ListViewItem item in listView.Items)
			{
				if(ComFramework.Utils.CgStringUtil.IsEquals(item.Text, text))
				{
					// Only the first item whose text matches is selected. Other selected items are
					// not cleared.
					item.Selected = true;
					break;
				}
			}
		}

		/// <summary>
		/// 選択されているアイテムを上に移動します。
		/// </summary>
		/// <param name="listView">ListView</param>
		/// <param name="isSelected">アイテムを選択された状態にする場合は true。そうでない場合は false</param>
		public static void MoveUpSelectedItem(ListView listView, bool isSelected)
		{
			//選択されているアイテムの取得
			ListViewItem item = GetSelectedItem(listView);
			if(!ComFramework.Utils.CgInstanceUtil.IsNull(item))
			{
				int index = item.Index;
				// At index 0 the item cannot move further up, so nothing happens.
				if(index > 0)
				{
					//現在のアイテムを複製する
					ListViewItem newItem = (ListViewItem)item.Clone();
					//現在のアイテムを削除
					listView.Items.RemoveAt(index);
					//もとのアイテムを一つ上に挿入
					listView.Items.Insert(index -1, newItem);
					//選択されているアイテムの指定
					newItem.Selected = isSelected;
				}
			}
		}

		/// <summary>
		/// 選択されているアイテムを下に移動します。
		/// </summary>
		/// <param name="listView">ListView</param>
		/// <param name="isSelected">アイテムを選択された状態にする場合は true。そうでない場合は false</param>
		public static void MoveDownSelectedItem(ListView listView, bool isSelected)
		{
			//選択されているアイテムの取得
			ListViewItem item = GetSelectedItem(listView);
			if(!ComFramework.Utils.CgInstanceUtil.IsNull(item))
			{
				int index = item.Index;
				// The last item cannot move further down. Removing before inserting at index + 1
				// puts the item exactly one place lower.
				if(index < listView.Items.Count -1)
				{
					//現在のアイテムを複製する
					ListViewItem newItem = (ListViewItem)item.Clone();
					//現在のアイテムを削除
					listView.Items.RemoveAt(index);
					//もとのアイテムを一つ下に挿入
					listView.Items.Insert(index +1, newItem);
					//選択されているアイテムの指定
					newItem.Selected = isSelected;
				}
			}
		}
	}
}
