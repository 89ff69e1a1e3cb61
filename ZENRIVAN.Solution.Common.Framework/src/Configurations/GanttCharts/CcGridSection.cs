/*
 * Holds two grid settings, a line style and a holiday colour, each with a default. Load reads them
 * from a "Grid" section of an XML configuration, and Save writes them back to it. Load falls back
 * to the default per key, both when the key is missing and when its text cannot be converted.
 * Clone copies both values through a protected copy constructor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.General.WinGridControl.Panels;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts {
	/// <summary>
	/// グリッドの設定セクションを定義するクラスです。
	/// </summary>
	public class CcGridSection : AgSection, IcGridSection {


		#region "Constant"

		/// <summary>
		/// Used by the initializer, and by Load as the value and fallback for a missing or
		/// unreadable entry.
		/// </summary>
		private const EgLineStyle _DEFAULT_LINE_STYLE = EgLineStyle.Both;		//行線スタイル

		//INI キー
		private const string _SECTION				= "Grid";			//グリッドセクション
		/// <summary>
		/// The same key names are used by Load and Save, so a saved value is read back under the
		/// same key.
		/// </summary>
		private const string _KEY_LINE_STYLE		= "LineStyle";		//行線スタイル
		private const string _KEY_HOLIDAY_COLOR		= "HolidayColor";	//休日色

		#endregion

		#region "Variable"

		private EgLineStyle _lineStyle;				//行線スタイル
		private Color _holidayColor;				//休日色

		/// <summary>
		/// This is a readonly field rather than a const because Color is a struct that cannot be
		/// constant. It is the start value and the load fallback for the holiday colour.
		/// </summary>
		private readonly Color _DEFAULT_HOLIDY_COLOR = Color.FromArgb(238, 218, 210);

		#endregion

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcGridSection"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcGridSection() {

			//インスタンスを初期化
			InitializeInstance();

		}

		/// <summary>
		/// <see cref="CcGridSection"/> の新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="source">複製元の<see cref="CcGridSection"/>。</param>
		protected CcGridSection(CcGridSection source) {

			//インスタンスを複製
			CloneInstance(source);

		}

		/// <summary>
		/// <see cref="CcGridSection"/> のインスタンスを破棄します。
		/// </summary>
		~CcGridSection() {

		}

		#endregion

		#region "Property"

		/// <summary>
		/// 行線スタイルを取得または設定します。
		/// </summary>
		/// <value>
		/// 行線スタイルを表す、<see cref="EgLineStyle"/> の値。
		/// 初期値は <see cref="EgLineStyle.Both"/>。
		/// </value>
		public EgLineStyle LineStyle {
			get {
				return _lineStyle;
			}
			set {
				EgLineStyle lineStyle = value;
				if (lineStyle != _lineStyle) {
					_lineStyle = lineStyle;
				}
			}
		}

		/// <summary>
		/// 休日色を取得または設定します。
		/// </summary>
		/// <value>
		/// 休日色を表す、<see cref="Color"/>。
		/// 初期値は <see cref="DefaultHolidayColor"/>。
		/// </value>
		public Color HolidayColor {
			get {
				return _holidayColor;
			}
			set {
				Color holidayColor = value;
				// Color.Empty is ignored and the previous colour stays, so the property never
				// holds an empty colour set through it.
				if (!holidayColor.IsEmpty) {
					_holidayColor = holidayColor;
				}
			}
		}

		/// <summary>
		/// 既定の休日色を取得します。
		/// </summary>
		public Color DefaultHolidayColor {
			get {
				return _DEFAULT_HOLIDY_COLOR;
			}
		}

		#endregion

		#region "Method"

		#region "Loader"

		/// <summary>
		/// 下位構成から値を読み込みます。
		/// </summary>
		/// <param name="ownerConfiguration">このセクションが属する構成のインスタンス。</param>
		public override void Load(IgConfiguration ownerConfiguration) {

			// The owner configuration must be an IgXmlConfiguration; any other type gives null,
			// and the GetValue call below would throw.
			IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;



			//行線スタイル
			string section		= _SECTION;
			string key			= _KEY_LINE_STYLE;
			EgLineStyle def		= _DEFAULT_LINE_STYLE;
			string defaultValue	= def.ToString();
			// The default text is passed so that a missing key yields the default, and ToEnum also
			// falls back to def when the stored text is not a member name.
			string value		= xmlConfiguration.GetValue(section, key, defaultValue);
			_lineStyle			= CgConvertUtil.ToEnum<EgLineStyle>(value, def);

			//休日色
			key					= _KEY_HOLIDAY_COLOR;
			Color holidayColor	= _DEFAULT_HOLIDY_COLOR;
			defaultValue		= CgColorUtil.ToString(holidayColor);
			value				= xmlConfiguration.GetValue(section, key, defaultValue);
			// The colour is stored as text by CgColorUtil.ToString in Save and parsed back here,
			// with the default used when parsing fails.
			_holidayColor		= CgConvertUtil.ToColor(value, holidayColor);

		}

		#endregion

		#region "Saver"

		/// <summary>
		/// 下位構成に値を保存します。
		/// </summary>
		/// <param name="ownerConfiguration">
		/// このセクションが属する構成のインスタンス。
		/// </param>
		public override void Save(IgConfiguration ownerConfiguration) {

			IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;



			string section = _SECTION;
			string key;
			string value;

			// Both items are written between one start and one end section call, which must stay
			// paired.
			xmlConfiguration.WriteStartSection(section);

			//行線スタイル
			key		= _KEY_LINE_STYLE;
			value	= _lineStyle.ToString();
			xmlConfiguration.WriteItem(key, value);

			//休日色
			key		= _KEY_HOLIDAY_COLOR;
			value	= CgColorUtil.ToString(_holidayColor);
			xmlConfiguration.WriteItem(key, value);

			xmlConfiguration.WriteEndSection();

		}

		#endregion

		#region "Cloner"

		/// <summary>
		/// 現在のインスタンスの複製をコピーします。
		/// </summary>
		/// <returns>
		/// 現在のインスタンスの複製であるインスタンス。
		/// </returns>
		public override object Clone() {

			// Both fields are value types, so the clone holds independent copies.
			return new CcGridSection(this);

		}

		#endregion

		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {

			// Only the parameterless constructor runs this; the copy constructor relies on
			// CloneInstance to set both fields instead.
			_lineStyle		= _DEFAULT_LINE_STYLE;
			_holidayColor	= _DEFAULT_HOLIDY_COLOR;

		}

		#endregion

		#region "Copier"

		/// <summary>
		/// 指定したインスタンスの複製で、インスタンスを初期化します。
		/// </summary>
		/// <param name="source">
		/// 複製する、<see cref="CcGridSection"/> のインスタンス。
		/// </param>
		private void CloneInstance(CcGridSection source) {
			
			_lineStyle = source._lineStyle;
			_holidayColor = source._holidayColor;

		}

		#endregion

		#endregion
		
	}

}
