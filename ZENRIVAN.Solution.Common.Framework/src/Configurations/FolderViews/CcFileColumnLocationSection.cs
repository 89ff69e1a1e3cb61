/*
 * Keeps the pixel widths of three file list columns (name, size and last update time) and saves
 * them under the "FileColumnLocation" section. New instances start at 160, 77 and 117. Load passes
 * those same numbers to GetValue as fallbacks. The property setters accept only positive widths.
 * Load, by contrast, assigns the fields directly, so whatever value GetValue returns is kept.
 * Clone uses a protected copy constructor that copies all three widths and skips the defaults.
 */
using System;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    //----------------------------------------------------------------------
    /// <summary>
    /// ファイルカラムロケーションセクションクラスです。
    /// </summary>
    //----------------------------------------------------------------------
    public class CcFileColumnLocationSection : AgSection, IcFileColumnLocationSection
    {
        #region - 宣言(Declaration) -

        #region + 定数(Const) +

        /// <summary>
        /// The starting widths, also used as Load's fallbacks: 160 for the name column, 77 for size
        /// and 117 for last update time.
        /// </summary>
        private const int _DEFAULT_NAME_WIDTH = 160;			                // 既定の名前の幅
        private const int _DEFAULT_SIZE_WIDTH = 77;			                    // 既定のサイズの幅
        private const int _DEFAULT_LASTUPDATETIME_WIDTH = 117;			        // 既定の最終更新日時の幅

        /// <summary>
        /// Load and Save share these section and key names, so a rename on one side must be made on
        /// the other.
        /// </summary>
        private const String _SECTION = "FileColumnLocation";                   // セクション
        private const String _KEY_NAME_WIDTH = "NameWidth";	                    // キー＝名前の幅    
        private const String _KEY_SIZE_WIDTH = "SizeWidth";	                    // キー＝サイズの幅   
        private const String _KEY_LASTUPDATETIME_WIDTH = "LastUpdateTimeWidth"; // キー＝最終更新日時の幅

        #endregion

        #region + 変数(Variable) +

        /// <summary>
        /// The current widths; they are changed only by the setters, Load and CloneInstance.
        /// </summary>
        private int _nameWidth;
        private int _sizeWidth;
        private int _lastUpdateTimeWidth;

        #endregion

        #endregion

        #region - コンストラクタ・デストラクタ(Constructor & Destructor) -

        #region + ファイルカラムロケーションセクションクラスコンストラクタ(CcFileColumnLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// ファイルカラムロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        //------------------------------------------------------------------
        public CcFileColumnLocationSection()
        {
            // A new section starts at the default widths until Load or a setter changes them.
            this.InitializeInstance();
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ファイルカラムロケーションセクションクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="source">
        /// 初期化する <see cref="CcFileColumnLocationSection">CcFileColumnLocationSection</see> クラスです。
        /// </param>
        //------------------------------------------------------------------
        protected CcFileColumnLocationSection(CcFileColumnLocationSection source)
        {
            // Copies every width from source and does not call InitializeInstance, so
            // CloneInstance must cover each field.
            this.CloneInstance(source);
        }

        #endregion

        #region + ファイルカラムロケーションセクションクラスデストラクタ(~CcFileColumnLocationSection) +

        //------------------------------------------------------------------
        /// <summary>
        /// ファイルカラムロケーションセクションクラスの明示的なデストラクタです。
        /// </summary>
        //------------------------------------------------------------------
        ~CcFileColumnLocationSection()
        {
        }

        #endregion

        #endregion

        #region - プロパティ(Property) -

        /// <summary>
        /// Non-positive values are ignored and the old width stays: starting from 160, setting 0 or
        /// -5 leaves 160, while setting 200 stores 200. The same rule holds for the other two
        /// widths.
        /// </summary>
        public int NameWidth
        {
            get
            {
                return _nameWidth;
            }
            set
            {
                int nameWidth = value;

                if (nameWidth > 0)
                {
                    _nameWidth = nameWidth;
                }
            }
        }

        /// <summary>
        /// Same positive-only rule: setting 0 keeps the current size width, for example the default
        /// 77.
        /// </summary>
        public int SizeWidth
        {
            get
            {
                return _sizeWidth;
            }
            set
            {
                int sizeWidth = value;

                if (sizeWidth > 0)
                {
                    _sizeWidth = sizeWidth;
                }
            }
        }

        /// <summary>
        /// Same positive-only rule: setting a negative value keeps the current width, for example
        /// 117.
        /// </summary>
        public int LastUpdateTimeWidth
        {
            get
            {
                return _lastUpdateTimeWidth;
            }
            set
            {
                int lastUpdateTimeWidth = value;

                if (lastUpdateTimeWidth > 0)
                {
                    _lastUpdateTimeWidth = lastUpdateTimeWidth;
                }
            }
        }

        #endregion

        #region - メソッド(Method) -

        #region + 読み込む(Load) +

        /// <summary>
        /// Reads each width with its own key, using the matching default as the fallback. The
        /// values are written straight into the fields, so the setters' positive-only check is not
        /// applied to them.
        /// </summary>
        public override void Load(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
            String section = _SECTION;
            String key = null;

            // Starts at Int32.MinValue but is replaced before every GetValue call below, so that
            // starting value never reaches a lookup.
            Int32 defValue = -2147483648;
            key = _KEY_NAME_WIDTH;
            defValue = _DEFAULT_NAME_WIDTH;
            // Assigning defValue and key before each read keeps every width paired with its own
            // fallback: 160 here, then 77, then 117.
            _nameWidth = xmlConfiguration.GetValue(section, key, defValue);
            key = _KEY_SIZE_WIDTH;
            defValue = _DEFAULT_SIZE_WIDTH;
            _sizeWidth = xmlConfiguration.GetValue(section, key, defValue);
            key = _KEY_LASTUPDATETIME_WIDTH;
            defValue = _DEFAULT_LASTUPDATETIME_WIDTH;
            _lastUpdateTimeWidth = xmlConfiguration.GetValue(section, key, defValue);
        }

        #endregion

        #region + 保存する(Save) +

        /// <summary>
        /// The cast expects the owner to be an IgXmlConfiguration, as Load does.
        /// </summary>
        public override void Save(IgConfiguration ownerConfiguration)
        {
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;

            // All three items are written between the start and end calls, so they land in the one
            // "FileColumnLocation" section.
            xmlConfiguration.WriteStartSection(_SECTION);
            xmlConfiguration.WriteItem(_KEY_NAME_WIDTH, _nameWidth);
            xmlConfiguration.WriteItem(_KEY_SIZE_WIDTH, _sizeWidth);
            xmlConfiguration.WriteItem(_KEY_LASTUPDATETIME_WIDTH, _lastUpdateTimeWidth);
            xmlConfiguration.WriteEndSection();
        }

        #endregion

        #region + 複製する(Clone) +

        /// <summary>
        /// Clones through the protected copy constructor, which copies all three widths.
        /// </summary>
        public override object Clone()
        {
            return new CcFileColumnLocationSection(this);
        }

        #endregion

        #region + インスタンスを初期化する(InitializeInstance) +

        /// <summary>
        /// Sets all three fields to their defaults, matching the fallbacks that Load uses.
        /// </summary>
        private void InitializeInstance()
        {
            _nameWidth = _DEFAULT_NAME_WIDTH;
            _sizeWidth = _DEFAULT_SIZE_WIDTH;
            _lastUpdateTimeWidth = _DEFAULT_LASTUPDATETIME_WIDTH;
        }

        #endregion

        #region + インスタンスを複製する(CloneInstance) +

        /// <summary>
        /// Reads the source's fields directly, bypassing the setters; a width added later must also
        /// be copied here.
        /// </summary>
        private void CloneInstance(CcFileColumnLocationSection source)
        {
            _nameWidth = source._nameWidth;
            _sizeWidth = source._sizeWidth;
            _lastUpdateTimeWidth = source._lastUpdateTimeWidth;
        }

        #endregion

        #endregion
    }
}
