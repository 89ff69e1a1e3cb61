/*
 * Keeps one width setting for the mount location pane and stores it in an XML configuration under
 * the "MountLocation" section with the "Width" key. A new instance starts at 200, and Load uses
 * 200 as the fallback for GetValue. The Width setter ignores values that are not positive, while
 * Load assigns the field directly. Clone uses a protected copy constructor that copies the width
 * without first setting the default.
 */
using System;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    //----------------------------------------------------------------------
    /// <summary>
    /// マウントロケーションセクションクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public class CcMountLocationSection : AgSection, IcMountLocationSection
    {
        #region - 宣言(Declaration) -

        #region + 定数(Const) +

        /// <summary>
        /// Serves both as the starting width and as Load's fallback.
        /// </summary>
        private const int _DEFAULT_WIDTH = 200;			        // 既定の幅

        /// <summary>
        /// The key name "Width" is also used by the palette section; the section name written
        /// around it is what tells the two apart.
        /// </summary>
        private const String _SECTION = "MountLocation";	    // セクション
        private const String _KEY_WIDTH = "Width";	            // キー＝幅

        #endregion

        #region + 変数(Variable) +

        /// <summary>
        /// The current width, set only by the setter, Load and CloneInstance.
        /// </summary>
        private int _width;

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + マウントロケーションセクションクラスコンストラクタ(CcMountLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// マウントロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        public CcMountLocationSection()
        {
            // A new section starts at 200 until Load or the setter changes it.
            this.InitializeInstance();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// マウントロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">
        /// 初期化する <see cref="CcMountLocationSection">CcMountLocationSection</see> クラスです。
        /// </param>
        //------------------------------------------------------------------
        protected CcMountLocationSection(CcMountLocationSection source)
        {
            // Only CloneInstance sets the width on this path.
            this.CloneInstance(source);
        }

        #endregion

        #region + マウントロケーションセクションクラスデストラクタ(~CcMountLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// マウントロケーションセクションクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~CcMountLocationSection()
        {
        }

        #endregion

        #endregion

        #region - プロパティ(Property) -

        /// <summary>
        /// Non-positive values are ignored: starting from 200, setting 0 leaves 200, while setting
        /// 250 stores 250.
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

            // Int32.MinValue here is replaced by the real default before the lookup, so it is
            // never used.
            Int32 defValue = -2147483648;
            key = _KEY_WIDTH;
            defValue = _DEFAULT_WIDTH;
            // The value read is stored directly, without the setter's positive-only check.
            _width = xmlConfiguration.GetValue(section, key, defValue);
        }

        #endregion

        #region + 保存する(Save) +

        /// <summary>
        /// Uses the same cast and section name as Load, so a saved width is read back on the next
        /// load.
        /// </summary>
        public override void Save(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;

            // The width item sits between the start and end calls inside the "MountLocation"
            // section.
            xmlConfiguration.WriteStartSection(_SECTION);
            xmlConfiguration.WriteItem(_KEY_WIDTH, _width);
            xmlConfiguration.WriteEndSection();
        }

        #endregion

        #region + 複製する(Clone) +

        /// <summary>
        /// Clones through the protected copy constructor.
        /// </summary>
        public override object Clone()
        {
            return new CcMountLocationSection(this);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        /// <summary>
        /// Uses the same default that Load falls back to.
        /// </summary>
        private void InitializeInstance()
        {
            _width = _DEFAULT_WIDTH;
        }

        #endregion

        #region + インスタンスを複製する(CloneInstance) +

        /// <summary>
        /// A field added later must also be copied here, because the copy constructor does not set
        /// defaults.
        /// </summary>
        private void CloneInstance(CcMountLocationSection source)
        {
            _width = source._width;
        }

        #endregion

        #endregion
    }
}
