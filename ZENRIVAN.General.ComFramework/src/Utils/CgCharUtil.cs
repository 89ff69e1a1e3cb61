namespace ZENRIVAN.General.ComFramework.Utils
{
	/// <summary>
	/// 単一文字・複合文字に関するユーティリティクラスです。
	/// </summary>
	public static class CgCharUtil
	{

		/// <summary>
		/// 目的の文字が数値文字かを検証します。
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public static bool IsDigit(char target)
		{
			// Accepts '0' to '9' and also backspace and carriage return, so a caller filtering
			// keystrokes still lets those two through.
			if((0x30 <= (int)target && (int)target <= 0x39)
			|| target == CgCharUtil._BACKSPACE_CODE
			|| target == CgCharUtil._RETURN_CODE)
			{
				return true;
			}

			return false;
		}

		// プライベート定数

		/// <summary>
		/// バックスペースのアスキーコードです。
		/// </summary>
		private const char _BACKSPACE_CODE = (char)0x8;
		/// <summary>
		/// リターンのアスキーコードです。
		/// </summary>
		private const char _RETURN_CODE = (char)0xD;
	}
}
