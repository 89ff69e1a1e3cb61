/*
 * Page-setup dialog that edits the printer, paper size, paper source, orientation and margins held
 * by the base form. On load it records the starting printer name and fills every control from
 * PrinterSettings, PageSettings and PrintArgs. Picking another printer writes the name into
 * PrinterSettings at once and refills only the paper lists. On closing, an OK result copies the
 * controls back into PageSettings and PrintArgs.Margins; any other result puts the recorded
 * printer name back and keeps the other settings as they were.
 */
namespace ZENRIVAN.General.WinFramework.Applications.Prints {
	using System;
	using System.Drawing.Printing;
	using System.Windows.Forms;
	using ZENRIVAN.General.ComFramework.Utils;
	using ZENRIVAN.General.WinFramework.Utils;

	public partial class CgPageSettingForm : CgPrintBaseForm {
		/// <summary>
		/// Chooses how much UpdateForm refills: Initialize loads every control, PrinterChanged only
		/// the paper lists that depend on the printer.
		/// </summary>
		private enum EdUpdateMode {
			Initialize,
			PrinterChanged,
		}

		/// <summary>
		/// Printer name seen when the form loaded, used to undo the immediate printer change when
		/// the dialog closes without OK.
		/// </summary>
		private string _initPrinterName;

		/// <summary>
		/// Builds only the controls; the public constructor also calls InitializeInstance before
		/// InitializeComponent.
		/// </summary>
		protected CgPageSettingForm() :
			base() {
			this.InitializeComponent();
		}

		public CgPageSettingForm( IgPrintRequest printRequest ) :
			base( printRequest ) {
			this.InitializeInstance();
			this.InitializeComponent();
		}

		/// <summary>
		/// Passes false, so the finalizer path skips disposing the designer components.
		/// </summary>
		~CgPageSettingForm() {
			this.Dispose( false );
		}

