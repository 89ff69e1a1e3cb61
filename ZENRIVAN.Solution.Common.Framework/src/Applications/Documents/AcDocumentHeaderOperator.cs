using System;

using ZENRIVAN.General.ComFramework.Files.Xmls;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Informations;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents {
	/// <summary>
	/// <para>クラス名     : AcDocumentHeaderOperator</para>
	/// <para>サマリ説明   : 文書ヘッダ操作オペレータのスーパクラスです。</para>
	/// </summary>
	public abstract class AcDocumentHeaderOperator : AgDocumentHeaderOperator, IcDocumentHeaderOperator {

		private   const   string										_HEADER_ID								= "Id";
		/// <summary>
		/// Sentinel returned by Version when the node is missing or cannot be converted;
		/// IsValidVersion treats it as invalid.
		/// </summary>
		private   static  readonly System.Version						__INVALID_VERSION						= new System.Version(0, 0, 0, 0);
		private   const   string										_HEADER_VERSION							= "Version";
		private   const   string										_HEADER_LAST_UPDATE_USER				= "LastUpdateUser";
		private   const   string										_HEADER_LAST_UPDATE_COMPUTER			= "LastUpdateComputer";
		private   const   string										_HEADER_LAST_UPDATE_TIME				= "LastUpdateTime";
		/// <summary>
		/// Sentinel returned by LastUpdateTime when the node is missing or cannot be converted;
		/// IsValidLastUpdateTime treats it as invalid.
		/// </summary>
		private   static  readonly System.DateTime						__INVALID_LAST_UPDATE_TIME				= System.DateTime.MinValue;
		private   const   string										_FORMAT_LAST_UPDATE_TIME				= "yyyy/MM/dd hh:mm:ss";

		#region 確保したままにするオブジェクト
		/// <summary>
		/// Source for every header read; each getter calls Open on it before querying, so it must
		/// be set through XmlOperator before any property is read.
		/// </summary>
		private IgXmlOperator _xmlOperator;
		/// <summary>
		/// Target of WriteHeader; the caller must already have opened it and started the Document
		/// root, so that the header lands at /Document/Header.
		/// </summary>
		private IgXmlWriter _xmlWriter;
		#endregion

		#region protectedコンストラクタ
		/// <summary>
		/// デフォルトコンストラクタです。
		/// </summary>
		protected AcDocumentHeaderOperator() {
			this.InitializeInstance();
		}
		#endregion

		#region デストラクタ
		/// <summary>
		/// インスタンスが資源を獲得したままでガベージコレクトされるのを防ぎます。
		/// </summary>
		~AcDocumentHeaderOperator() {
			// Passes false so DisposeCore skips TerminateInstance during finalization.
			this.Dispose(false);
		}
		#endregion

		/// <summary>
		/// 管理資源のみを解放します。
		/// </summary>
		protected override void DisposeCore(bool disposing) {
			// On explicit disposal the operator and writer are only unreferenced; they are not
			// closed or disposed here.
			if(disposing) {
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		/// <summary>
		/// XmlOperatorをセットします。
		/// </summary>
		public IgXmlOperator XmlOperator {
			// Write-only: the operator can be replaced but not read back from outside.
			set {
			  IgXmlOperator thisValue = value;
				_xmlOperator = thisValue;
			}
		}
		/// <summary>
		/// XmlWriterをセットします。
		/// </summary>
		public IgXmlWriter XmlWriter {
			set {
			  IgXmlWriter thisValue = value;
				_xmlWriter = thisValue;
			}
		}
		/// <summary>
		/// 文書IDを取得します。
		/// </summary>
		public EcDocumentId Id {
			get {
				_xmlOperator.Open();
				string xPath = GetXPath(_HEADER_ID);
				// The default is the name of EcDocumentId.None, so a missing node converts back to
				// None and IsValidId reports false.
				string value = _xmlOperator.GetValue(xPath, EcDocumentId.None.ToString());
				EcDocumentId documentId = CgConvertUtil.ToEnum<EcDocumentId>(value, EcDocumentId.None);
				return documentId;
			}
		}
		/// <summary>
		/// バージョンを取得します。
		/// </summary>
		public System.Version Version {
			get {
				_xmlOperator.Open();
				string xPath = GetXPath(_HEADER_VERSION);
				string value = _xmlOperator.GetValue(xPath);
				return CgConvertUtil.ToVersion(value, __INVALID_VERSION);
			}
		}
		/// <summary>
		/// 最終更新ユーザを取得します。
		/// </summary>
		public string LastUpdateUser {
			get {
				_xmlOperator.Open();
				string xPath = GetXPath(_HEADER_LAST_UPDATE_USER);
				return _xmlOperator.GetValue(xPath, "");
			}
		}
		/// <summary>
		/// 最終更新コンピュータを取得します。
		/// </summary>
		public string LastUpdateComputer {
			get {
				_xmlOperator.Open();
				string xPath = GetXPath(_HEADER_LAST_UPDATE_COMPUTER);
				return _xmlOperator.GetValue(xPath, "");
			}
		}
		/// <summary>
		/// 最終更新日時を取得します。
		/// </summary>
		public System.DateTime LastUpdateTime {
			get {
				_xmlOperator.Open();
				string xPath = GetXPath(_HEADER_LAST_UPDATE_TIME);
				string value = _xmlOperator.GetValue(xPath);
				// A missing or unparsable time yields DateTime.MinValue, which IsValid rejects.
				return CgConvertUtil.ToDateTime(value, __INVALID_LAST_UPDATE_TIME);
			}
		}
		/// <summary>
		/// True only when every field differs from its sentinel; the chain stops at the first
		/// failing check, but each check that runs re-reads the XML through its property.
		/// </summary>
		public bool IsValid {
			get {
				if(this.IsValidId
				&& this.IsValidVersion
				&& this.IsValidLastUpdateUser
				&& this.IsValidLastUpdateComputer
				&& this.IsValidLastUpdateTime) {
					return true;
				}
				return false;
			}
		}
		public bool IsNewVersion {
			get {
				IgInformationManager informationManager = CgInformationManager.Global;
				IgInformationProvider informationProvider = informationManager.Provider;
				System.Version applicationVersion = new System.Version(informationProvider.ApplicationVersion);
				return (this.Version > applicationVersion);
			}
		}
		/// <summary>
		/// 文書ヘッダを取得します。
		/// </summary>
		public IcDocumentHeader Header {
			get {
				// Builds a detached header object; every assignment re-opens the operator and
				// re-reads its node.
				IcDocumentHeader header = new CcDocumentHeader();
				header.Id = this.Id;
				header.Version = this.Version;
				header.LastUpdateUser = this.LastUpdateUser;
				header.LastUpdateComputer = this.LastUpdateComputer;
				header.LastUpdateTime = this.LastUpdateTime;
				return header;
			}
		}
		
		private bool IsReadyXmlOperator {
			get {
				return CgInstanceUtil.IsAlived(_xmlOperator);
			}
		}
		
		private bool IsReadyXmlWriter {
			get {
				return CgInstanceUtil.IsAlived(_xmlWriter);
			}
		}
		private bool IsValidId {
			get {
				return (this.Id != EcDocumentId.None);
			}
		}
		private bool IsValidVersion {
			get {
				return !(__INVALID_VERSION == this.Version);
			}
		}
		/// <summary>
		/// The user and computer getters default to an empty string, so a missing node fails these
		/// checks.
		/// </summary>
		private bool IsValidLastUpdateUser {
			get {
				return !(CgStringUtil.IsNE(this.LastUpdateUser));
			}
		}
		private bool IsValidLastUpdateComputer {
			get {
				return !(CgStringUtil.IsNE(this.LastUpdateComputer));
			}
		}
		private bool IsValidLastUpdateTime {
			get {
				return !(__INVALID_LAST_UPDATE_TIME == this.LastUpdateTime);
			}
		}
		
		/// <summary>
		/// 引き数で指定された文書ヘッダと内部の文書ヘッダが等しいかどうかを検査します。
		/// </summary>
		/// <param name="documentHeader">検査する文書ヘーダ</param>
		/// <returns>引き数で指定された文書ヘッダと内部の文書ヘッダが等しいならtrue。そうでないならfalse</returns>
		public bool IsHeaderEquals(IcDocumentHeader documentHeader) {
			// Compares only user, computer and update time; Id and Version are not compared, so
			// two headers count as equal when the same user on the same computer saved at the same
			// recorded time.
			IcDocumentHeader targetHeader = documentHeader;
			
			string lastUpdateUser             = targetHeader.LastUpdateUser;
			string lastUpdateComputer         = targetHeader.LastUpdateComputer;
			System.DateTime lastUpdateTime    = targetHeader.LastUpdateTime;
			
			if(CgStringUtil.IsEquals(lastUpdateUser    , this.LastUpdateUser    , true)
			&& CgStringUtil.IsEquals(lastUpdateComputer, this.LastUpdateComputer, true)
			&& ( this.LastUpdateTime == lastUpdateTime)) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// 文書ヘッダを書き込みます。
		/// </summary>
		/// <remarks>
		/// 文書ヘッダの書き込みは、新規文書作成時のみ発生します。
		/// </remarks>
		/// <remarks>
		/// 書き込み時に作成された文書ヘーダを返します。
		/// </remarks>
		/// <returns>文書ヘッダ</returns>
		public IcDocumentHeader WriteHeader(EcDocumentId documentId) {
			IgInformationManager informationManager = CgInformationManager.Global;
			IgInformationProvider informationProvider = informationManager.Provider;
			IcDocumentHeader documentHeader = new CcDocumentHeader();
			string value;
			// The element names written here are the same constants that GetXPath uses when
			// reading back.
			_xmlWriter.WriteStartElement("Header");
			
			// The id is stored as its enum name, which CgConvertUtil.ToEnum turns back into the
			// value on reading.
			value = "" + documentId;
			documentHeader.Id = documentId;
			_xmlWriter.WriteElement(_HEADER_ID, value);
			
			value = informationProvider.ApplicationVersion;
			// The fallback is built eagerly from the same string, so a string that System.Version
			// cannot parse throws here instead of falling back to 0.0.0.0.
			documentHeader.Version = CgConvertUtil.ToVersion(value, new System.Version(value));
			_xmlWriter.WriteElement(_HEADER_VERSION, value);
			
			value = informationProvider.LocalUserName;
			documentHeader.LastUpdateUser = value;
			_xmlWriter.WriteElement(_HEADER_LAST_UPDATE_USER, value);
			
			value = informationProvider.MachineName;
			documentHeader.LastUpdateComputer = value;
			_xmlWriter.WriteElement(_HEADER_LAST_UPDATE_COMPUTER, value);
			
			EgDateTimeFormat dateTimeFormat = EgDateTimeFormat.YYYY_MM_DD_24HH_MM_SS;
			value = CgDateTimeUtil.ToString(System.DateTime.Now, dateTimeFormat);
			// The time is parsed back from the same formatted text that is written. The returned
			// header therefore holds no sub-second part beyond what the text keeps, so it can
			// match what LastUpdateTime later reads and be compared by IsHeaderEquals.
			documentHeader.LastUpdateTime = CgConvertUtil.ToDateTime(value, System.DateTime.MinValue);
			_xmlWriter.WriteElement(_HEADER_LAST_UPDATE_TIME, value);
			
			_xmlWriter.WriteEndElement();
			return documentHeader;
		}
		
		#region privateメソッド
		private void InitializeInstance() {
			_xmlOperator = null;
			_xmlWriter = null;
		}
		
		private void TerminateInstance() {
			_xmlOperator = null;
			_xmlWriter = null;
		}
		
		/// <summary>
		/// For example, the item "Version" gives /Document/Header/Version/text().
		/// </summary>
		private string GetXPath(string item) {
			string xPath = string.Format("/{0}/{1}/{2}/text()",
			                             "Document",
			                             "Header",
			                             item);
			return xPath;
		}
		#endregion
	}
}
