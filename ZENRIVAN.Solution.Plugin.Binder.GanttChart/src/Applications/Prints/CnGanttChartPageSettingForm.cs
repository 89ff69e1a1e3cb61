/*
 * Shows the gantt chart page settings dialog: the print date range, days and tasks per page, and
 * whether the progress bar and progress rate are drawn. The print-request constructor copies the
 * print arguments into private fields, pulling each date back to the document range when it is out
 * of bounds. OnLoad pushes these fields into the controls. On closing with OK, the dialog reads
 * the controls back into the fields, checks the two dates and either writes all values into the
 * print arguments or cancels the close. The progress bar checkbox decides whether the progress
 * rate checkbox can be used.
 */
using System;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.SubClasses.Systems;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.Solution.Plugin.Binder.GanttChart.Applications.Prints
{
	public partial class CnGanttChartPageSettingForm : CgPageSettingForm
	{
		// ==========================================================
		// Types
		// ==========================================================

		#region EnUpdateMode

		/// <summary>
		/// フォームの更新モードを列挙すします。
		/// </summary>
		private enum EnUpdateMode
		{
			/// <summary>
			/// 初期化します。
			/// </summary>
			Initialize,

			/// <summary>
			/// 開始日を訂正するように促します。
			/// </summary>
			InvalidStartDate,

			/// <summary>
			/// 終了日を訂正するように促します。
			/// </summary>
			InvalidEndDate,

			/// <summary>
			/// 進捗バーのOn/Offを変更します。
			/// </summary>
			ProgressBarChanged
		}

		#endregion

		// ==========================================================
		// Constructors
		// ==========================================================

		#region コンストラクタ

		/// <summary>
		/// 新しいインスタンスを作成します。
		/// </summary>
		protected CnGanttChartPageSettingForm()
		{
			// Only the controls are built here; the setting fields stay at their defaults and
			// PrintArgs is not read.
			InitializeComponent();
		}

		/// <summary>
		/// 指定された印刷要求を使用し、新しいインスタンスを作成します。
		/// </summary>
		/// <param name="printRequest">印刷要求インタフェースです。</param>
		public CnGanttChartPageSettingForm( IgPrintRequest printRequest )
			: base( printRequest )
		{
			// The base constructor has already run with the print request, so PrintArgs is
			// available here. This call touches only fields, not controls, so it can run before
			// InitializeComponent.
			InitializeInstance();
			InitializeComponent();
		}

		#endregion

		// ==========================================================
		// Destructor
		// ==========================================================

		#region デストラクタ

		~CnGanttChartPageSettingForm()
		{
			Dispose( false );
		}

		#endregion

		// ==========================================================
		// Methods (protected instance)
		// ==========================================================

		#region DisposeCore メソッド

		protected override void DisposeCore( bool disposing )
		{
			if ( disposing )
			{
				TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		#endregion

		// ==========================================================
		// Properties (private instance)
		// ==========================================================

		#region PrintArgs プロパティ

		/// <summary>
		/// 印刷/プレビュー引数プロパティです。
		/// </summary>
		private InGanttChartPrintArgs PrintArgs
		{
			get
			{
				// The cast throws InvalidCastException if the base print arguments are not gantt
				// chart print arguments. Every date check and every apply step goes through this
				// property.
				return ( InGanttChartPrintArgs )base.PrintArgs;
			}
		}

		#endregion

		// ==========================================================
		// Methods (event)
		// ==========================================================

		#region OnLoad イベントメソッド

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );

			// In design mode the form has no real print request, so the controls are left
			// unfilled.
			if ( DesignMode )
			{
				return;
			}

			InitializeForm();
		}

		#endregion

		#region OnFormClosing イベントメソッド

		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			// Only an OK result copies the input into PrintArgs. Any other result closes the form
			// without changing PrintArgs.
			if ( DialogResult == DialogResult.OK )
			{
				// Control values must be read into the fields before ValidateData, because
				// validation checks the fields and not the controls.
				GetFormData();

				if ( ValidateData() )
				{
					ApplyData();
				}
				else
				{
					// Keeps the dialog open. ShowError has already shown the message and moved
					// focus to the wrong date.
					e.Cancel = true;
				}
			}

			base.OnFormClosing( e );
		}

		#endregion

		#region OnFormClosed イベントメソッド

		protected override void OnFormClosed( FormClosedEventArgs e )
		{
			TerminateForm();

			base.OnFormClosed( e );
		}

		#endregion

		#region _cbProgressBar_CheckedChanged イベントハンドラ

		/// <summary>
		/// 進捗バーチェックボックスのオン・オフ変更処理を実行します。
		/// </summary>
		/// <param name="sender">イベントの発生源です。</param>
		/// <param name="e">イベント引数です。</param>
		private void _cbProgressBar_CheckedChanged( object sender, EventArgs e )
		{
			// 進捗バーの設定
			_isDrawProgressBar = _cbProgressBar.Checked;

			// Only the enabled state of the progress rate checkbox follows the bar setting. Its
			// checked state is kept, so it is restored when the bar is turned back on.
			UpdateForm( EnUpdateMode.ProgressBarChanged );
		}

		#endregion

		// ==========================================================
		// Methods (private instance)
		// ==========================================================

		#region InitializeInstance メソッド

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			// データソースに記録している ガントチャートの開始日・終了日を取得
			DateTime documentStartDate = PrintArgs.GanttChart.Document.Appearance.StartDate;
			DateTime documentEndDate = PrintArgs.GanttChart.Document.Appearance.EndDate;

			// 開始日・終了日に設定されている情報を取得
			DateTime printArgsStartDate = PrintArgs.StartDate;
			DateTime printArgsEndDate = PrintArgs.EndDate;

			//-----------------
			// 開始日の設定
			//-----------------
			_startDate = documentStartDate;
			// The requested start date is kept only if it lies inside the document range and is
			// not after the requested end date. Otherwise the document start is used. For example,
			// with a document running from day 1 to day 90, a requested start of day 100 becomes
			// day 1.
			if ( printArgsStartDate >= documentStartDate
				&& printArgsStartDate <= documentEndDate
				&& printArgsStartDate <= printArgsEndDate )
			{
				_startDate = printArgsStartDate;
			}

			//-----------------
			// 終了日の設定
			//-----------------
			_endDate = documentEndDate;
			// The same rule is used for the end date, with the document end as the fallback. The
			// dates end up inside the document range before SetStartDateValue and SetEndDateValue
			// assign them to the pickers, whose MinDate and MaxDate are the document range.
			if ( printArgsEndDate >= documentStartDate
				&& printArgsEndDate <= documentEndDate
				&& printArgsEndDate >= printArgsStartDate )
			{
				_endDate = printArgsEndDate;
			}

			// The page counts and drawing flags are copied unchecked. Their limits come only from
			// the numeric controls set up in UpdateForm.
			_dayPerPage = PrintArgs.DayPerPage;
			_taskPerPage = PrintArgs.TaskPerPage;
			_isDrawProgressBar = PrintArgs.IsDrawProgressBar;
			_isDrawProgressRate = PrintArgs.IsDrawProgressRate;
		}

		#endregion

		#region TerminateInstance メソッド

		/// <summary>
		/// インスタンスの終了処理を行います。
		/// </summary>
		private void TerminateInstance()
		{
		}

		#endregion


		#region ValidateStartDate メソッド

		/// <summary>
		/// 開始領域の入力データを検証します。
		/// </summary>
		/// <returns>検証の結果、異常がない場合はtrue、ある場合はfalseを返します。</returns>
		private bool ValidateStartDate()
		{
			//-----------------
			// ローカル変数の宣言＆初期化
			//-----------------

			// ドキュメントの開始日・終了日を取得
			DateTime documentStartDate = PrintArgs.GanttChart.Document.Appearance.StartDate;
			DateTime documentEndDate = PrintArgs.GanttChart.Document.Appearance.EndDate;

			// An empty message means the date is valid. ShowError then shows nothing and returns
			// false, so this method returns true.
			string errorMessage = "";

			// 検証
			if ( _startDate < documentStartDate || _startDate > documentEndDate || _startDate > _endDate )
			{
				string rangeText = string.Format(
					"{0} ～ {1}",
					CgDateTimeUtil.ToString( documentStartDate, EgDateTimeFormat.YYYY_MM_DD ),
					CgDateTimeUtil.ToString( documentEndDate, EgDateTimeFormat.YYYY_MM_DD )
				);
				errorMessage = string.Format(
					"開始日は、以下の日付範囲内で、かつ終了日を超えない日付を設定して下さい。\r\n\r\n{0}",
					rangeText
				);
			}

			// 入力に基づくエラーメッセージの表示
			return ( ShowError( errorMessage, EnUpdateMode.InvalidStartDate ) == false );
		}

		#endregion

		#region ValidateEndDate メソッド

		/// <summary>
		/// 終了領域の入力検証データを検証します。
		/// </summary>
		/// <returns>検証の結果、異常がない場合はtrue、ある場合はfalseを返します。</returns>
		private bool ValidateEndDate()
		{
			//-----------------
			// ローカル変数の宣言＆初期化
			//-----------------
			DateTime documentStartDate = PrintArgs.GanttChart.Document.Appearance.StartDate;
			DateTime documentEndDate = PrintArgs.GanttChart.Document.Appearance.EndDate;

			string errorMessage = "";

			// 検証
			if ( _endDate < documentStartDate || _endDate > documentEndDate || _endDate < _startDate )
			{
				string rangeText = string.Format(
					"{0} ～ {1}",
					CgDateTimeUtil.ToString( documentStartDate, EgDateTimeFormat.YYYY_MM_DD ),
					CgDateTimeUtil.ToString( documentEndDate, EgDateTimeFormat.YYYY_MM_DD )
				);
				errorMessage = string.Format(
					"終了日は、以下の日付範囲内で、かつ開始日以上の日付を設定して下さい。\r\n\r\n{0}",
					rangeText
				);
			}

			// 入力に基づくエラーメッセージの表示
			return ( ShowError( errorMessage, EnUpdateMode.InvalidEndDate ) == false );
		}

		#endregion


		#region ApplyStartDate メソッド

		/// <summary>
		/// 開始領域の入力内容を適応します。
		/// </summary>
		private void ApplyStartDate()
		{
			// This writes straight into the shared print arguments. It is reached only after
			// ValidateData succeeds.
			PrintArgs.StartDate = _startDate;
		}

		#endregion

		#region ApplyEndDate メソッド

		/// <summary>
		/// 終了領域の入力内容を適応します。
		/// </summary>
		private void ApplyEndDate()
		{
			PrintArgs.EndDate = _endDate;
		}

		#endregion

		#region ApplyDayPerPage メソッド

		/// <summary>
		/// 1ページの日数の入力内容を適応します。
		/// </summary>
		private void ApplyDayPerPage()
		{
			PrintArgs.DayPerPage = _dayPerPage;
		}

		#endregion

		#region ApplyTaskPerPage メソッド

		/// <summary>
		/// 1ページあたりのタスク数の入力内容を適応します。
		/// </summary>
		private void ApplyTaskPerPage()
		{
			PrintArgs.TaskPerPage = _taskPerPage;
		}

		#endregion

		#region ApplyProgressBarメソッド

		/// <summary>
		/// 進捗バーの入力内容を適応します。
		/// </summary>
		private void ApplyProgressBar()
		{
			PrintArgs.IsDrawProgressBar = _isDrawProgressBar;
		}

		#endregion

		#region ApplyProgressRate メソッド

		/// <summary>
		/// 進捗率の入力内容を適応します。
		/// </summary>
		private void ApplyProgressRate()
		{
			PrintArgs.IsDrawProgressRate = _isDrawProgressRate;
		}

		#endregion

		#region ValidateData メソッド

		/// <summary>
		/// 全領域の入力データを検証します。
		/// </summary>
		/// <returns>検証の結果、異常がない場合はtrue、ある場合はfalseを返します。</returns>
		private bool ValidateData()
		{
			// 開始日の検証
			if ( ValidateStartDate() == false )
			{
				return false;
			}

			// 終了日の検証
			if ( ValidateEndDate() == false )
			{
				return false;
			}

			return true;
		}

		#endregion

		#region ApplyData メソッド

		/// <summary>
		/// 入力内容を適用します。
		/// </summary>
		private void ApplyData()
		{
			// Each value is copied from its field into PrintArgs. Nothing here rereads the
			// controls, so GetFormData must run first.
			ApplyStartDate();
			ApplyEndDate();
			ApplyDayPerPage();
			ApplyTaskPerPage();
			ApplyProgressBar();
			ApplyProgressRate();
		}

		#endregion


		#region InitializeForm メソッド

		/// <summary>
		/// フォームを初期化します。
		/// </summary>
		private void InitializeForm()
		{
			UpdateForm( EnUpdateMode.Initialize );
		}

		#endregion

		#region TerminateForm メソッド

		/// <summary>
		/// フォームの後始末を行います。
		/// </summary>
		private void TerminateForm()
		{
		}

		#endregion

		#region UpdateForm メソッド

		/// <summary>
		/// フォームの表示状態を更新します。
		/// </summary>
		/// <param name="updateMode">更新モードです。</param>
		private void UpdateForm( EnUpdateMode updateMode )
		{
			// Initialize fills every control. The invalid-date modes only move focus.
			// ProgressBarChanged only updates the enabled state of the progress rate checkbox.
			switch ( updateMode )
			{
				case EnUpdateMode.Initialize:			// 初期化
					{
						// 開始日
						SetStartDateMin();
						SetStartDateMax();
						SetStartDateValue();

						// 終了日
						SetEndDateMin();
						SetEndDateMax();
						SetEndDateValue();

						// 日数
						SetDayPerPageNumericUpDownMin();
						SetDayPerPageNumericUpDownMax();
						SetDayPerPageNumericUpDownValue();

						// タスク数
						SetTaskPerPageNumericUpDownMin();
						SetTaskPerPageNumericUpDownMax();
						SetTaskPerPageNumericUpDownValue();

						// 進捗バー
						SetProgressBarCheckBoxChecked();

						// 進捗率
						SetProgressValueCheckBoxChecked();
						// This call is still needed when the bar was already unchecked, because no
						// CheckedChanged event fires in that case.
						SetProgressValueCheckBoxEnabled();
					}
					break;

				case EnUpdateMode.InvalidStartDate:		// 開始日が誤り
					{
						// フォーカスを設定
						SetStartDateFocus();
					}
					break;

				case EnUpdateMode.InvalidEndDate:		// 終了日が誤り
					{
						// フォーカスを設定
						SetEndDateFocus();
					}
					break;

				case EnUpdateMode.ProgressBarChanged:	// 進捗バー変更
					{
						SetProgressValueCheckBoxEnabled();
					}
					break;

				default:								// 上記以外
					{
						// 何もしない。
					}
					break;
			}
		}

		#endregion

		#region GetFormData メソッド

		/// <summary>
		/// フォームからデータを取得します。
		/// </summary>
		private void GetFormData()
		{
			// This is the reverse of the Initialize branch of UpdateForm: each control value is
			// copied back into its field.
			GetStartDateValue();
			GetEndDateValue();
			GetDayPerPageNumericUpDownValue();
			GetTaskPerPageNumericUpDownValue();
			GetProgressBarCheckBoxChecked();
			GetProgressValueCheckBoxChecked();
		}

		#endregion


		#region SetStartDateMin メソッド

		/// <summary>
		/// 開始領域の入力コントロールの最小値を設定します。
		/// </summary>
		private void SetStartDateMin()
		{
			// データソースに記録している ガントチャートの開始日を取得
			DateTime documentStartDate = PrintArgs.GanttChart.Document.Appearance.StartDate;

			// Together with MaxDate, this keeps the picker inside the document range, so
			// GetStartDateValue returns a date in that range.
			_dtpStartDate.MinDate = documentStartDate;
		}

		#endregion

		#region SetStartDateMax メソッド

		/// <summary>
		/// 開始領域の入力コントロールの最大値を設定します。
		/// </summary>
		private void SetStartDateMax()
		{
			// データソースに記録している ガントチャートの終了日を取得
			DateTime documentEndDate = PrintArgs.GanttChart.Document.Appearance.EndDate;

			_dtpStartDate.MaxDate = documentEndDate;
		}

		#endregion

		#region SetStartDateValue メソッド

		/// <summary>
		/// 開始領域の入力コントロールを初期化します。
		/// </summary>
		private void SetStartDateValue()
		{
			// _startDate was already pulled into the document range by InitializeInstance, so it
			// falls within MinDate and MaxDate.
			_dtpStartDate.Value = _startDate;
		}

		#endregion

		#region GetStartDateValue メソッド

		/// <summary>
		/// 開始領域の入力内容を取得します。
		/// </summary>
		private void GetStartDateValue()
		{
			_startDate = _dtpStartDate.Value;
		}

		#endregion

		#region SetStartDateFocus メソッド

		/// <summary>
		/// 開始領域にフォーカスを設定します。
		/// </summary>
		private void SetStartDateFocus()
		{
			// Called only through UpdateForm(InvalidStartDate) after a failed start date check.
			CgControlUtil.SetFocus( _dtpStartDate, false );
		}

		#endregion


		#region SetEndDateMin メソッド

		/// <summary>
		/// 終了領域の入力コントロールの最小値を設定します。
		/// </summary>
		private void SetEndDateMin()
		{
			// データソースに記録している ガントチャートの開始日を取得
			DateTime documentStartDate = PrintArgs.GanttChart.Document.Appearance.StartDate;

			// The end picker uses the same document range as the start picker. The order of start
			// and end is checked only in ValidateEndDate.
			_dtpEndDate.MinDate = documentStartDate;
		}

		#endregion

		#region SetEndDateMax メソッド

		/// <summary>
		/// 終了領域の入力コントロールの最大値を設定します。
		/// </summary>
		private void SetEndDateMax()
		{
			// データソースに記録している ガントチャートの終了日を取得
			DateTime documentEndDate = PrintArgs.GanttChart.Document.Appearance.EndDate;

			_dtpEndDate.MaxDate = documentEndDate;
		}

		#endregion

		#region SetEndDateValue メソッド

		/// <summary>
		/// 終了領域の入力コントロールを初期化します。
		/// </summary>
		private void SetEndDateValue()
		{
			_dtpEndDate.Value = _endDate;
		}

		#endregion

		#region GetEndDateValue メソッド

		/// <summary>
		/// 終了領域の入力内容を取得します。
		/// </summary>
		private void GetEndDateValue()
		{
			_endDate = _dtpEndDate.Value;
		}

		#endregion

		#region SetEndDateFocus メソッド

		/// <summary>
		/// 終了領域にフォーカスを設定します。
		/// </summary>
		private void SetEndDateFocus()
		{
			CgControlUtil.SetFocus( _dtpEndDate, false );
		}

		#endregion


		#region SetDayPerPageNumericUpDownMin メソッド

		/// <summary>
		/// 1ページあたりの日数入力コントロールの最小値を設定します。
		/// </summary>
		private void SetDayPerPageNumericUpDownMin()
		{
			// The day count entered can range from 1 to 70.
			_nudDayPerPage.Minimum = 1;
		}

		#endregion
		
		#region SetDayPerPageNumericUpDownMax メソッド

		/// <summary>
		/// 1ページの日数入力コントロールの最大値を設定します。
		/// </summary>
		private void SetDayPerPageNumericUpDownMax()
		{
			_nudDayPerPage.Maximum = 70;
		}

		#endregion

		#region SetDayPerPageNumericUpDownValue メソッド

		/// <summary>
		/// 1ページの日数入力コントロールを初期化します。
		/// </summary>
		private void SetDayPerPageNumericUpDownValue()
		{
			_nudDayPerPage.Value = _dayPerPage;
		}

		#endregion

		#region GetDayPerPageNumericUpDownValue メソッド

		/// <summary>
		/// 1ページの日数入力コントロールの入力内容を取得します。
		/// </summary>
		private void GetDayPerPageNumericUpDownValue()
		{
			// The cast is exact because the control's default DecimalPlaces of 0 keeps the value
			// whole.
			_dayPerPage = ( int )_nudDayPerPage.Value;
		}

		#endregion


		#region SetTaskPerPageNumericUpDownMin メソッド

		/// <summary>
		/// 1ページあたりのタスク数入力コントロールの最小値を設定します。
		/// </summary>
		private void SetTaskPerPageNumericUpDownMin()
		{
			_nudTaskPerPage.Minimum = 1;
		}

		#endregion

		#region SetTaskPerPageNumericUpDownMax メソッド

		/// <summary>
		/// 1ページのタスク数入力コントロールの最大値を設定します。
		/// </summary>
		private void SetTaskPerPageNumericUpDownMax()
		{
			// The task count entered can range from 1 to 60.
			_nudTaskPerPage.Maximum = 60;
		}

		#endregion

		#region SetTaskPerPageNumericUpDownValue メソッド

		/// <summary>
		/// 1ページのタスク数入力コントロールを初期化します。
		/// </summary>
		private void SetTaskPerPageNumericUpDownValue()
		{
			_nudTaskPerPage.Value = _taskPerPage;
		}

		#endregion

		#region GetTaskPerPageNumericUpDownValue メソッド

		/// <summary>
		/// 1ページのタスク数入力コントロールの入力内容を取得します。
		/// </summary>
		private void GetTaskPerPageNumericUpDownValue()
		{
			_taskPerPage = ( int )_nudTaskPerPage.Value;
		}


		#endregion


		#region SetProgressBarCheckBoxChecked メソッド

		/// <summary>
		/// 進捗バーチェックボックスのチェック状態を設定します。
		/// </summary>
		private void SetProgressBarCheckBoxChecked()
		{
			_cbProgressBar.Checked = _isDrawProgressBar;
			
		}

		#endregion

		#region GetProgressBarCheckBoxChecked メソッド

		private void GetProgressBarCheckBoxChecked()
		{
			// 進捗バーチェックボックスのチェック状態を取得
			_isDrawProgressBar = _cbProgressBar.Checked;
		}

		#endregion


		#region SetProgressValueCheckBoxChecked メソッド

		/// <summary>
		/// 進捗値チェックボックスのチェック状態を設定します。
		/// </summary>
		private void SetProgressValueCheckBoxChecked()
		{
			// The checked state is set even when the checkbox is disabled, so the stored progress
			// rate choice survives while the bar is off.
			_cbProgressValue.Checked = _isDrawProgressRate;
		}

		#endregion

		#region SetProgressValueCheckBoxEnabled メソッド

		/// <summary>
		/// 進捗値チェックボックスの選択可能状態を設定します。
		/// </summary>
		private void SetProgressValueCheckBoxEnabled()
		{
			// 進捗バーを描画する場合のみ選択可能
			_cbProgressValue.Enabled = _isDrawProgressBar;
		}

		#endregion

		#region GetProgressValueCheckBoxChecked メソッド

		/// <summary>
		/// 進捗値チェックボックスのチェック状態を取得します。
		/// </summary>
		private void GetProgressValueCheckBoxChecked()
		{
			_isDrawProgressRate = _cbProgressValue.Checked;
		}

		#endregion


		#region ShowError メソッド

		/// <summary>
		/// 指定されたメッセージを表示します。
		/// </summary>
		/// <param name="message">メッセージです。</param>
		/// <param name="updateMode">更新モードです。</param>
		/// <returns>メッセージを表示した場合はtrue、表示しなかった場合はfalseを返します。</returns>
		private bool ShowError( string message, EnUpdateMode updateMode )
		{
			// CgStringUtil.IsNE decides whether there is a message. When it reports none, nothing
			// is shown and false is returned.
			if ( CgStringUtil.IsNE( message ) == false )
			{
				CgMsgBoxUtil.ShowError( this, message );
				// This runs after the message box, so focus moves to the offending picker after
				// the user dismisses the message.
				UpdateForm( updateMode );

				return true;
			}

			return false;
		}

		#endregion
	}
}
