/*
 * Supplies the gantt-chart specifics to the AcDocumentCreator base: a display name, dialog text,
 * file extension, an in-memory CnGanttChartDocument and the initial XML file content.
 * CreateDocumentFile opens the base XmlWriter, writes a Document root, lets HeaderOperator write a
 * header tagged EcDocumentId.GanttChart, then WriteData adds a Data element holding an Appearance
 * block. The file content depends on base.Document already being a gantt chart document, because
 * the private Document property casts it and WriteAppearance reads its appearance settings
 * directly.
 */
using System;
using System.Xml;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents;
using ZENRIVAN.Solution.Common.Framework.Definitions;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Documents
{
	/////////////////////////////////////
	/// <summary>
	/// CnGanttChartDocumentCreator : ガントチャート用のドキュメント作成クラス
	/// </summary>
	/////////////////////////////////////
	public class CnGanttChartDocumentCreator : AcDocumentCreator
	{
		#region インスタンスメンバ変数の宣言


		#endregion

		#region コンストラクタ／デストラクタ

		//=====================================
		/// <summary>
		/// コンストラクタ
		/// </summary>
		//=====================================
		public CnGanttChartDocumentCreator ( )
		{
			// InitializeInstance has an empty body; the class keeps no state of its own.
			InitializeInstance ( );
		}

		//=====================================
		/// <summary>
		/// デストラクタ
		/// </summary>
		//=====================================
		~CnGanttChartDocumentCreator ( )
		{
			// The finalizer passes false, so only the base DisposeCore work runs.
			Dispose ( false );
		}

		//=====================================
		/// <summary>
		/// dispose呼び出し時にdisopseされるべきインスタンスのDisposeを行う
		/// </summary>
		/// <param name="disposing">イベント起因判定</param>
		//=====================================
		protected override void DisposeCore ( bool disposing )
		{
			//--------------------------------
			// managed、unmanagedどちらのリソースもdispose
			//--------------------------------
			if ( disposing ) {
				// TerminateInstance is empty, so an explicit dispose adds nothing beyond the base
				// call.
				TerminateInstance ( );
			}
			//--------------------------------
			// 親クラスのdisposeCoreを呼ぶ
			//--------------------------------
			base.DisposeCore ( disposing );
		}

		#endregion

		#region プロパティの公開

		//=====================================
		/// <summary>
		/// ドキュメント作成者名を返す
		/// </summary>
		//=====================================
		protected override string Name
		{
			get
			{
				return "ガントチャート";
			}
		}

		//=====================================
		/// <summary>
		/// ファイルダイレクトテキストを返す
		/// </summary>
		//=====================================
		protected override string FileDialogText
		{
			get
			{
				return "新規ガントチャートの追加";
			}
		}

		//=====================================
		/// <summary>
		/// ドキュメントを返す
		/// </summary>
		//=====================================
		private InGanttChartDocument Document
		{
			get
			{
				// The 'as' cast gives null if the base document is some other document type, and
				// WriteData would then fail when it reads Appearance.
				IgDocument document = base.Document;
				InGanttChartDocument ganttChartDocument = document as InGanttChartDocument;
				return ganttChartDocument;
			}
		}

		#endregion

		#region イベントの公開

		#endregion

		#region メソッドの公開

		#endregion

		#region プロパティのプライベート定義

		#endregion

		#region メソッドのプライベート定義

		//=====================================
		/// <summary>
		/// インスタンスの初期化
		/// </summary>
		//=====================================
		private void InitializeInstance ( )
		{
			//--------------------------------
			// インスタンス変数の初期化
			//--------------------------------
			//--------------------------------
			// コントロールの初期化
			//--------------------------------
			//--------------------------------
			// データベースなど不確定要素による初期化
			//--------------------------------
			//--------------------------------
			// ビューの初期化
			//--------------------------------
		}

		//=====================================
		/// <summary>
		/// インスタンスの終了
		/// </summary>
		//=====================================
		private void TerminateInstance ( )
		{
		}

		//=====================================
		/// <summary>
		/// 拡張子を登録する
		/// </summary>
		//=====================================
		protected override void RegistExtensions ( )
		{
			// Elements 0 and 1 of the shared filter constant are passed in that order as the two
			// AddExtension arguments, so the constant needs at least two entries.
			AddExtension ( CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER [ 0 ], CcConstUtil.GANTT_CHART_DOCUMENT_FILE_DIALOG_FILTER [ 1 ] );
		}

		//=====================================
		/// <summary>
		/// ドキュメントのメモリ作成
		/// </summary>
		//=====================================
		protected override IcDocument CreateDocumentMemory ( )
		{
			// Each call builds a new CnGanttChartDocument instance.
			IcDocument document = new CnGanttChartDocument ( );
			return document;
		}

		//=====================================
		/// <summary>
		/// ドキュメントのファイル作成
		/// </summary>
		//=====================================
		protected override IcDocumentHeader CreateDocumentFile ( )
		{
			// Every write below goes to this writer until Close, so Open must come first.
			XmlWriter.Open ( Formatting.Indented, 2 );
			// The root wraps both the header written by HeaderOperator and the Data element.
			XmlWriter.WriteStartRoot ( "Document" );

			// ヘッダ情報書き込む
			IcDocumentHeader header = HeaderOperator.WriteHeader ( EcDocumentId.GanttChart );
			// データ書き込む
			WriteData ( );

			// The root is closed only after WriteData returns, so Data stays inside Document.
			XmlWriter.WriteEndRoot ( );
			// The writer is closed before the header is returned, so the file is complete when the
			// caller gets the header.
			XmlWriter.Close ( );

			// The header object from HeaderOperator is returned, not the document.
			return header;
		}

		//=====================================
		/// <summary>
		/// データ書込む
		/// </summary>
		//=====================================
		private void WriteData ( )
		{
			//--------------------------------
			// 要素の開始
			//--------------------------------
			string element = "Data";
			// Data wraps the Appearance block, and WriteEndElement below closes it, so the start
			// and end calls must stay paired.
			XmlWriter.WriteStartElement ( element );

			//--------------------------------
			// 見た目データの書き込む
			//--------------------------------
			WriteAppearance ( Document.Appearance );

			//--------------------------------
			// 要素の終了
			//--------------------------------
			XmlWriter.WriteEndElement ( );
		}

		//=====================================
		/// <summary>
		/// 見た目データを書込む
		/// </summary>
		//=====================================
		private void WriteAppearance ( InAppearance appearance )
		{
			// name and value are reused for each element in turn.
			string name = null;
			string value = null;

			//--------------------------------
			// 鑑賞者が必要とする前設定を行う
			//--------------------------------
			InAppearance appear = appearance;

			//--------------------------------
			// 要素の開始
			//--------------------------------
			name = "Appearance";
			// Every element written below sits inside Appearance, and the order of calls is the
			// order in the file.
			XmlWriter.WriteStartElement ( name );

			//--------------------------------
			// 画面モードの書き込む
			//--------------------------------
			name = "DisplayMode";
			// DisplayMode and DisplayPeriod are written with Convert.ToString, while the dates
			// below go through CgDateTimeUtil with a fixed format.
			value = Convert.ToString ( appear.DisplayMode );
			XmlWriter.WriteElement ( name, value );

			//--------------------------------
			// 表示期間の書き込む
			//--------------------------------
			name = "DisplayPeriod";
			value = Convert.ToString ( appear.DisplayPeriod );
			XmlWriter.WriteElement ( name, value );

			//--------------------------------
			// 表示開始日の書き込む
			//--------------------------------
			name = "StartDate";
			// StartDate, EndDate, DisplayStartDate and ZigzagDate all use
			// EgDateTimeFormat.YYYYMMDD, so a reader must parse each of them with that same
			// format.
			value = CgDateTimeUtil.ToString ( appear.StartDate, EgDateTimeFormat.YYYYMMDD );
			XmlWriter.WriteElement ( name, value );
			
			//--------------------------------
			// 表示終了日の書き込む
			//--------------------------------
			name = "EndDate";
			value = CgDateTimeUtil.ToString ( appear.EndDate, EgDateTimeFormat.YYYYMMDD );
			XmlWriter.WriteElement ( name, value );
			
			//--------------------------------
			// 指定日付表示開始日の書き込む
			//--------------------------------
			name = "DisplayStartDate";
			value = CgDateTimeUtil.ToString ( appear.DisplayStartDate, EgDateTimeFormat.YYYYMMDD );
			XmlWriter.WriteElement ( name, value );

			//--------------------------------
			// バーモードの書き込む
			//--------------------------------
			name = "BarMode";
			value = Convert.ToString ( appear.BarMode );
			XmlWriter.WriteElement ( name, value );

			//--------------------------------
			// ジグザグの書き込む
			//--------------------------------
			name = "Zigzag";
			// IsZigzag is written under the element name Zigzag, which is the name a reader must
			// look for.
			value = Convert.ToString ( appear.IsZigzag );
			XmlWriter.WriteElement ( name, value );

			//--------------------------------
			// ジグザグ日の書き込む
			//--------------------------------
			name = "ZigzagDate";
			// ZigzagDate is written whether or not IsZigzag is set.
			value = CgDateTimeUtil.ToString ( appear.ZigzagDate, EgDateTimeFormat.YYYYMMDD );
			XmlWriter.WriteElement ( name, value );


			//--------------------------------
			// 要素の終了
			//--------------------------------
			XmlWriter.WriteEndElement ( );
		}

		#endregion
	}
}
