/*
 * Turns a ContentAlignment into a new StringFormat for drawing text. LineAlignment sets the
 * vertical position: Top maps to Near, Middle to Center and Bottom to Far. Alignment sets the
 * horizontal position: Left maps to Near, Center to Center and Right to Far. A value that matches
 * none of the nine cases, such as a combination of flags, returns the StringFormat with its
 * default settings.
 */
namespace ZENRIVAN.General.WinFramework.Drawings.Fonts
{
	/// <summary>
	/// Font 用 class です。
	/// </summary>
	public static class CgFontUtil
	{
		/// <summary>
		/// StringFormat を作成します。
		/// </summary>
		/// <param name="contentAlignment">文字列の配置</param>
		/// <returns>StringFormat</returns>
		public static System.Drawing.StringFormat CreateStringFormat(System.Drawing.ContentAlignment contentAlignment)
		{
			// A new StringFormat is created on every call. It is IDisposable, so the caller owns
			// it and should dispose it.
			System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
			switch(contentAlignment)
			{
				case System.Drawing.ContentAlignment.TopLeft:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
					break;

				case System.Drawing.ContentAlignment.TopCenter:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
					stringFormat.Alignment = System.Drawing.StringAlignment.Center;
					break;

				case System.Drawing.ContentAlignment.TopRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					break;

				// For example, MiddleRight gives LineAlignment Center and Alignment Far, which
				// centers the text vertically and places it against the right edge.
				case System.Drawing.ContentAlignment.MiddleRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					break;

				case System.Drawing.ContentAlignment.BottomRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					break;

				case System.Drawing.ContentAlignment.BottomCenter:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
					stringFormat.Alignment = System.Drawing.StringAlignment.Center;
					break;

				case System.Drawing.ContentAlignment.BottomLeft:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
					break;

				case System.Drawing.ContentAlignment.MiddleLeft:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
					break;

				case System.Drawing.ContentAlignment.MiddleCenter:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					stringFormat.Alignment = System.Drawing.StringAlignment.Center;
					break;
			}
			// The same object is returned whether or not any case matched.
			return stringFormat;
		}
	}
}
