/*
 * Holds the zigzag color and thickness settings and moves them to and from a section named Zigzag
 * of an XML configuration. Load reads each item as a string, passing the default's string form as
 * the fallback, then converts it while handing the default to the converter as well. Save writes
 * both items between a start and an end of the section. The parameterless constructor sets both
 * defaults, and Clone goes through the protected copy constructor, which copies both fields.
 */
using System.Drawing;

using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts
{
	public class
	CcZigzagSection : ZENRIVAN.General.ComFramework.Configurations.AgSection,
						IcZigzagSection
	{
		#region 定数
		/// <summary>
		/// readonly rather than const because Color is a struct, which cannot be a compile-time
		/// constant.
		/// </summary>
		private	readonly	Color	_DEFAULT_COLOR	= Color.Red;

		private	const		EcZigzagThickness
							_DEFAULT_THICKNESS		= EcZigzagThickness.Middle;

		/// <summary>
		/// Section and item names are shared by Load and Save, so changing one side alone breaks
		/// the round trip.
		/// </summary>
		private	const	string	_SECTION		= "Zigzag";
		private	const	string	_KEY_COLOR		= "Color";
		private	const	string	_KEY_THICKNESS	= "Thickness";
		#endregion

		#region プロパティ変数

		private	Color				_color;
		private	EcZigzagThickness	_thickness;
		#endregion

		#region コンストラクタ/デストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public
		CcZigzagSection()
		{
			//	変数の初期化をします。
			this.InitializeInstance();
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="source">複製元</param>
		protected
		CcZigzagSection(CcZigzagSection	source)
		{
			//	変数の複製をします。
			this.CloneInstance(source);
		}

		/// <summary>
		/// ファイナライザです。
		/// </summary>
		~CcZigzagSection()
		{
		}
		#endregion

		#region プロパティ

		/// <summary>
		/// 色を取得または設定します。
		/// </summary>
		public Color
		Color
		{
			get
			{
				return _color;
			}
			set
			{
				Color	color;

				//	わかりやすさのためローカル変数に代入します。
				color = value;
				// Assigns only on change; the comparison has no other effect, so setting an equal
				// color does nothing.
				if (color != _color) {
					_color	= color;
				}
			}
		}

		/// <summary>
		/// 色の初期値を取得します。
		/// </summary>
		public Color
		DefaultColor
		{
			get
			{
				return _DEFAULT_COLOR;
			}
		}

		// プロパティ
		/// <summary>
		/// 太さを取得または設定します。
		/// </summary>
		public EcZigzagThickness
		Thickness
		{
			get
			{
				return _thickness;
			}
			set
			{
				EcZigzagThickness	val;

				//	わかりやすさのためローカル変数に代入します。
				val = value;
				if (val != _thickness) {
					_thickness	= val;
				}
			}
		}
		#endregion

		#region public メソッド

		/// <summary>
		/// ロードします。
		/// </summary>
		public override void
		Load(IgConfiguration ownerConfiguration)
		{
			IgXmlConfiguration	xmlConfiguration;
			string				section;
			string				key		= null;
			string				defVal	= null;
			string				strVal	= null;

			// The owner must implement IgXmlConfiguration: with the as cast any other type yields
			// null, and the GetValue call below then throws NullReferenceException.
			xmlConfiguration= ownerConfiguration as IgXmlConfiguration;
			section			= _SECTION;
			key				= _KEY_COLOR;
			defVal			= _DEFAULT_COLOR.ToString();
			strVal			= xmlConfiguration.GetValue(section, key, defVal);
			_color			= CgConvertUtil.ToColor(strVal, _DEFAULT_COLOR);
			key				= _KEY_THICKNESS;
			defVal			= _DEFAULT_THICKNESS.ToString();
			strVal			= xmlConfiguration.GetValue(section, key, defVal);
			_thickness		= CgConvertUtil.ToEnum(strVal, _DEFAULT_THICKNESS);
		}
		// メソッド
		/// <summary>
		/// 保存します。
		/// </summary>
		public override void
		Save(IgConfiguration ownerConfiguration)
		{
			IgXmlConfiguration	xmlConfiguration;
			string				section;
			string				key		= null;
			string				strVal	= null;

			xmlConfiguration= ownerConfiguration as IgXmlConfiguration;
			section			= _SECTION;
			xmlConfiguration.WriteStartSection(section);
			key				= _KEY_COLOR;
			// Color is formatted by CgColorUtil while thickness is written as its enum name, for
			// example Middle for the default.
			strVal			= CgColorUtil.ToString(_color);
			xmlConfiguration.WriteItem(key, strVal);
			key				= _KEY_THICKNESS;
			strVal			= _thickness.ToString();
			xmlConfiguration.WriteItem(key, strVal);
			// Closes the section opened by WriteStartSection; both items must be written between
			// the two calls.
			xmlConfiguration.WriteEndSection();
		}

		/// <summary>
		/// 自分のコピーを返します。
		/// </summary>
		public override object
		Clone()
		{
			return new CcZigzagSection(this);
		}
		#endregion

		#region private メソッド

		// class CcZigzagSection 
		/// <summary>
		/// インスタンス変数を初期化します。
		/// </summary>
		private void
		InitializeInstance()
		{
			//	色
			_color		= _DEFAULT_COLOR;
			//	太さ
			_thickness	= _DEFAULT_THICKNESS;
		}

		/// <summary>
		/// インスタンス変数を複製します。
		/// </summary>
		/// <param name="source">複製元</param>
		private void
		CloneInstance(CcZigzagSection	source)
		{
			//	色
			_color		= source._color;
			//	太さ
			_thickness	= source._thickness;
		}
		#endregion
	}
}
