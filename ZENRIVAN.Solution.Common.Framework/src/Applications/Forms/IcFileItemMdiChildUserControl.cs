namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms
{
    /// <summary>
    /// ファイル項目子フォームユーザーコントロールインタフェース
    /// </summary>
    public interface IcFileItemMdiChildUserControl : IcMdiChildUserControl
	{
		/// <summary>
		/// フォームを取得する
		/// </summary>
		IcFileItemMdiChildForm OwnerMdiChildForm { get; }
	}
}
