/*
 * Holds the ten colors used to draw new-plan gantt items (normal, progress, group and milestone
 * lines and fills, the progress rate, and the link line) and moves them between memory and the
 * NewPlanColor section of an XML configuration. Each color has a fixed default, a property that
 * refuses Color.Empty, and one entry in each of InitializeInstance, CloneInstance, Load and Save,
 * all in the same key order. A new instance starts from the defaults, Load overwrites every field
 * from the configuration, and Save writes all ten back inside one section. Clone goes through the
 * copy constructor, so the copy never passes through the defaults.
 */
using System.Drawing;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.ComFramework.Configurations;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
    /// <summary>
    /// 新計画色セクションクラスです。
    /// </summary>
    public class CcNewPlanColorSection : AgSection, IcNewPlanColorSection
    {
        #region 定数
        //--------------------------------------------
        // セクション名
        //--------------------------------------------
        private const string _SECTION = "NewPlanColor";

        //--------------------------------------------
        // 項目名
        //--------------------------------------------
        private const string _KEY_NORMAL_LINE_COLOR = "NormalLineColor";
        /// <summary>
        /// Load and Save share these keys. Renaming one makes Load look under the new name, so it
        /// no longer reads values saved under the old one.
        /// </summary>
        private const string _KEY_NORMAL_FILL_COLOR = "NormalFillColor";
        private const string _KEY_PROGRESS_LINE_COLOR = "ProgressLineColor";
        private const string _KEY_PROGRESS_FILL_COLOR = "ProgressFillColor";
        private const string _KEY_PROGRESS_RATE_COLOR = "ProgressRateColor";
        private const string _KEY_GROUP_LINE_COLOR = "GroupLineColor";
        private const string _KEY_GROUP_FILL_COLOR = "GroupFillColor";
        private const string _KEY_MILESTONE_LINE_COLOR = "MilestoneLineColor";
        private const string _KEY_MILESTONE_FILL_COLOR = "MilestoneFillColor";
        private const string _KEY_LINK_LINE_COLOR = "LinkLineColor";
        #endregion
        #region フィールド
        //--------------------------------------------
        // プロパティストレージ
        //--------------------------------------------
        private Color _normalLineColor;
        /// <summary>
        /// Load and InitializeInstance assign these backing fields directly, so the non-empty rule
        /// in the property setters applies only to assignments made through the properties.
        /// </summary>
        private Color _normalFillColor;
        private Color _progressLineColor;
        private Color _progressFillColor;
        private Color _progressRateColor;
        private Color _groupLineColor;
        private Color _groupFillColor;
        private Color _milestoneLineColor;
        private Color _milestoneFillColor;
        private Color _linkLineColor;

        //--------------------------------------------
        // プロパティ既定値ストレージ
        //--------------------------------------------
        private readonly Color _DEFAULT_NORMAL_LINE_COLOR = Color.FromArgb(5, 60, 180);
        /// <summary>
        /// The defaults are readonly instance fields rather than constants because Color is a
        /// struct and cannot be a C# const. The three-argument FromArgb gives a fully opaque color
        /// with alpha 255.
        /// </summary>
        private readonly Color _DEFAULT_NORMAL_FILL_COLOR = Color.FromArgb(100, 150, 250);
        private readonly Color _DEFAULT_PROGRESS_LINE_COLOR = Color.Black;
        private readonly Color _DEFAULT_PROGRESS_FILL_COLOR = Color.Black;
        private readonly Color _DEFAULT_PROGRESS_RATE_COLOR = Color.White;
        private readonly Color _DEFAULT_GROUP_LINE_COLOR = Color.Black;
        private readonly Color _DEFAULT_GROUP_FILL_COLOR = Color.Black;
        private readonly Color _DEFAULT_MILESTONE_LINE_COLOR = Color.Black;
        private readonly Color _DEFAULT_MILESTONE_FILL_COLOR = Color.Black;
        /// <summary>
        /// Every default is a named color or an opaque RGB value, so none of them is Color.Empty
        /// and InitializeInstance never leaves a field empty.
        /// </summary>
        private readonly Color _DEFAULT_LINK_LINE_COLOR = Color.Black;
        #endregion
        #region コンストラクタ・デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CcNewPlanColorSection() { this.InitializeInstance(); }
        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="source">複製元</param>
        protected CcNewPlanColorSection(CcNewPlanColorSection source) {
            // Copies all ten fields from source without running InitializeInstance first. Every
            // field must therefore appear in CloneInstance, or the clone would hold
            // default(Color), which is Color.Empty, for it.
            this.CloneInstance(source);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CcNewPlanColorSection()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 通常項目の閉線色の既定値を取得します。
        /// </summary>
        public Color DefaultNormalLineColor
        {
            // Returns the fixed default regardless of any value set or loaded; assigning it back
            // to NormalLineColor restores the default.
            get { return _DEFAULT_NORMAL_LINE_COLOR; }
        }
        /// <summary>
        /// 通常項目の閉線色を取得または設定します。
        /// </summary>
        public Color NormalLineColor
        {
            get { return _normalLineColor; }
            set
            {
                Color color = value;
                // Color.Empty is ignored and leaves the previous color in place. Any other value
                // is stored, including a fully transparent Color.FromArgb(0, 0, 0, 0), because
                // IsEmpty tests for the Empty value rather than for alpha.
                if (!color.IsEmpty) {
                    _normalLineColor = color;
                }
            }   // set
        }
        /// <summary>
        /// 通常項目の閉内部色の既定値を取得します。
        /// </summary>
        public Color DefaultNormalFillColor
        {
            get { return _DEFAULT_NORMAL_FILL_COLOR; }
        }
        /// <summary>
        /// 通常項目の閉内部色を取得または設定します。
        /// </summary>
        public Color NormalFillColor
        {
            get { return _normalFillColor; }
            set
            {
                Color color = value;
                // This follows the same rule as NormalLineColor: an empty color is dropped
                // silently, so a caller cannot tell from the setter whether the value was taken.
                if (!color.IsEmpty) {
                    _normalFillColor = color;
                }
            }   // set
        }
        /// <summary>
        /// 進捗項目の閉線色の既定値を取得します。
        /// </summary>
        public Color DefaultProgressLineColor
        {
            get { return _DEFAULT_PROGRESS_LINE_COLOR; }
        }
        /// <summary>
        /// 進捗項目の閉線色を取得または設定します。
        /// </summary>
        public Color ProgressLineColor
        {
            get { return _progressLineColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _progressLineColor = color;
                }
            }   // set
        }
        /// <summary>
        /// 進捗項目の閉内部色の既定値を取得します。
        /// </summary>
        public Color DefaultProgressFillColor
        {
            get { return _DEFAULT_PROGRESS_FILL_COLOR; }
        }
        /// <summary>
        /// 進捗項目の閉内部色を取得または設定します。
        /// </summary>
        public Color ProgressFillColor
        {
            // Getters return the stored field as is; after Load it holds whatever
            // CgConvertUtil.ToColor produced from the configuration text.
            get { return _progressFillColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _progressFillColor = color;
                }
            }   // set
        }
        /// <summary>
        /// 進捗項目の分子法色の既定値を取得します。
        /// </summary>
        public Color DefaultProgressRateColor
        {
            get { return _DEFAULT_PROGRESS_RATE_COLOR; }
        }
        /// <summary>
        /// 進捗項目の分子法色を取得または設定します。
        /// </summary>
        public Color ProgressRateColor
        {
            get { return _progressRateColor; }
            set
            {
                Color color = value;
                // The progress rate differs from the other colors only in its white default; the
                // empty-value rule is the same.
                if (!color.IsEmpty) {
                    _progressRateColor = color;
                }
            }   // set
        }
        /// <summary>
        /// グループ項目の閉線色の既定値を取得します。
        /// </summary>
        public Color DefaultGroupLineColor
        {
            get { return _DEFAULT_GROUP_LINE_COLOR; }
        }
        /// <summary>
        /// グループ項目の閉線色を取得または設定します。
        /// </summary>
        public Color GroupLineColor
        {
            get { return _groupLineColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _groupLineColor = color;
                }
            }   // set
        }
        /// <summary>
        /// グループ項目の閉内部色の既定値を取得します。
        /// </summary>
        public Color DefaultGroupFillColor
        {
            get { return _DEFAULT_GROUP_FILL_COLOR; }
        }
        /// <summary>
        /// グループ項目の閉内部色を取得または設定します。
        /// </summary>
        public Color GroupFillColor
        {
            get { return _groupFillColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _groupFillColor = color;
                }
            }   // set
        }
        /// <summary>
        /// マイルストーン項目の閉線色の既定値を取得します。
        /// </summary>
        public Color DefaultMilestoneLineColor
        {
            get { return _DEFAULT_MILESTONE_LINE_COLOR; }
        }
        /// <summary>
        /// マイルストーン項目の閉線色を取得または設定します。
        /// </summary>
        public Color MilestoneLineColor
        {
            get { return _milestoneLineColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _milestoneLineColor = color;
                }
            }   // set
        }
        /// <summary>
        /// マイルストーン項目の閉内部色の既定値を取得します。
        /// </summary>
        public Color DefaultMilestoneFillColor
        {
            get { return _DEFAULT_MILESTONE_FILL_COLOR; }
        }
        /// <summary>
        /// マイルストーン項目の閉内部色を取得または設定します。
        /// </summary>
        public Color MilestoneFillColor
        {
            get { return _milestoneFillColor; }
            set
            {
                Color color = value;
                if (!color.IsEmpty) {
                    _milestoneFillColor = color;
                }
            }   // set
        }
        /// <summary>
        /// リンク項目の閉線色の既定値を取得します。
        /// </summary>
        public Color DefaultLinkLineColor
        {
            get { return _DEFAULT_LINK_LINE_COLOR; }
        }
        /// <summary>
        /// リンク項目の閉線色を取得または設定します。
        /// </summary>
        public Color LinkLineColor
        {
            get { return _linkLineColor; }
            set
            {
                Color color = value;
                // Link items have only a line color; there is no link fill key, field or property.
                if (!color.IsEmpty) {
                    _linkLineColor = color;
                }
            }   // set
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 設定から中身を再構築します。
        /// </summary>
        /// <param name="ownerConfiguration">このセクションの所有者となる設定</param>
        public override void Load(IgConfiguration ownerConfiguration)
        {
            // Every read below goes through this XML view of the owner configuration.
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
            string theSection = _SECTION;
            string key = null;
            string defaultValue = null;
            string value = null;
            // These locals are reused by each of the ten blocks below. Each block sets key and
            // defaultColor together, so a block copied for a new color must change both.
            Color defaultColor = Color.Empty;

            key = _KEY_NORMAL_LINE_COLOR;
            defaultColor = _DEFAULT_NORMAL_LINE_COLOR;
            // The default is handed over twice: as text for the default argument of GetValue, and
            // as a Color for the second argument of ToColor.
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            // The result goes straight into the field and bypasses the Empty check in the
            // NormalLineColor setter.
            _normalLineColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_NORMAL_FILL_COLOR;
            defaultColor = _DEFAULT_NORMAL_FILL_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _normalFillColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_PROGRESS_LINE_COLOR;
            defaultColor = _DEFAULT_PROGRESS_LINE_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _progressLineColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_PROGRESS_FILL_COLOR;
            defaultColor = _DEFAULT_PROGRESS_FILL_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _progressFillColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_PROGRESS_RATE_COLOR;
            defaultColor = _DEFAULT_PROGRESS_RATE_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _progressRateColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_GROUP_LINE_COLOR;
            defaultColor = _DEFAULT_GROUP_LINE_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _groupLineColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_GROUP_FILL_COLOR;
            defaultColor = _DEFAULT_GROUP_FILL_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _groupFillColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_MILESTONE_LINE_COLOR;
            defaultColor = _DEFAULT_MILESTONE_LINE_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _milestoneLineColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_MILESTONE_FILL_COLOR;
            defaultColor = _DEFAULT_MILESTONE_FILL_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            _milestoneFillColor = CgConvertUtil.ToColor(value, defaultColor);

            key = _KEY_LINK_LINE_COLOR;
            defaultColor = _DEFAULT_LINK_LINE_COLOR;
            defaultValue = CgColorUtil.ToString(defaultColor);
            value = xmlConfiguration.GetValue(theSection, key, defaultValue);
            // After this line all ten fields have been assigned, so none keeps the value it had
            // before Load.
            _linkLineColor = CgConvertUtil.ToColor(value, defaultColor);
        }
        /// <summary>
        /// 設定へ中身を保存します。
        /// </summary>
        /// <param name="ownerConfiguration">このセクションの所有者となる設定</param>
        public override void Save(IgConfiguration ownerConfiguration)
        {
            // Writes a complete NewPlanColor section from the current fields, in the same key
            // order that Load reads them.
            IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
            string theSection = _SECTION;
            string key = null;
            string value = null;

            // Opens the section that the ten WriteItem calls below fill and that WriteEndSection
            // closes.
            xmlConfiguration.WriteStartSection(theSection);

            key = _KEY_NORMAL_LINE_COLOR;
            // Colors are written as text by CgColorUtil.ToString, the same conversion Load uses
            // for its default text, so a saved default is stored as the same string Load offers as
            // its fallback text.
            value = CgColorUtil.ToString(_normalLineColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_NORMAL_FILL_COLOR;
            value = CgColorUtil.ToString(_normalFillColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_PROGRESS_LINE_COLOR;
            value = CgColorUtil.ToString(_progressLineColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_PROGRESS_FILL_COLOR;
            value = CgColorUtil.ToString(_progressFillColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_PROGRESS_RATE_COLOR;
            value = CgColorUtil.ToString(_progressRateColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_GROUP_LINE_COLOR;
            value = CgColorUtil.ToString(_groupLineColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_GROUP_FILL_COLOR;
            value = CgColorUtil.ToString(_groupFillColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_MILESTONE_LINE_COLOR;
            value = CgColorUtil.ToString(_milestoneLineColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_MILESTONE_FILL_COLOR;
            value = CgColorUtil.ToString(_milestoneFillColor);
            xmlConfiguration.WriteItem(key, value);

            key = _KEY_LINK_LINE_COLOR;
            value = CgColorUtil.ToString(_linkLineColor);
            xmlConfiguration.WriteItem(key, value);

            xmlConfiguration.WriteEndSection();
        }
        /// <summary>
        /// このインスタンスの複製を作成します。
        /// </summary>
        public override object Clone()
        {
            // The copy constructor copies field by field, and Color is a value type, so the clone
            // shares no color state with this instance.
            return new CcNewPlanColorSection(this);
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // Only the public constructor calls this. It puts every color at its default, so a
            // section that is never loaded still holds the default set.
            _normalLineColor = _DEFAULT_NORMAL_LINE_COLOR;
            _normalFillColor = _DEFAULT_NORMAL_FILL_COLOR;
            _progressLineColor = _DEFAULT_PROGRESS_LINE_COLOR;
            _progressFillColor = _DEFAULT_PROGRESS_FILL_COLOR;
            _progressRateColor = _DEFAULT_PROGRESS_RATE_COLOR;
            _groupLineColor = _DEFAULT_GROUP_LINE_COLOR;
            _groupFillColor = _DEFAULT_GROUP_FILL_COLOR;
            _milestoneLineColor = _DEFAULT_MILESTONE_LINE_COLOR;
            _milestoneFillColor = _DEFAULT_MILESTONE_FILL_COLOR;
            _linkLineColor = _DEFAULT_LINK_LINE_COLOR;
        }
        /// <summary>
        /// インスタンスを複製します。
        /// </summary>
        /// <param name="source">複製元</param>
        private void CloneInstance(CcNewPlanColorSection source)
        {
            // Reads the private fields of source directly, which C# allows within the same class;
            // source must not be null.
            _normalLineColor = source._normalLineColor;
            _normalFillColor = source._normalFillColor;
            _progressLineColor = source._progressLineColor;
            _progressFillColor = source._progressFillColor;
            _progressRateColor = source._progressRateColor;
            _groupLineColor = source._groupLineColor;
            _groupFillColor = source._groupFillColor;
            _milestoneLineColor = source._milestoneLineColor;
            _milestoneFillColor = source._milestoneFillColor;
            _linkLineColor = source._linkLineColor;
        }
        #endregion
    }
}
