using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {

	/// <summary>
	/// ビンダパレットツリーのノードを比較するクラスです。
	/// </summary>
	public class CcBinderPaletteNodeComparer : IComparer<TreeNode> {

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcBinderPaletteNodeComparer"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcBinderPaletteNodeComparer() {

			//インスタンスを初期化
			InitializeInstance();

		}

		/// <summary>
		/// <see cref="CcBinderPaletteNodeComparer"/> のインスタンスを破棄します。
		/// </summary>
		~CcBinderPaletteNodeComparer() {



		}

		#endregion

		#region "Method"

		#region "Comparer"

		/// <summary>
		/// 2 つの <see cref="TreeNode"/> を比較し、一方が他方よりも小さいのか、等しいのか、
		/// または大きいのかを示す値を返します。
		/// </summary>
		/// <param name="node1">比較する最初のオブジェクト</param>
		/// <param name="node2">比較する 2 番目のオブジェクト</param>
		/// <returns>
		/// 比較の結果。<para/>
		/// node1 が node2 より小さい場合は負の数、<br/>
		/// node1 と node2 が等しい場合はゼロ (0)、<br/>
		/// node1 が node2 より大きい場合は正の数。
		/// </returns>
		public int Compare(TreeNode node1, TreeNode node2) {

			// Ordering is String.Compare on Text alone, so it follows the current culture's rules
			// and is not ordinal. Two nodes with equal text compare as zero whatever their
			// position in the tree. A null node throws because Text is read directly.
			return String.Compare(node1.Text, node2.Text);

		}

		#endregion

		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {
			// Nothing to initialize: the comparer holds no state, so one instance can be shared
			// across sorts.
			return;
		}

		#endregion

		#endregion

	}

}
