using System;
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.General.WinFramework.Drawings.Fonts
{
    /// <summary>
    /// フォントクラスです。
    /// </summary>
    [Serializable]
    public class CgFont : AgFont
    {
        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CgFont()
            : this("MS UI Gothic")
        {
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="familyName">ファミリ名</param>
        public CgFont(string familyName)
            : this(familyName, 10.0F)
        {
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="familyName">ファミリ名</param>
        /// <param name="size">サイズ</param>
        public CgFont(string familyName, float size)
            : this(familyName, size, FontStyle.Regular)
        {
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="familyName">ファミリ名</param>
        /// <param name="size">サイズ</param>
        /// <param name="style">スタイル</param>
        public CgFont(string familyName, float size, FontStyle style)
            : this(familyName, size, style, GraphicsUnit.Pixel)
        {
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="font">他フォント</param>
        public CgFont(Font font)
            : this(font.FontFamily.Name,
                   font.Size,
                   font.Style,
                   font.Unit)
        {
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="familyName">ファミリ名</param>
        /// <param name="size">サイズ</param>
        /// <param name="style">スタイル</param>
        /// <param name="unit">ユニット</param>
        public CgFont(string familyName,
                      float size,
                      FontStyle style,
                      GraphicsUnit unit)
            : base(familyName, size, style, unit)
        {
            // Every public constructor ends here; shorter ones fill defaults of 10 pixels, regular
            // style and "MS UI Gothic".
            InitializeInstance();
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="source">コピー元オブジェクト</param>
        protected CgFont(CgFont source)
            : base(source)
        {
            // The copy constructor skips InitializeInstance; state is taken from the source
            // instead.
            CloneInstance(source);
        }
        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~CgFont()
        {
        }

        #endregion

        #region ICloneableメンバ

        public override object Clone()
        {
            // Clone goes through the protected copy constructor, so the copy keeps the exact
            // CgFont type.
            return new CgFont(this);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
        }

        /// <summary>
        /// インスタンスを複製します。
        /// </summary>
        /// <param name="source">コピー元オブジェクト</param>
        private void CloneInstance(CgFont source)
        {
        }

        #endregion
    }
}
