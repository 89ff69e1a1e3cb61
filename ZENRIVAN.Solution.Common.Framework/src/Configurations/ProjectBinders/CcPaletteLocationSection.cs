/*
 * Keeps the width of the palette pane and saves it in an XML configuration under the
 * "PaletteLocation" section with the "Width" key. Fresh instances get 200, and Load reads the
 * width with 200 as the fallback. The Width setter drops any value that is zero or below. Load
 * stores what it reads straight into the field. Clone copies the width through a protected copy
 * constructor that does not apply the default.
 */
using System;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.ProjectBinders
{
    //----------------------------------------------------------------------
    /// <summary>
    /// パレットロケーションセクションクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public class CcPaletteLocationSection : AgSection, IcPaletteLocationSection
    {
        #region - 宣言(Declaration) -

        #region + 定数(Const) +

        /// <summary>
        /// Both the initial width and Load's fallback value.
        /// </summary>
        private const int _DEFAULT_WIDTH = 200;			        // 既定の幅

        /// <summary>
        /// The section name is what separates this "Width" key from the mount location section's
        /// key of the same name.
        /// </summary>
        private const String _SECTION = "PaletteLocation";      // セクション
        private const String _KEY_WIDTH = "Width";	            // キー＝幅

        #endregion

        #region + 変数(Variable) +

        /// <summary>
        /// The palette width, changed only by the setter, Load and CloneInstance.
        /// </summary>
        private int _width;

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + パレットロケーションセクションクラスコンストラクタ(CcPaletteLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// パレットロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        public CcPaletteLocationSection()
        {
            // The width is 200 until Load or the setter replaces it.
            this.InitializeInstance();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// パレットロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">
        /// 初期化する <see cref="CcPaletteLocationSection">CcPaletteLocationSection</see> クラスです。
        /// </param>
        //------------------------------------------------------------------
        protected CcPaletteLocationSection(CcPaletteLocationSection source)
        {
            // The width comes only from source; InitializeInstance is not called on this path.
            this.CloneInstance(source);
        }

        #endregion

        #region + パレットロケーションセクションクラスデストラクタ(~CcPaletteLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// パレットロケーションセクションクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~CcPaletteLocationSection()
        {
        }

        #endregion

        #endregion

        #region - プロパティ(Property) -

        /// <summary>
        /// A width of zero or less is dropped: with 200 stored, setting -1 keeps 200, while setting
        /// 180 stores 180.
        /// </summary>
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                int width = value;

                if (width > 0)
                {
                    _width = width;
                }
            }
        }

        #endregion

        #region - メソッド(Method) -

        #region + 読み込む(Load) +

        /// <summary>
        /// The cast expects an IgXmlConfiguration as the owner.
        /// </summary>
        public override void Load(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
            String section = _SECTION;
            String key = null;

            // This Int32.MinValue starting value is overwritten by the default on the next lines,
            // before GetValue sees it.
            Int32 defValue = -2147483648;
            key = _KEY_WIDTH;
            defValue = _DEFAULT_WIDTH;
            // The value goes straight into the field, so the setter's rule against zero or
            // negative widths is not applied.
            _width = xmlConfiguration.GetValue(section, key, defValue);
        }

        #endregion

        #region + 保存する(Save) +

        /// <summary>
        /// Writes with the same section and key names that Load reads.
        /// </summary>
        public override void Save(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;

            xmlConfiguration.WriteStartSection(_SECTION);
            // Written between the start and end calls so it lands under "PaletteLocation".
            xmlConfiguration.WriteItem(_KEY_WIDTH, _width);
            xmlConfiguration.WriteEndSection();
        }

        #endregion

        #region + 複製する(Clone) +

        public override object Clone()
        {
            // Returns a new instance built by the copy constructor from this one.
            return new CcPaletteLocationSection(this);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        /// <summary>
        /// Matches the fallback that Load uses.
        /// </summary>
        private void InitializeInstance()
        {
            _width = _DEFAULT_WIDTH;
        }

        #endregion

        #region + インスタンスを複製する(CloneInstance) +

        /// <summary>
        /// Copies the field directly; a setting added later must be copied here as well.
        /// </summary>
        private void CloneInstance(CcPaletteLocationSection source)
        {
            _width = source._width;
        }

        #endregion

        #endregion
    }
}
