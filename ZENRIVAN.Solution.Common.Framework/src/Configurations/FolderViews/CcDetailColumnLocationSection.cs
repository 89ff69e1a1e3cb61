/*
 * Holds the widths of the item and value columns of a detail list, and moves them to and from the
 * DetailColumnLocation section of an XML configuration. New instances start at 138 and 219. Load
 * reads each key with those numbers as defaults, and Save writes both keys inside one section
 * element. The public setters ignore values that are zero or negative.
 */
using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews
{
    /// <summary>
    /// 明細列配置セクションクラス
    /// </summary>
    public class CcDetailColumnLocationSection : AgSection, IcDetailColumnLocationSection
    {
            /// <summary>
            /// These defaults serve both for a new instance and as the fallback when a key is
            /// missing from the file.
            /// </summary>
            private const int _DEFAULT_ITEM_WIDTH = 138;
            private const int _DEFAULT_VALUE_WIDTH = 219;

            /// <summary>
            /// The section and key names define the file format; renaming them makes existing files
            /// fall back to the defaults.
            /// </summary>
            private const string _SECTION = "DetailColumnLocation";
            private const string _KEY_ITEM_WIDTH = "ItemWidth";
            private const string _KEY_VALUE_WIDTH = "ValueWidth";
            private int _itemWidth;
            private int _valueWidth;

            /// <summary>
            /// 標準コンストラクタ
            /// </summary>
            public CcDetailColumnLocationSection()
            {
                InitializeInstance();
            }

            /// <summary>
            /// コピーコンストラクタ
            /// </summary>
            /// <param name="source">コピー元</param>
            protected CcDetailColumnLocationSection(CcDetailColumnLocationSection source)
            {
                CloneInstance(source);
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~CcDetailColumnLocationSection()
            {
            }

        /// <summary>
        /// 項目幅
        /// </summary>
        public int ItemWidth
        {
            get
            {
                return _itemWidth;
            }
            set
            {
                int itemWidth = value;

                // A value of 0 or -5 is ignored and the previous width kept; 1 and above are
                // stored.
                if (itemWidth > 0)
                {
                    _itemWidth = itemWidth;
                }
            }
        }

        /// <summary>
        /// 値幅
        /// </summary>
        public int ValueWidth
        {
            get
            {
                return _valueWidth;
            }
            set
            {
                int valueWidth = value;

                if (valueWidth > 0)
                {
                    _valueWidth = valueWidth;
                }
            }
        }

            /// <summary>
            /// 構成情報を読み込む
            /// </summary>
            /// <param name="ownerConfiguration">所有者構成ファイル管理情報</param>
            public override void Load(IgConfiguration ownerConfiguration)
            {
                // The owner must be an IgXmlConfiguration; the as cast yields null for any other
                // owner.
                IgXmlConfiguration configuration =
                    ownerConfiguration as IgXmlConfiguration;

                string section = _SECTION;
                string key;
                int defaultValue;

                key = _KEY_ITEM_WIDTH;
                defaultValue = _DEFAULT_ITEM_WIDTH;
                // Load assigns the fields directly, so a width read from the file is not held to
                // the setters' positive-only rule.
                _itemWidth = configuration.GetValue(section, key, defaultValue);

                key = _KEY_VALUE_WIDTH;
                defaultValue = _DEFAULT_VALUE_WIDTH;
                _valueWidth = configuration.GetValue(section, key, defaultValue);
            }

            /// <summary>
            /// 構成情報を保存する
            /// </summary>
            /// <param name="ownerConfiguration">所有者構成ファイル管理情報</param>
            public override void Save(IgConfiguration ownerConfiguration)
            {
                IgXmlConfiguration configuration =
                    ownerConfiguration as IgXmlConfiguration;

                // Both items are written between WriteStartSection and WriteEndSection, so they
                // nest inside the section element; the start and end calls must stay paired.
                configuration.WriteStartSection(_SECTION);
                    configuration.WriteItem(_KEY_ITEM_WIDTH, _itemWidth);
                    configuration.WriteItem(_KEY_VALUE_WIDTH, _valueWidth);
                configuration.WriteEndSection();
            }

            /// <summary>
            /// オブジェクトを複製する
            /// </summary>
            /// <returns>複製オブジェクト</returns>
            public override object Clone()
            {
                // Clone builds the copy through the protected copy constructor, which copies both
                // widths.
                return new CcDetailColumnLocationSection(this);
            }

            /// <summary>
            /// インスタンスを初期化する
            /// </summary>
            private void InitializeInstance()
            {
                // These are the same defaults Load falls back to, so a missing file and a fresh
                // instance agree.
                _itemWidth = _DEFAULT_ITEM_WIDTH;
                _valueWidth = _DEFAULT_VALUE_WIDTH;
            }

            /// <summary>
            /// インスタンスを複製する
            /// </summary>
            /// <param name="source">複製元</param>
            private void CloneInstance(CcDetailColumnLocationSection source)
            {
                _itemWidth = source._itemWidth;
                _valueWidth = source._valueWidth;
            }
    }
}