		protected override void Dispose( bool disposing ) {
			if ( disposing && this.components != null ) {
				this.components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// TerminateInstance runs only on explicit disposal, not from the finalizer.
		/// </summary>
		protected override void DisposeCore( bool disposing ) {
			if ( disposing ) {
				this.TerminateInstance();
			}

			base.DisposeCore( disposing );
		}

		protected override void OnLoad( EventArgs e ) {
			base.OnLoad( e );

			// A design-time load stops here, so no printer or page data is read into the controls.
			if ( this.DesignMode ) {
				return;
			}

			this.InitializeForm();
		}

		protected override void OnFormClosing( FormClosingEventArgs e ) {
			// OnFormClosing sees the result set by the buttons; only OK commits the control
			// values, while Cancel or any other result restores the printer name written by the
			// printer combo box.
			if ( this.DialogResult == DialogResult.OK ) {
				this.GetFormData();
			} else {
				this.PrinterSettings.PrinterName = this._initPrinterName;
			}

			base.OnFormClosing( e );
		}

		protected override void OnFormClosed( FormClosedEventArgs e ) {
			this.TerminateForm();

			base.OnFormClosed( e );
		}

		private void _btnOk_Click( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void _btnCancel_Click( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void _cmbPrinter_SelectionChangeCommitted( object sender, EventArgs e ) {
			// Refills happen only when the selection passes the IsNE check and differs from the
			// current printer, so re-picking the same printer keeps the user's paper choices.
			var printerName = this._cmbPrinter.SelectedItem as string;
			if ( !CgStringUtil.IsNE( printerName )
			  && !CgStringUtil.IsEquals( printerName, this.PrinterSettings.PrinterName ) ) {
				// The name is written before UpdateForm because the paper lists are read from
				// PrinterSettings.
				this.PrinterSettings.PrinterName = printerName;

				this.UpdateForm( EdUpdateMode.PrinterChanged );
			}
		}
		#region 初期化・解放

		/// <summary>
		/// インスタンスの初期化を行います。
		/// </summary>
		private void InitializeInstance() {
		}

		/// <summary>
		/// インスタンスの解放を行います。
		/// </summary>
		private void TerminateInstance() {
		}

		/// <summary>
		/// フォームの初期化を行います。
		/// </summary>
		private void InitializeForm() {
			// Captured before UpdateForm or the printer combo box can change PrinterSettings.
			this._initPrinterName = this.PrinterSettings.PrinterName;

			this.UpdateForm( EdUpdateMode.Initialize );
		}

		/// <summary>
		/// フォームの解放を行います。
		/// </summary>
		private void TerminateForm() {
		}
		#endregion

		#region 画面制御

		/// <summary>
		/// フォームの状態を更新します。
		/// </summary>
		private void UpdateForm( EdUpdateMode updateMode ) {
			switch ( updateMode ) {
				case EdUpdateMode.Initialize:
					this.SetPrinterComboBoxItems();
					this.SetPaperSizeComboBoxItems();
					this.SetPaperSourceComboBoxItems();
					this.SetDirectionGroupBoxValue();
					this.SetMarginLeftNumericUpDownValue();
					this.SetMarginTopNumericUpDownValue();
					this.SetMarginRightNumericUpDownValue();
					this.SetMarginBottomNumericUpDownValue();
					break;
				case EdUpdateMode.PrinterChanged:
					this.SetPaperSizeComboBoxItems();
					this.SetPaperSourceComboBoxItems();
					break;
			}
		}

		/// <summary>
		/// フォームデータを取得します。
		/// </summary>
		private void GetFormData() {
			// The printer is not read here because the combo box handler has already written it;
			// margins go to PrintArgs.Margins and the rest to PageSettings.
			this.GetPaperSizeComboBoxItem();
			this.GetPaperSourceComboBoxItem();
			this.GetDirectionGroupBoxValue();
			this.GetMarginLeftNumericUpDownValue();
			this.GetMarginTopNumericUpDownValue();
			this.GetMarginRightNumericUpDownValue();
			this.GetMarginBottomNumericUpDownValue();
		}

		private void SetPrinterComboBoxItems() {
			var comboBox = this._cmbPrinter;

			comboBox.BeginUpdate();

			comboBox.Items.Clear();

			foreach ( string printerName in PrinterSettings.InstalledPrinters ) {
				comboBox.Items.Add( printerName );
			}

			CgComboBoxUtil.SelectItem( comboBox, this.PrinterSettings.PrinterName );

			comboBox.EndUpdate();
		}

		private void SetPaperSizeComboBoxItems() {
			var comboBox = this._cmbPaperSize;

			comboBox.BeginUpdate();

			comboBox.Items.Clear();

			// Items stay PaperSize objects so GetPaperSizeComboBoxItem can assign the selection
			// directly; only PaperName is displayed.
			comboBox.DisplayMember = "PaperName";

			foreach ( PaperSize paperSize in this.PrinterSettings.PaperSizes ) {
				comboBox.Items.Add( paperSize );
			}

			// Selects by name: first the page's current paper, and if the printer does not list
			// that name, the printer's default paper size.
			var selectedItemText = this.PageSettings.PaperSize.PaperName;
			var isSelecteItem = CgComboBoxUtil.SelectItem(
					comboBox,
					selectedItemText
				);
			if ( !isSelecteItem ) {
				selectedItemText = this.PrinterSettings.DefaultPageSettings.PaperSize.PaperName;
				CgComboBoxUtil.SelectItem(
					comboBox,
					selectedItemText
				);
			}

			comboBox.EndUpdate();
		}

		private void GetPaperSizeComboBoxItem() {
			// The as cast gives null when nothing is selected, and PageSettings then keeps its
			// paper size.
			var paperSize = this._cmbPaperSize.SelectedItem as PaperSize;
			if ( !CgInstanceUtil.IsNull( paperSize ) ) {
				this.PageSettings.PaperSize = paperSize;
			}
		}

		private void SetPaperSourceComboBoxItems() {
			var comboBox = this._cmbPaperSource;

			comboBox.Items.Clear();

			comboBox.DisplayMember = "SourceName";

			foreach ( PaperSource paperSource in this.PrinterSettings.PaperSources ) {
				comboBox.Items.Add( paperSource );
			}

			// Same fallback as paper size: the page's source name first, then the printer's
			// default source.
			var selectedItemText = this.PageSettings.PaperSource.SourceName;
			var isSelecteItem = CgComboBoxUtil.SelectItem(
					comboBox,
					selectedItemText
				);
			if ( !isSelecteItem ) {
				selectedItemText = this.PrinterSettings.DefaultPageSettings.PaperSource.SourceName;
				CgComboBoxUtil.SelectItem(
					comboBox,
					selectedItemText
				);
			}

			comboBox.EndUpdate();
		}

		private void GetPaperSourceComboBoxItem() {
			var paperSource = this._cmbPaperSource.SelectedItem as PaperSource;
			if ( !CgInstanceUtil.IsNull( paperSource ) ) {
				this.PageSettings.PaperSource = paperSource;
			}
		}

		private void SetDirectionGroupBoxValue() {
			var landscape = this.PageSettings.Landscape;

			// Both buttons are set from one flag so exactly one of them is checked.
			this._rbVertical.Checked = !landscape;
			this._rbHorizontal.Checked = landscape;
		}

		private void GetDirectionGroupBoxValue() {
			// Landscape is true only when the horizontal button is checked.
			this.PageSettings.Landscape = this._rbHorizontal.Checked;
		}

		private void SetMarginLeftNumericUpDownValue() {
			// The float margin becomes a decimal; Value must lie between the control's Minimum and
			// Maximum, which the designer leaves at their defaults.
			this._nudMarginLeft.Value = ( Decimal ) this.PrintArgs.Margins.Left;
		}

		private void GetMarginLeftNumericUpDownValue() {
			// The decimal shown with one decimal place is cast back to Single for the margin.
			this.PrintArgs.Margins.Left = ( Single ) this._nudMarginLeft.Value;
		}

		private void SetMarginTopNumericUpDownValue() {
			this._nudMarginTop.Value = ( Decimal ) this.PrintArgs.Margins.Top;
		}

		private void GetMarginTopNumericUpDownValue() {
			this.PrintArgs.Margins.Top = ( Single ) this._nudMarginTop.Value;
		}

		private void SetMarginRightNumericUpDownValue() {
			this._nudMarginRight.Value = ( Decimal ) this.PrintArgs.Margins.Right;
		}

		private void GetMarginRightNumericUpDownValue() {
			this.PrintArgs.Margins.Right = ( Single ) this._nudMarginRight.Value;
		}

		private void SetMarginBottomNumericUpDownValue() {
			this._nudMarginBottom.Value = ( Decimal ) this.PrintArgs.Margins.Bottom;
		}

		private void GetMarginBottomNumericUpDownValue() {
			this.PrintArgs.Margins.Bottom = ( Single ) this._nudMarginBottom.Value;
		}
		#endregion
	}
}
