namespace ZENRIVAN.General.WinFramework.Definitions
{
	/// <summary>
	/// エラーメッセージをまとめた実装クラスです。
	/// </summary>
	/// <remarks>
	///		このクラスは変更しないで下さい。
	/// </remarks>
	public static class CgMsgUtil
	{
		#region " Form Manager "

		/// <summary>
		/// 【E-CEF0100】ウィンドウの表示に失敗しました。
		/// </summary>
		public const string FORM_MANAGER_SHOW_FAILED = "ウィンドウの表示に失敗しました。";

		#endregion
	}
}
