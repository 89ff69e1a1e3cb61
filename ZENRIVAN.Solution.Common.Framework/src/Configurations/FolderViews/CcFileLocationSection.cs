/*
 * Holds the FileLocation section of the XML configuration, which stores one integer, Height. Load
 * reads it with a default of 210, and Save writes it back inside a FileLocation section. Clone
 * copies the value into a new section. The owner configuration passed to Load and Save is cast to
 * IgXmlConfiguration.
 */
using System;

using ZENRIVAN.General.ComFramework.Configurations;
using ZENRIVAN.General.ComFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Configurations.FolderViews {
	/// <summary>
	/// <para>クラス名     : CcFileLocationSection</para>
	/// <para>サマリ説明   : CcFileLocationSectionクラスは、CcXmlConfigurationクラスの
	///                      一部分の情報を確保するためのクラスです。</para>
	/// </summary>
	public class CcFileLocationSection : AgSection, IcFileLocationSection {
		
		/// <summary>
		/// Used both as the constructor's starting height and as the fallback when Load finds no
		/// stored value.
		/// </summary>
		private const  int		   _DEFAULT_HEIGHT	= 210      ;
		private const  string    _SECTION	        = "FileLocation";
		private const  string    _KEY_HEIGHT	      = "Height";
		
		private int				_height;
		
		public CcFileLocationSection() {
			this.InitializeInstance();
		}
		
		protected CcFileLocationSection(CcFileLocationSection source) {
			this.CloneInstance(source);
		}
		
		~CcFileLocationSection() {
		}
		/// <summary>
		/// ファイル欄の高さを取得または設定します。
		/// </summary>
		public int Height {
			get {
				return _height;
			}
			set {
			  int thisValue = value;
				// Zero and negative values are ignored and the previous height is kept; Load
				// assigns the field directly and so does not go through this check.
				if(thisValue > 0) {
					_height = thisValue;
				}
			}
		}
		
		/// <summary>
		/// ロードします。
		/// </summary>
		/// <param name="ownerConfiguration">オーナーコンフィグレーション</param>
		public override void Load(IgConfiguration ownerConfiguration) {
			// The as-cast yields null for a configuration that is not an IgXmlConfiguration.
			IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
			
			string  section  = _SECTION;
			string  key      = null;
			int     def      = System.Int32.MinValue;
			
			key      = _KEY_HEIGHT;
			def      = _DEFAULT_HEIGHT;
			// For example, with no stored Height the field becomes 210.
			_height  = xmlConfiguration.GetValue(section, key, def);
		}
		/// <summary>
		/// セーブします。
		/// </summary>
		/// <param name="ownerConfiguration">オーナーコンフィグレーション</param>
		public override void Save(IgConfiguration ownerConfiguration) {
			IgXmlConfiguration xmlConfiguration = ownerConfiguration as IgXmlConfiguration;
			// The item is written between the section start and end, under the same section and
			// key names that Load reads.
			xmlConfiguration.WriteStartSection(_SECTION);
			
			xmlConfiguration.WriteItem(_KEY_HEIGHT         , _height);
			
			xmlConfiguration.WriteEndSection();
		}
		
		#region IcCloneable メンバ
		/// <summary>
		/// 複製を生成します。
		/// </summary>
		/// <returns>生成された複製</returns>
		public override object Clone() {
			return new CcFileLocationSection(this);
		}
		#endregion
		
		private void InitializeInstance() {
			_height		= _DEFAULT_HEIGHT;
		}
		
		private void CloneInstance(CcFileLocationSection source) {
			_height	= source._height;
		}
	}
}
