/*
 * Reads a project document from XML into a new CcProjectDocument in three stages: header, item
 * list, then project properties. Loading stops at the first stage that fails. Each item has an
 * index path and a document kind, and every kind except Index also has a document path. That path
 * is resolved against the folder of the file being loaded, and repeated paths are dropped. Any
 * failed stage makes the loader dispose the half-built document and return null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments
{
    /// <summary>
    /// プロジェクトドキュメントローダークラスです。
    /// </summary>
    public class CcProjectDocumentLoader : AcDocumentLoader
    {
		/// <summary>
		/// プロジェクトドキュメントローダークラスの新しいインスタンスを初期化します。
		/// </summary>
		public CcProjectDocumentLoader()
		{
			InitializeInstance();
		}

		/// <summary>
		/// プロジェクトドキュメントローダークラスのデストラクタです。
		/// </summary>
		~CcProjectDocumentLoader()
		{
			Dispose(false);
		}

		/// <summary>
		/// アンマネージリソースの解放、またはリセットに関連付けられているアプリケーション定義のタスクを実行します。
		/// </summary>
		/// <param name="disposing">アンマネージリソースを解放する場合は true、リセットする場合は false</param>
		protected override void DisposeCore( bool disposing )
		{
			if ( disposing )
			{
				TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		/// <summary>
		/// ドキュメントローダーの名称を取得します。
		/// </summary>
		protected override string Name
		{
			get
			{
				return "プロジェクト";
			}
		}

		/// <summary>
		/// ファイル選択ダイアログのタイトルを取得します。
		/// </summary>
		protected override string FileDialogText
		{
			get
			{
				return "既存プロジェクトの追加";
			}
		}

		/// <summary>
		/// パスの拡張子の登録を行います。
		/// </summary>
		protected override void RegistExtensions()
		{
			AddExtension( CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[ 0 ], CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[ 1 ] );
		}

		/// <summary>
		/// ドキュメントを作成します。
		/// </summary>
		/// <returns>ドキュメントファイル</returns>
		protected override IcDocument LoadDocumentFile()
		{
			// The document is built before any XML is read, so its item list and property objects
			// already exist for the stages to fill.
			IcProjectDocument document = new CcProjectDocument();
			bool isValid = LoadHeader( document );
			if ( isValid )
			{
				isValid = LoadItems( document.Items );
			}

			if ( isValid )
			{
				isValid = LoadProperty( document.Property );
			}

			// Disposing a failed document goes through CcProjectDocument's own cleanup, which
			// disposes the items and property already filled. The null result tells the caller
			// that loading failed.
			if ( !isValid )
			{
				document.Dispose();
				document = null;
			}

			return document;
		}

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance()
		{
		}

		/// <summary>
		/// インスタンスの終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
		}

		/// <summary>
		/// 選択項目読込み
		/// </summary>
		/// <param name="items">項目一覧</param>
		/// <returns>読込み結果</returns>
		private bool LoadItems( IcItemCollection items )
		{
			const string XmlPathFormat = "/{0}/{1}/{2}/{3}";
			// Yields /Document/Data/Items/Item.
			string xmlPath = string.Format( XmlPathFormat, "Document", "Data", "Items", "Item" );
			XmlNodeList itemNodes = XmlOperator.GetNodes( xmlPath );
			string indexXPath = "@index";
			string idXPath = "@id";
			string pathXPath = "@path";

			// i holds the node count, and it is 0 when GetNodes returns null, so nothing is read.
			// j is the position, so for 3 nodes j runs 0, 1, 2.
			for ( int i = CgInstanceUtil.IsNull( itemNodes ) ? 0 : itemNodes.Count, j = 0; j < i; j++ )
			{
				IcItem item = new CcItem();
				// Each item joins the collection before its attributes are checked, so on an early
				// false return it is still owned by the document and is disposed with it.
				items.Add( item );

				// 選択項目インデックスパスを取得
				string value = XmlOperator.GetValue( itemNodes[ j ], indexXPath );
				// A missing index attribute fails the load. An empty one is accepted, but a
				// non-empty one must be a valid path.
				if ( CgInstanceUtil.IsNull( value ) )
				{
					return false;
				}

				if ( !CgStringUtil.IsEmpty( value, true ) && !CgFileUtil.IsValidPath( value ) )
				{
					return false;
				}

				item.IndexPath = value;

				// ドキュメント識別子を取得
				value = XmlOperator.GetValue( itemNodes[ j ], idXPath );
				// An id that does not convert to EcDocumentId falls back to None, and None fails
				// the load, so every item needs a named kind.
				item.DocumentId = CgConvertUtil.ToEnum<EcDocumentId>( value, EcDocumentId.None );
				if ( item.DocumentId == EcDocumentId.None )
				{
					return false;
				}

				// ドキュメントパスを取得
				value = XmlOperator.GetValue( itemNodes[ j ], pathXPath );
				// Index items keep no document path, and the path attribute read above is ignored
				// for them.
				if ( item.DocumentId != EcDocumentId.Index )
				{
					if ( !CgFileUtil.IsValidPath( value ) )
					{
						return false;
					}

					// Relative paths are resolved against the folder of the file being loaded; for
					// example, sub\a.xml in a file under C:\p\ becomes C:\p\sub\a.xml.
					value = ToAbsolutePath( value );
					// The new item has no DocumentPath yet, so Contains can only match an earlier
					// item. For a repeated path, this item is removed and disposed, and the first
					// one is kept.
					if ( items.Contains( value ) )
					{
						items.Remove( item );
						item.Dispose();
					}
					else
					{
						item.DocumentPath = value;
					}
				}

				// Progress is reported after each node, including skipped duplicates, with the
				// node count and the 1-based position; with 4 nodes the positions run 1 to 4.
				UpdateProgress( GetProgress( 1, i, j + 1 ) );
			}

			return true;
		}

		/// <summary>
		/// プロジェクトプロパティ情報読込み
		/// </summary>
		/// <param name="property">プロジェクトプロパティ情報</param>
		/// <returns>読込み結果</returns>
		private bool LoadProperty( IcProperty property )
		{
			IcProperty property_ = property;
			string element;
			string xmlPath;
			string value;

			// プロジェクト名
			element = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_NAME;
			xmlPath = GetPropertyElementTextXPath( element );
			// Name, description and memo default to an empty string when their element is missing.
			// The two dates fall back to the current time when they are absent or unparsable.
			value = XmlOperator.GetValue( xmlPath, "" );
			property_.Name = value;

			// プロジェクト概要
			element = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_DESCRIPTION;
			xmlPath = GetPropertyElementTextXPath( element );
			value = XmlOperator.GetValue( xmlPath, "" );
			property_.Description = value;

			// プロジェクト開始予定日
			element = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_START_DATE;
			xmlPath = GetPropertyElementTextXPath( element );
			value = XmlOperator.GetValue( xmlPath );
			property_.StartDate = CgConvertUtil.ToDateTime( value, DateTime.Now );

			// プロジェクト終了予定日
			element = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_END_DATE;
			xmlPath = GetPropertyElementTextXPath( element );
			value = XmlOperator.GetValue( xmlPath );
			property_.EndDate = CgConvertUtil.ToDateTime( value, DateTime.Now );

			// メンバー
			if ( !LoadMembers( property_.Members ) )
			{
				// A failed member list stops property loading before holidays and memo are read.
				return false;
			}

			// 休日 
			if ( !LoadHolidays( property_.Holidays ) )
			{
				return false;
			}

			// メモ
			element = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMO;
			xmlPath = GetPropertyElementTextXPath( element );
			value = XmlOperator.GetValue( xmlPath, "" );
			property_.Memo = value;

			return true;
		}

		/// <summary>
		/// プロジェクトプロパティ情報要素テキストXPath
		/// </summary>
		/// <param name="element">要素名</param>
		/// <returns>プロジェクトプロパティ情報要素テキストXPath</returns>
		private string GetPropertyElementTextXPath( string element )
		{
			// For an element name X, this yields /Document/Data/, then
			// PROJECT_DOCUMENT_ELEMENT_PROPERTY, then /X/text(), which selects the text of that
			// element.
			const string XPathFormat = "/{0}/{1}/{2}/{3}/text()";
			string xpath = string.Format( XPathFormat, "Document", "Data", CcConstUtil.PROJECT_DOCUMENT_ELEMENT_PROPERTY, element );
			return xpath;
		}

		/// <summary>
		/// プロジェクトプロパティメンバー情報読込み
		/// </summary>
		/// <param name="members">メンバー情報</param>
		/// <returns>読込み結果</returns>
		private bool LoadMembers( IcMemberCollection members )
		{
			const string XmlPathFormat = "/{0}/{1}/{2}/{3}/{4}";
			string xmlPath = string.Format( XmlPathFormat, "Document", "Data", CcConstUtil.PROJECT_DOCUMENT_ELEMENT_PROPERTY, CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMBERS, CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMBER );
			XmlNodeList memberNodes = XmlOperator.GetNodes( xmlPath );

			// Members are read in document order. A failing member is disposed and fails the whole
			// list, but members added before it stay in the collection.
			for ( int i = 0; i < memberNodes.Count; i++ )
			{
				IcMember member = new CcMember();
				bool isValid = LoadMember( memberNodes.Item( i ), member );
				if ( isValid )
				{
					members.Add( member );
				}
				else
				{
					member.Dispose();
					member = null;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// プロジェクトプロパティメンバー情報読込み
		/// </summary>
		/// <param name="memberNode">メンバーノード</param>
		/// <param name="member">メンバー情報</param>
		/// <returns>読込み結果</returns>
		private bool LoadMember( XmlNode memberNode, IcMember member )
		{
			string attribute = null;
			string xpath = null;
			string value = null;

			// 名前
			attribute = "@" + CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_NAME;
			xpath = attribute;
			// Missing name or role attributes become empty strings. LoadMember always returns
			// true, so the failure branch in LoadMembers is not reached from it.
			value = XmlOperator.GetValue( memberNode, xpath, "" );
			member.Name = value;

			// 役割
			attribute = "@" + CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_ROLE;
			xpath = attribute;
			value = XmlOperator.GetValue( memberNode, xpath, "" );
			member.Role = value;

			return true;
		}

		/// <summary>
		/// プロジェクトプロパティ休日情報読込み
		/// </summary>
		/// <param name="holidays">休日情報</param>
		/// <returns>読込み結果</returns>
		private bool LoadHolidays( IcHolidayCollection holidays )
		{
			const string XmlPathFormat = "/{0}/{1}/{2}/{3}/{4}";
			string xmlPath = string.Format( XmlPathFormat, "Document", "Data", CcConstUtil.PROJECT_DOCUMENT_ELEMENT_PROPERTY, CcConstUtil.PROJECT_DOCUMENT_ELEMENT_HOLIDAYS, CcConstUtil.PROJECT_DOCUMENT_ELEMENT_HOLIDAY );
			XmlNodeList holidayNodes = XmlOperator.GetNodes( xmlPath );

			for ( int i = 0; i < holidayNodes.Count; i++ )
			{
				DateTime holiday = DateTime.MinValue;
				bool isValid = LoadHoliday( holidayNodes.Item( i ), ref holiday );
				// Unparsable dates and dates already present are skipped without failing the load.
				// Each date is stored as both key and value.
				if ( isValid && !holidays.ContainsKey( holiday ) )
				{
					holidays.Add( holiday, holiday );
				}
			}

			return true;
		}

		/// <summary>
		/// プロジェクトプロパティ休日情報読込み
		/// </summary>
		/// <param name="holidayNode">休日ノード</param>
		/// <param name="holiday">休日</param>
		/// <returns>読込み結果</returns>
		private bool LoadHoliday( XmlNode holidayNode, ref DateTime holiday )
		{
			string attribute = null;
			string xpath = null;
			string value = null;

			// 休日
			attribute = "@" + CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_HOLIDAY_DATE;
			xpath = attribute;
			value = XmlOperator.GetValue( holidayNode, xpath );
			// MinValue also serves as the failure marker, so a missing or unparsable date, or one
			// equal to DateTime.MinValue itself, is rejected.
			holiday = CgConvertUtil.ToDateTime( value, DateTime.MinValue );

			return ( holiday != DateTime.MinValue );
		}

		/// <summary>
		/// フルパスを取得する
		/// </summary>
		/// <param name="path">相対パス</param>
		/// <returns>フルパス</returns>
		private string ToAbsolutePath( string path )
		{
			// 基準ディレクトリを入手
			string relative = CgFileUtil.GetDirectory( Path );

			// フルパスを入手
			return CgFileUtil.ToAbsolutePath( relative, path );
		}
	}
}
