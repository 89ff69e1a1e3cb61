/*
 * Lets the user view and edit a project's name, description, start date and end date, and writes
 * the edits back to the project property object held by the base class. The public constructor
 * copies the four values from Property into private working fields, and the Load handler then
 * copies those fields into the controls. Apply runs the other way: it reads the controls back into
 * the same fields and then assigns each field to Property. The working fields are the only state
 * shared by both directions, so Apply depends on Load having filled the controls first.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	/// <summary>
	/// プロジェクト プロパティ環境設定ユーザ コントロール 実装クラス
	/// </summary>

	public class CcBasicProjectProperty : CcProjectPropertyUserControl
	{
		//==========================================================================
		//  定数の定義
		//==========================================================================
		#region 定数の定義

		//--------------------------------------------------------------------------
		// 更新モード
		//--------------------------------------------------------------------------
		private enum EcUpdateMode
		{
			/// <summary>
			/// Only member of the mode set; UpdateUserControl has a branch for this value alone.
			/// </summary>
			Initialize = 0,									// 初期化
		}
		#endregion

		//==========================================================================
		//  フィールドの定義
		//==========================================================================
		#region フィールドの定義

		//--------------------------------------------------------------------------
		// ワーク
		//--------------------------------------------------------------------------
		private string _name;							// プロジェクト名
		/// <summary>
		/// Working copy of the description, filled from Property at construction and from the text
		/// box on Apply.
		/// </summary>
		private string _description;					// 説明
		/// <summary>
		/// Start date as a full DateTime; the picker displays only its date part.
		/// </summary>
		private DateTime _startDate;					// 開始日
		/// <summary>
		/// End date, copied and written back the same way as the start date.
		/// </summary>
		private DateTime _endDate;						// 終了日
		#endregion

		//==========================================================================
		//  コンポーネント デザイナ 変数
		//==========================================================================
		#region コンポーネント デザイナ 変数

		/// <summary>
		/// コンポーネント デザイナ 変数
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		//==========================================================================
		//  コントロールの定義
		//==========================================================================
		#region コントロールの定義

		//--------------------------------------------------------------------------
		// ユーザインターフェイス コントロール
		//--------------------------------------------------------------------------
		private TextBox _txtName;
		/// <summary>
		/// Caption label above the name text box.
		/// </summary>
		private Label _lblName;
		/// <summary>
		/// Picker for the start date, shown with the custom yyyy/MM/dd format.
		/// </summary>
		private DateTimePicker _dtpStartDate;
		private Label _lblStartDate;
		/// <summary>
		/// Static separator text between the start and end pickers.
		/// </summary>
		private Label _lblFromTo;
		/// <summary>
		/// Picker for the end date, laid out to the right of the separator label.
		/// </summary>
		private DateTimePicker _dtpEndDate;
		private Label _lblDescription;
		/// <summary>
		/// Multiline box that accepts Return and does not wrap, so long lines scroll horizontally.
		/// </summary>
		private TextBox _txtDescription;
		#endregion

		//==========================================================================
		//  メソッドの定義
		//==========================================================================
		#region デザイナが生成したコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on explicit disposal; the finalizer path passes false
			// and skips it.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			// Base disposal runs in both cases, after this class's own container is handled.
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this._txtName = new System.Windows.Forms.TextBox();
            this._lblName = new System.Windows.Forms.Label();
            this._dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this._lblStartDate = new System.Windows.Forms.Label();
            this._lblFromTo = new System.Windows.Forms.Label();
            this._dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this._lblDescription = new System.Windows.Forms.Label();
            this._txtDescription = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _txtName
            // 
            this._txtName.Location = new System.Drawing.Point(4, 19);
            this._txtName.Name = "_txtName";
            this._txtName.Size = new System.Drawing.Size(353, 19);
            this._txtName.TabIndex = 1;
            // 
            // _lblName
            // 
            this._lblName.AutoSize = true;
            this._lblName.Location = new System.Drawing.Point(2, 2);
            this._lblName.Name = "_lblName";
            this._lblName.Size = new System.Drawing.Size(68, 12);
            this._lblName.TabIndex = 0;
            this._lblName.Text = "プロジェクト名";
            // 
            // _dtpStartDate
            // 
            this._dtpStartDate.CustomFormat = "yyyy/MM/dd";
            this._dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpStartDate.Location = new System.Drawing.Point(4, 66);
            this._dtpStartDate.Name = "_dtpStartDate";
            this._dtpStartDate.Size = new System.Drawing.Size(87, 19);
            this._dtpStartDate.TabIndex = 3;
            // 
            // _lblStartDate
            // 
            this._lblStartDate.AutoSize = true;
            this._lblStartDate.Location = new System.Drawing.Point(2, 50);
            this._lblStartDate.Name = "_lblStartDate";
            this._lblStartDate.Size = new System.Drawing.Size(29, 12);
            this._lblStartDate.TabIndex = 2;
            this._lblStartDate.Text = "期間";
            // 
            // _lblFromTo
            // 
            this._lblFromTo.AutoSize = true;
            this._lblFromTo.Location = new System.Drawing.Point(98, 70);
            this._lblFromTo.Name = "_lblFromTo";
            this._lblFromTo.Size = new System.Drawing.Size(17, 12);
            this._lblFromTo.TabIndex = 4;
            this._lblFromTo.Text = "～";
            // 
            // _dtpEndDate
            // 
            this._dtpEndDate.CustomFormat = "yyyy/MM/dd";
            this._dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._dtpEndDate.Location = new System.Drawing.Point(120, 66);
            this._dtpEndDate.Name = "_dtpEndDate";
            this._dtpEndDate.Size = new System.Drawing.Size(87, 19);
            this._dtpEndDate.TabIndex = 5;
            // 
            // _lblDescription
            // 
            this._lblDescription.AutoSize = true;
            this._lblDescription.Location = new System.Drawing.Point(2, 97);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Size = new System.Drawing.Size(29, 12);
            this._lblDescription.TabIndex = 6;
            this._lblDescription.Text = "説明";
            // 
            // _txtDescription
            // 
            this._txtDescription.AcceptsReturn = true;
            this._txtDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._txtDescription.Location = new System.Drawing.Point(4, 113);
            this._txtDescription.Multiline = true;
            this._txtDescription.Name = "_txtDescription";
            this._txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._txtDescription.Size = new System.Drawing.Size(353, 231);
            this._txtDescription.TabIndex = 7;
            this._txtDescription.WordWrap = false;
            // 
            // CcBasicProjectProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._dtpStartDate);
            this.Controls.Add(this._txtDescription);
            this.Controls.Add(this._lblDescription);
            this.Controls.Add(this._dtpEndDate);
            this.Controls.Add(this._lblFromTo);
            this.Controls.Add(this._lblStartDate);
            this.Controls.Add(this._lblName);
            this.Controls.Add(this._txtName);
            this.Name = "CcBasicProjectProperty";
            this.Size = new System.Drawing.Size(360, 360);
            this.Load += new System.EventHandler(this.CcBasicProjectProperty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		//==========================================================================
		//  メソッドの定義
		//==========================================================================
		#region コンストラクタ, デストラクタ

		//--------------------------------------------------------------------------
		/// <summary>
		/// 不正なコンストラクタ呼び出しを禁止
		/// </summary>
		//--------------------------------------------------------------------------
		protected CcBasicProjectProperty()
		{
			// This path skips InitializeInstance, so the working fields keep their default values
			// (null strings and DateTime.MinValue).
			InitializeComponent();
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// プロジェクト プロパティ環境設定ユーザ コントロール の実装クラスの デフォルト コンストラクタ
		/// </summary>
		/// <param name="property">プロジェクト プロパティ コレクション クラスへのインターフェイス</param>
		//--------------------------------------------------------------------------
		public CcBasicProjectProperty( IcProperty property ) : base( property )
		{
			// The fields are read from Property before any control exists; they are moved into the
			// controls later, by the Load handler.
			InitializeInstance();

			// Builds the controls and hooks the Load event that copies the fields into them.
			InitializeComponent();
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// デストラクタ
		/// </summary>
		//--------------------------------------------------------------------------
		~CcBasicProjectProperty()
		{
			// Passes false so that only unmanaged cleanup runs from the finalizer.
			Dispose( false );
		}
		#endregion

		//--------------------------------------------------------------------------
		// 終了処理
		//--------------------------------------------------------------------------
		protected override void DisposeCore( bool disposing )
		{
			if ( disposing )
			{
				// Instance cleanup runs only on explicit disposal, not from the finalizer.
				TerminateInstance();
			}

			// The base class's own cleanup follows in both cases.
			base.DisposeCore( disposing );
		}

		//--------------------------------------------------------------------------
		// 基本情報 ユーザ コントロールのロード時
		//--------------------------------------------------------------------------
		private void CcBasicProjectProperty_Load( object sender, EventArgs eventArgs )
		{
			// The controls are filled at load time rather than in the constructor, once
			// InitializeComponent has created them.
			InitializeUserControl();
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 設定値を設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		public override void Apply()
		{
			// ユーザ コントロールの設定からデータを取得する。
			GetUserControlData();

			// データを設定する。
			ApplyData();
		}
		#region インスタンスの処理

		//--------------------------------------------------------------------------
		/// <summary>
		/// インスタンスを初期化する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void InitializeInstance()
		{
			// プロジェクトプロパティから取得する。
			_name = Property.Name;						// 名前
			// Copied into the field here, but shown in the description box only when Load runs.
			_description = Property.Description;		// 説明
			// Stored with its time part intact; the picker format hides the time but keeps it.
			_startDate = Property.StartDate;			// 開始日
			// Stored the same way as the start date; nothing here compares the two dates.
			_endDate = Property.EndDate;				// 終了日
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// インスタンスの終了処理を行う。
		/// </summary>
		//--------------------------------------------------------------------------
		private void TerminateInstance()
		{
		}
		#endregion

		//--------------------------------------------------------------------------
		// 設定
		//--------------------------------------------------------------------------
		#region 設定

		//--------------------------------------------------------------------------
		/// <summary>
		/// 名前を設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void ApplyName()
		{
			// Writes the value last read from the name box on Apply; for example, editing "A" to
			// "B" and applying sets Property.Name to "B".
			Property.Name = _name;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 開始日を設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void ApplyStartDate()
		{
			// Assigns the full DateTime read back from the start picker, time part included.
			Property.StartDate = _startDate;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 終了日を設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void ApplyEndDate()
		{
			// Assigns the end picker's value as read; no check against the start date is made
			// here.
			Property.EndDate = _endDate;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 説明を設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void ApplyDescription()
		{
			// Any line breaks typed in the multiline box are carried into Property.Description as
			// entered.
			Property.Description = _description;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// データを設定する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void ApplyData()
		{
			// プロジェクトプロパティに設定する。
			ApplyName();								// 名前
			// Each call assigns one working field to one Property member, independent of the
			// others.
			ApplyStartDate();							// 開始日
			// The end date is written after the start date and is not checked against it.
			ApplyEndDate();								// 終了日
			// The description is written last, completing the four values read in
			// GetUserControlData.
			ApplyDescription();							// 説明
		}
		#endregion

		//--------------------------------------------------------------------------
		// ユーザ コントロール
		//--------------------------------------------------------------------------
		#region ユーザ コントロール

		//--------------------------------------------------------------------------
		/// <summary>
		/// ユーザ コントロールを初期化する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void InitializeUserControl()
		{
			// Fills all four controls from the working fields in a single pass.
			UpdateUserControl( EcUpdateMode.Initialize );
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// ユーザ コントロールを更新する。
		/// </summary>
		/// <param name="updateMode">更新モード</param>
		//--------------------------------------------------------------------------
		private void UpdateUserControl( EcUpdateMode updateMode )
		{
			// There is no default branch, so a mode with no matching case leaves the controls
			// unchanged.
			switch ( updateMode )
			{
				//--------------------------------------------------
				// プロパティの初期化
				//--------------------------------------------------
				case EcUpdateMode.Initialize:
					// プロジェクトプロパティ情報にセットする。
					SetNameTextBoxText();					// プロジェクト名
					// Assigning the picker Value moves both the date and the time of _startDate
					// into the control.
					SetStartDateTimePickerValue();			// 開始日
					// The end picker is set the same way, from _endDate.
					SetEndDateTimePickerValue();			// 終了日
					// Assigning a null description leaves the text box empty.
					SetDescriptionTextBoxText();			// 説明
					// Ends the Initialize branch; no other mode has a branch here.
					break;
			}
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// ユーザ コントロールからデータを取得する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void GetUserControlData()
		{
			// プロジェクトプロパティ情報を取得する。
			GetNameTextBoxText();						// プロジェクト名
			// Reads the full DateTime from the start picker, including any time part set at load.
			GetStartDateTimePickerValue();				// 開始日
			// If Load never ran, the end picker still holds the value it was given when it was
			// created, not the project's end date.
			GetEndDateTimePickerValue();				// 終了日
			// Reads the description box as it stands, after the other three values have been
			// collected and before ApplyData writes all four to Property.
			GetDescriptionTextBoxText();				// 説明
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// プロジェクト名フィールドのテキストに値をセットする。
		/// </summary>
		//--------------------------------------------------------------------------
		private void SetNameTextBoxText()
		{
			// プロパティの設定を、プロジェクト名フィールドにセットする。
			_txtName.Text = _name;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// プロジェクト名フィールドからテキストを取得する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void GetNameTextBoxText()
		{
			// プロジェクト名フィールドの値を、プロパティに設定する。
			_name = _txtName.Text;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 開始日日付時刻ピッカーにデータをセットする。
		/// </summary>
		//--------------------------------------------------------------------------
		private void SetStartDateTimePickerValue()
		{
			// プロパティの設定を、開始日日付時刻ピッカーにセットする。
			_dtpStartDate.Value = _startDate;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 開始日日付時刻ピッカーから値を取得する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void GetStartDateTimePickerValue()
		{
			// 開始日日付時刻ピッカーの値を、プロパティに設定する。
			_startDate = _dtpStartDate.Value;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 終了日日付時刻ピッカーにデータをセットする。
		/// </summary>
		//--------------------------------------------------------------------------
		private void SetEndDateTimePickerValue()
		{
			// プロパティの設定を、終了日日付時刻ピッカーにセットする。
			_dtpEndDate.Value = _endDate;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 終了日日付時刻ピッカーから値を取得する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void GetEndDateTimePickerValue()
		{
			// 終了日日付時刻ピッカーの値を、プロパティに設定する。
			_endDate = _dtpEndDate.Value;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 説明フィールドのテキストに値をセットする。
		/// </summary>
		//--------------------------------------------------------------------------
		private void SetDescriptionTextBoxText()
		{
			// プロパティの設定を、説明フィールドにセットする。
			_txtDescription.Text = _description;
		}

		//--------------------------------------------------------------------------
		/// <summary>
		/// 説明フィールドからテキストを取得する。
		/// </summary>
		//--------------------------------------------------------------------------
		private void GetDescriptionTextBoxText()
		{
			// 説明フィールドの値を、プロパティに設定する。
			_description = _txtDescription.Text;
		}
		#endregion
	}
}
