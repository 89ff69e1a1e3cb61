namespace ZENRIVAN.General.WinFramework.Drawings.Fonts
{
	/// <summary>
	/// IgFont の抽象クラスを表します。
	/// </summary>
	[System.Serializable]
	public abstract class AgFont : IgFont, System.ICloneable
	{
#region メンバ変数

		/// <summary>フォント名</summary>
		string _familyName;
		/// <summary>フォントのサイズ</summary>
		float _size;
		/// <summary>フォント スタイル</summary>
		System.Drawing.FontStyle _style;
		/// <summary>フォントの単位</summary>
		System.Drawing.GraphicsUnit _unit;

#endregion

#region 構築と初期化と破棄

		#region コンストラクタ

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		protected AgFont() : this("MS UI Gothic")
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="familyName">フォント名</param>
		protected AgFont(string familyName) : this(familyName, 10)
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="familyName">フォント名</param>
		/// <param name="size">フォントのサイズ</param>
		protected AgFont(string familyName, float size) : this(familyName, size, System.Drawing.FontStyle.Regular)
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="familyName">フォント名</param>
		/// <param name="size">フォントのサイズ</param>
		/// <param name="style">フォント スタイル</param>
		protected AgFont(string familyName, float size, System.Drawing.FontStyle style) : this(familyName, size, style, System.Drawing.GraphicsUnit.Pixel)
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="font">Font</param>
		protected AgFont(System.Drawing.Font font) : this(font.FontFamily.Name, font.Size, font.Style, font.Unit)
		{
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="familyName">フォント名</param>
		/// <param name="size">フォントのサイズ</param>
		/// <param name="style">フォント スタイル</param>
		/// <param name="unit">フォントの単位</param>
		protected AgFont(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit)
		{
			//instance を初期化します。
			this.InitializeInstance(familyName, size, style, unit);
		}

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="source">コピー元となるインスタンス</param>
		protected AgFont(AgFont source)
		{
			//instance を初期化します。
			this.CloneInstance(source);
		}

		#endregion

		#region デストラクタ

		/// <summary>
		/// instance のリソースを開放します。
		/// </summary>
		~AgFont()
		{
		}

		#endregion

#endregion

#region プロパティ

		/// <summary>
		/// フォント名を取得または設定します。
		/// </summary>
		public string FamilyName
		{
			// Nothing is validated when properties are set. A bad family name or size only shows
			// up when CreateFont builds the Font.
			get { return _familyName; }
			set { _familyName = value; }
		}

		/// <summary>
		/// フォントのサイズを取得または設定します。
		/// </summary>
		public float Size
		{
			get { return _size; }
			set 
			{ 
				if(value != _size)
				{
					_size = value; 
				}
			}
		}

		/// <summary>
		/// フォント スタイルを取得または設定します。
		/// </summary>
		public System.Drawing.FontStyle Style
		{
			get { return _style; }
			set { _style = value; }
		}

		/// <summary>
		/// フォントの単位を取得または設定します。
		/// </summary>
		public System.Drawing.GraphicsUnit Unit
		{
			get { return _unit; }
			set { _unit = value; }
		}

#endregion

#region メソッド

		/// <summary>
		/// Font を作成します。
		/// </summary>
		/// <returns>Font</returns>
		public System.Drawing.Font CreateFont()
		{
			// A new Font is created on every call, and the caller must dispose it.
			return new System.Drawing.Font(_familyName, _size, _style, _unit);
		}

		/// <summary>
		/// SizeF を計測します。
		/// </summary>
		/// <param name="graphics">Graphics</param>
		/// <param name="text">文字列</param>
		/// <returns>計測された SizeF</returns>
		public System.Drawing.SizeF MeasureStringF(System.Drawing.Graphics graphics, string text)
		{
			System.Drawing.SizeF size = System.Drawing.SizeF.Empty;
			// A temporary Font is created for the measurement and disposed as soon as it is done.
			using(System.Drawing.Font font = this.CreateFont())
			{
				size = graphics.MeasureString(text, font);
			}
			return size;
		}

		/// <summary>
		/// Size を計測します。
		/// </summary>
		/// <param name="graphics">Graphics</param>
		/// <param name="text">文字列</param>
		/// <returns>計測された Size</returns>
		public System.Drawing.Size MeasureString(System.Drawing.Graphics graphics, string text)
		{
			System.Drawing.SizeF sizeF = this.MeasureStringF(graphics, text);
			// Fractional sizes are rounded up, so the integer Size always covers the measured
			// SizeF. For example, 12.1 × 15.6 becomes 13 × 16.
			int x = (int)ComFramework.Utils.CgNumericUtil.ToRoundUp(sizeF.Width, 0);
			int y = (int)ComFramework.Utils.CgNumericUtil.ToRoundUp(sizeF.Height, 0);

			return new System.Drawing.Size(x, y);
		}

#endregion

#region IgCloneable メンバ

		/// <summary>
		/// このインスタンスの複製を作成します。
		/// </summary>
		/// <returns>このインスタンスのコピー</returns>
		public abstract object Clone();

#endregion

#region 初期化と終了

		#region 初期化

		/// <summary>
		/// instance を初期化します。
		/// </summary>
		/// <param name="familyName">フォント名</param>
		/// <param name="size">フォントのサイズ</param>
		/// <param name="style">フォント スタイル</param>
		/// <param name="unit">フォントの単位</param>
		private void InitializeInstance(string familyName, float size, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit)
		{
			//メンバ変数を初期化
			_familyName = familyName;
			_size = size;
			_style = style;
			_unit = unit;
		}

		/// <summary>
		/// instance をコピーで初期化します。
		/// </summary>
		/// <param name="source">コピー元</param>
		private void CloneInstance(AgFont source)
		{
			//メンバ変数を初期化
			_familyName = source._familyName;
			// All four fields are value types or strings, so this copy shares no mutable state
			// with the source.
			_size = source._size;
			_style = source._style;
			_unit = source._unit;
		}

		#endregion

#endregion
	}
}
