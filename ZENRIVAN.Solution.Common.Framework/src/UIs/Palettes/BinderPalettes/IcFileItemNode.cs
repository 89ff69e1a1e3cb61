namespace ZENRIVAN.Solution.Common.Framework.UIs.Palettes.BinderPalettes {
	/// <summary>
	/// ファイル項目ノードインターフェース
	/// </summary>
	public interface IcFileItemNode : IcItemNode {
		#region プロパティ
		/// <summary>
		/// ドキュメントパス
		/// </summary>
		string DocumentPath { get; set; }

		/// <summary>
		/// ファイル項目フォームが表示されている
		/// </summary>
		bool IsFileItemFormShowed { get; }
		#endregion


		#region メソッド
		/// <summary>
		/// ファイル項目フォームを表示する
		/// </summary>
		void ShowFileItemForm();
		#endregion
	}
}
