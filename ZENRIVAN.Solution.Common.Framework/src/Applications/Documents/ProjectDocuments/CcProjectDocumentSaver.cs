/*
 * Writes a project document as indented XML. The base saver calls SaveDocumentFile, which opens
 * the writer, starts the Document root and lets the shared header operator write the Header
 * element. It then writes a Data element holding the item list and the project properties, and
 * finally closes the root and the writer. The header returned by the operator is handed back to
 * the base class. Dates are written in the YYYY_MM_DD format, and document paths are stored
 * relative to the folder of the file being saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.SubClasses.Systems.Collections.Generics;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments {
	/// <summary>
	/// <para>クラス名     : CcProjectDocumentSaver</para>
	/// <para>サマリ説明   : CcProjectDocumentSaverクラスは、プロジェクトを保存する機能を提供します。</para>
	/// </summary>
	public class CcProjectDocumentSaver : AcDocumentSaver {

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CcProjectDocumentSaver() {
			this.InitializeInstance();
		}
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcProjectDocumentSaver() {
			this.Dispose(false);
		}
		
		/// <summary>
		/// 管理資源のみを解放します。
		/// </summary>
		protected override void DisposeCore(bool disposing) {
			if(disposing) {
				this.TerminateInstance();
			}
			base.DisposeCore(disposing);
		}
		/// <summary>
		/// 名称を取得します。
		/// </summary>
		protected override string Name {
			get {
				return "プロジェクト";
			}
		}
		/// <summary>
		/// ファイルダイアログのテキストを取得します。
		/// </summary>
		protected override string FileDialogText {
			get {
				return "プロジェクトの別名保存";
			}
		}
		
		/// <summary>
		/// The as-cast yields null when the base document is of any other type.
		/// </summary>
		private CcProjectDocument Document {
			get {
				CcProjectDocument projectDocument = base.Document as CcProjectDocument;
				return projectDocument;
			}
		}
		/// <summary>
		/// 拡張子のレジストを行います。
		/// </summary>
		protected override void RegistExtensions() {
			// The first two entries of the project filter array are passed as the pair given to
			// AddExtension.
			this.AddExtension(CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[0],
			                  CcConstUtil.PROJECT_DOCUMENT_FILE_DIALOG_FILTER[1]);
		}
		/// <summary>
		/// 状態メッセージを更新します。
		/// </summary>
		protected override void UpdateMessage(string message) {
		}
		/// <summary>
		/// プログレスバーの値を更新します。
		/// </summary>
		protected override void UpdateProgress(int value) {
		}
		
		/// <summary>
		/// ドキュメントファイルをアウトプットします。
		/// </summary>
		/// <returns>ドキュメントファイルのヘッダ</returns>
		protected override IcDocumentHeader SaveDocumentFile() {
			// The writer must be open before the root can be started; the 2 is the indentation
			// argument for the indented formatting.
			this.XmlWriter.Open(Formatting.Indented, 2);
			this.XmlWriter.WriteStartRoot("Document");
			// The header is written straight after the root start, so readers find it at
			// /Document/Header.
			IcDocumentHeader header = this.HeaderOperator.WriteHeader(EcDocumentId.Project);
			
			this.WriteData();
			
			this.XmlWriter.WriteEndRoot();
			// Closing comes after the root is ended, so the file is complete before the header is
			// returned.
			this.XmlWriter.Close();
			return header;
		}
		
		private void InitializeInstance() {
		}
		
		private void TerminateInstance() {
		}
		
		private void WriteData() {
			this.XmlWriter.WriteStartElement("Data");
			
			// Items are written before the properties, both inside the same Data element.
			this.WriteItems(this.Document.Items);
			this.WriteProperty(this.Document.Property);
			
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteItems(IcItemCollection items) {
			string elementName = null;
			
			elementName = "Items";
			this.XmlWriter.WriteStartElement(elementName);
			
			// After each item, the progress position i+1 is passed to GetProgress with the range 0
			// to itemCount; for 4 items the positions are 1, 2, 3 and 4.
			int itemCount = items.Count;
			for(int i=0; i<itemCount; i++) {
				IcItem item = items[i];
				this.WriteItem(item);
				this.UpdateProgress(this.GetProgress(0, itemCount, i+1));
			}
			
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteItem(IcItem item) {
			string path        = "";
			List<KeyValuePair<string, string>> keyValuePairs = new List<KeyValuePair<string, string>>();
			
			// Each item becomes one Item element written from the key/value pairs index, id (the
			// enum name) and path.
			path = item.IndexPath;
			keyValuePairs.Add(new KeyValuePair<string, string>("index"      , path));
			path = "" + item.DocumentId;
			keyValuePairs.Add(new KeyValuePair<string, string>("id"         , path));
			path = "";
			// Only a valid document path is made relative; otherwise an empty path is written.
			if(CgFileUtil.IsValidPath(item.DocumentPath)) {
				path = this.ToRelativePath(item.DocumentPath);
			}
			keyValuePairs.Add(new KeyValuePair<string, string>("path"       , path));
			
			this.XmlWriter.WriteElement("Item", keyValuePairs);
		}
		
		private void WriteProperty(IcProperty property) {
			IcProperty propertyObj = property;
			
			string elementName         = null;
			string element             = null;
			
			// All property element and attribute names come from CcConstUtil constants.
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_PROPERTY;
			this.XmlWriter.WriteStartElement(elementName);
			
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_NAME;
			element          = propertyObj.Name;
			this.XmlWriter.WriteElement(elementName, element);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_DESCRIPTION;
			element          = propertyObj.Description;
			this.XmlWriter.WriteElement(elementName, element);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_START_DATE;
			// Start, end and holiday dates all use EgDateTimeFormat.YYYY_MM_DD.
			element          = CgDateTimeUtil.ToString(propertyObj.StartDate, EgDateTimeFormat.YYYY_MM_DD);
			this.XmlWriter.WriteElement(elementName, element);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_END_DATE;
			element          = CgDateTimeUtil.ToString(propertyObj.EndDate, EgDateTimeFormat.YYYY_MM_DD);
			this.XmlWriter.WriteElement(elementName, element);
			
			// Members and holidays are written between the end date and the memo.
			this.WriteMembers(propertyObj.Members);
			this.WriteHolidays(propertyObj.Holidays);
			
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMO;
			element          = propertyObj.Memo;
			this.XmlWriter.WriteElement(elementName, element);
			
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteMembers(IcMemberCollection members) {
			string elementName = null;
			
			elementName = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMBERS;
			this.XmlWriter.WriteStartElement(elementName);
			
			// Members are written in list order, each as an element whose name and role are
			// attributes.
			for(int i=0; i<members.Count; i++) {
				this.WriteMember(members[i]);
			}
			
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteMember(IcMember member) {
			string elementName = null;
			string element     = null;
			
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_MEMBER;
			this.XmlWriter.WriteStartElement(elementName);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_NAME;
			element          = member.Name;
			this.XmlWriter.WriteAttribute(elementName, element);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_MEMBER_ROLE;
			element          = member.Role;
			this.XmlWriter.WriteAttribute(elementName, element);
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteHolidays(IcHolidayCollection holidays) {
			string elementName = null;
			
			elementName = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_HOLIDAYS;
			this.XmlWriter.WriteStartElement(elementName);
			
			// Holidays are written in the order GetKeys returns them, one element per date key.
			System.DateTime[] keys = holidays.GetKeys();
			for(int i=0; i<keys.Length; i++) {
				this.WriteHoliday(keys[i]);
			}
			
			this.XmlWriter.WriteEndElement();
		}
		
		private void WriteHoliday(System.DateTime holiday) {
			string elementName = null;
			string element     = null;
			
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ELEMENT_HOLIDAY;
			this.XmlWriter.WriteStartElement(elementName);
			elementName      = CcConstUtil.PROJECT_DOCUMENT_ATTRIBUTE_HOLIDAY_DATE;
			element          = CgDateTimeUtil.ToString(holiday, EgDateTimeFormat.YYYY_MM_DD);
			this.XmlWriter.WriteAttribute(elementName, element);
			this.XmlWriter.WriteEndElement();
		}

		private string ToRelativePath(string path) {
			// Paths are made relative to the directory that holds this.Path, the file being saved,
			// so the stored text depends on where the project is saved.
			string directoryPath = CgFileUtil.GetDirectory(this.Path);
			return CgFileUtil.ToRelativePath(directoryPath, path);
		}
	}
}
