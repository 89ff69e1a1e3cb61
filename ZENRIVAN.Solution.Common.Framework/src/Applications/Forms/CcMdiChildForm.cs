using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Files;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Applications.Commands;
using ZENRIVAN.General.WinFramework.Applications.Documents;
using ZENRIVAN.General.WinFramework.Applications.Forms;
using ZENRIVAN.General.WinFramework.Applications.Prints;
using ZENRIVAN.General.WinFramework.Applications.UndoRedos;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Tools.TabTools;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms {

	/// <summary>
	/// MDI子フォームを定義するクラスです。
	/// </summary>
	public class CcMdiChildForm : CgForm, IcMdiChildForm {

		#region "Component Designer generated code"

		private System.ComponentModel.IContainer components;

		//Form は、コンポーネント クラスのアンインストールをオーバーライドして、
		//コンポーネント一覧を後処理に使用します。
		protected override void Dispose(bool disposing) {
			// Designer components are disposed only on an explicit dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//メモ: 以下のプロシージャは、Windows フォーム デザイナで必要です。
		//Windows フォーム デザイナを使って変更してください。
        //コード エディタじゃ変更しないでください。
		private void InitializeComponent() {

			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "CcMdiChildForm";

		}
		#endregion
		
		#region "Variable"

		private IgPrintRequest _printRequest;			//印刷要求
		private FormWindowState _windowState;			//ストリップを結合したときのウィンドウの状態

		#endregion
		
		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcMdiChildForm"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcMdiChildForm() {

			//インスタンスを初期化
			InitializeInstance();
			// InitializeInstance runs first, so CreatePrintRequest overrides execute before the
			// designer layout and before any derived constructor body.
			InitializeComponent();

		}

		/// <summary>
		/// <see cref="CcMdiChildForm"/> のインスタンスを破棄します。
		/// </summary>
		~CcMdiChildForm() {
			// Passing false keeps the finalizer away from managed resources such as the print
			// request.
			Dispose(false);
		}

		/// <summary>
		/// オブジェクトが使用している管理されていないリソースを解放し、
		/// 必要に応じてマネージ リソースを解放します。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースが破棄される場合は<c>true</c>、破棄されない場合は<c>false</c>。
		/// </param>
		protected override void DisposeCore(Boolean disposing) {
			if (disposing) {
				// The print request is released here only on an explicit dispose.
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		#endregion

		#region "Property"

		/// <see cref="IgTabable.TabText"/>
		public virtual String TabText {
			get {
				// The getter also syncs the form caption to the document's base name as a side
				// effect. The " *" suffix appears only in the tab text.
				String text = CgFileUtil.GetBaseName(Document.Path);
				this.Text = text;
				if (Documents.IsModified) {
					text = String.Format("{0} *", text);
				}
				return text;
			}
		}

		/// <see cref="IgTabable.TabToolTipText"/>
		public virtual String TabToolTipText {
			get {
				return Document.Path;
			}
		}

		/// <summary>
		/// 画面位置を取得します。
		/// </summary>
		/// <value>
		/// 画面座標で表された <see cref="Point"/> で表されるフォームの位置。
		/// </value>
		public Point ScreenLocation {
			get {
				// The position is in screen coordinates, starting from the MDI client's screen
				// origin.
				Point location = MdiMainForm.MdiClientScreenLocation;
				//最大化
				if (CgFormUtil.IsMaximized(this)) {
					//フレーム幅、タイトルバー高さを取得する
					Size border		= CgFormUtil.GetBorderSize(this);
					// When maximized, the frame border and caption are shifted outside the client,
					// so the offset is negative by border plus caption height.
					int offsetX		= -border.Width;
					int offsetY		= -(border.Height + SystemInformation.CaptionHeight);
					location.Offset(offsetX, offsetY);
				} else {
					// Otherwise the form's Location is relative to the MDI client and is added to
					// its origin.
					location.Offset(base.Location);
				}
				return location;
			}
		}

		/// <summary>
		/// MDI 親フォームを取得します。
		/// </summary>
		/// <value>
		/// MDI 親フォーム。
		/// </value>
		protected IcMdiMainForm MdiMainForm {
			get {
				IgFormManager formManager	= CgFormManager.Global;
				// Null when no main form is registered or when it is not an IcMdiMainForm.
				IcMdiMainForm mdiMainForm	= formManager.MdiMainForm as IcMdiMainForm;
				return mdiMainForm;
			}
		}

		/// <summary>
		/// 印刷要求を取得します。
		/// </summary>
		/// <value>
		/// <see cref="IgPrintRequest"/>。
		/// </value>
		protected IgPrintRequest PrintRequest {
			get {
				return _printRequest;
			}
		}

		/// <summary>
		/// 全ユーザコントロールを再帰的に取得します。
		/// </summary>
		/// <value>
		/// コントロールの配列。
		/// </value>
		private List<IcMdiChildUserControl> MdiChildUserControls {
			get {
				List<IcMdiChildUserControl> list = new List<IcMdiChildUserControl>();
				// The list is rebuilt on every read, so it reflects the controls present at that
				// moment.
				GetMdiChildUserControls(this, list);
				return list;
			}
		}

		#endregion

		#region "Event"

		#region "Overrides"

		/// <summary>
		/// フォームが表示される前に動作します。
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.EventArgs"/>。
		/// </param>
		protected override void OnLoad(EventArgs e) {

			// Base OnLoad runs first, so Load subscribers see the form before tab registration and
			// configuration.
			base.OnLoad(e);

			//子フォームを初期化する
			InitializeForm();

		}

		/// <summary>
		/// <see cref="E:System.Windows.Forms.Form.FormClosing"/>
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.Windows.Forms.FormClosingEventArgs"/>。
		/// </param>
		protected override void OnFormClosing(FormClosingEventArgs e) {

			//閉じる
			if (e.CloseReason == CloseReason.UserClosing) {

				//保存コマンドを実行する
				e.Cancel = !ExecuteSaveCommandByClosing();
			}

			base.OnFormClosing(e);

		}

		/// <summary>
		/// <see cref="E:System.Windows.Forms.Form.FormClosed"/>
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.Windows.Forms.FormClosedEventArgs"/>。
		/// </param>
		protected override void OnFormClosed(FormClosedEventArgs e) {

			//子フォームを終了する
			TerminateForm();

			// Mono activates the next child without MdiChildActivate when a child closes, so the strips
			// of the child now active are merged here.
			CcMdiChildForm activeChild = CgFormManager.Global.ActiveMdiChildForm as CcMdiChildForm;
			if (activeChild != null) {
				activeChild.MergeActiveStrip();
			}

			base.OnFormClosed(e);

		}

		/// <summary>
		/// <see cref="E:System.Windows.Forms.Form.Activated"/>
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.EventArgs"/>。
		/// </param>
		protected override void OnActivated(EventArgs e) {

			//タブを更新する
			UpdateTab();	

			base.OnActivated(e);
		}

		/// <summary>
		/// <see cref="E:System.Windows.Forms.Control.SizeChanged"/>
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.EventArgs"/>。
		/// </param>
		protected override void OnSizeChanged(EventArgs e) {

			base.OnSizeChanged(e);

			// Mono's MDI client reverts the main menu itself when a child's window state changes; the
			// strips are merged again then, not on each step of a resize.
			if (WindowState != _windowState) {
				MergeActiveStrip();
			}

		}

		/// <summary>
		/// <see cref="E:System.Windows.Forms.Form.Deactivate"/>
		/// </summary>
		/// <param name="e">
		/// このイベントのデータを格納している <see cref="T:System.EventArgs"/>。
		/// </param>
		protected override void OnDeactivate(EventArgs e) {

			//メインフォームのストリップ結合を解除する
			MdiMainForm.UnMergeStrip();

			//子フォームのストリップ結合を解除する
			DisallowStripMerge();

			base.OnDeactivate(e);
		}

		#endregion

		#region "Executor"

		/// <see cref="CgCommandExecutableForm.ExecuteAction"/>
		public override void ExecuteAction(EgActions actions) {

			//編集フラグを設定する
			if ((actions & EgActions.ModifyDocument) > 0) {
				Documents.IsModified = true;
			}

			//アンドゥバッファを廃棄する
			if ((actions & EgActions.ClearUndo) > 0) {
				CgUndoRedoManager.Global.RemoveUndo(this);
			}

			//リドゥバッファを廃棄する
			if ((actions & EgActions.ClearRedo) > 0) {
				CgUndoRedoManager.Global.RemoveRedo(this);
			}

			//ストリップアイテムを更新する
			if ((actions & EgActions.UpdateStripItems) > 0) {
				UpdateStripItems();
			}

		}

		#endregion

		#region "EventHandler"

		/// <summary>
		/// 文書の変更イベントを処理します。
		/// </summary>
		/// <param name="sender">
		/// イベントの送信元。
		/// </param>
		/// <param name="e">
		/// イベントデータを格納している <see cref="IgEventArgs"/>。
		/// </param>
		protected override void OnDocumentModified(Object sender, IgEventArgs e) {

			// Refreshes the tab so that the " *" modified marker appears or disappears.
			UpdateTab();

		}

		#endregion

		#endregion
		
		#region "Method"

		#region "Updater"

		/// <summary>
		/// タブを更新します。
		/// </summary>
		protected void UpdateTab() {

			IgTabManager tabManager = CgTabManager.Global;
			// The key must match the one used in AddTarget and RemoveTarget in InitializeForm and
			// TerminateForm.
			tabManager.ActivateTarget("TAB_KEY_MDI", this);

		}

		#endregion

		#region "Activator"

		/// <see cref="IgTabable.ActivateTab"/>
		public void ActivateTab() {
			base.Activate();
		}

		#endregion

		#region "Merger"

		/// <see cref="IcMdiChildForm.MergeStrip"/>
		public virtual void MergeStrip() {
			//継承先で実装する
		}

		/// <summary>
		/// アクティブな子フォームであれば、メインフォームのストリップと結合し直します。
		/// </summary>
		private void MergeActiveStrip() {

			if (MdiParent != null && MdiParent.ActiveMdiChild == this) {
				_windowState = WindowState;
				MdiMainForm.UnMergeStrip();
				MergeStrip();
				MdiMainForm.ExecuteAction(EgActions.UpdateStripItems);
			}

		}

		#endregion

		#region "UpdateStrip"

		/// <see cref="IcMdiChildForm.UpdateStripItems"/>
		public virtual void UpdateStripItems() {
			UpdateMenuItems();
			UpdateToolItems();
		}

		#endregion

		#region "UpdateByOption"

		/// <see cref="IcMdiChildForm.UpdateByOption"/>
		public virtual void UpdateByOption() {
			//継承先で実装する
		}

		#endregion

		#region "Configuration"

		/// <summary>
		/// 画面を初期化します。
		/// </summary>
		protected virtual void SetConfiguration() {
			//継承先で実装する
		}

		/// <summary>
		/// 画面を終了します。
		/// </summary>
		protected virtual void GetConfiguration() {

		}

		#endregion

		#region "Disallower"

		/// <summary>
		/// ストリップの結合を許可しません。
		/// </summary>
		protected virtual void DisallowStripMerge() {
			// The base class has nothing to unmerge; overrides undo their strip merges here. It is
			// called on load and on deactivation.
			return;
		}

		#endregion

		#region "UpdateStripItem"

		/// <summary>
		/// メニューアイテムを更新します。
		/// </summary>
		protected virtual void UpdateMenuItems() {
			//継承先で実装する
		}

		/// <summary>
		/// ツールアイテムを更新します。
		/// </summary>
		protected virtual void UpdateToolItems() {
			//継承先で実装する
		}

		#endregion

		#region "PrintCommand"

		/// <summary>
		/// <see cref="IgPrintRequest"/> のインスタンスを作成します。
		/// </summary>
		/// <returns>
		/// <see cref="IgPrintRequest"/> のインスタンス。
		/// </returns>
		protected virtual IgPrintRequest CreatePrintRequest() {
			//継承先で実装する
			return null;
		}

		/// <summary>
		/// <see cref="IgPrintRequest "/>を破棄します。
		/// </summary>
		protected virtual void DisposePrintRequest() {
			//参照可能 なら
			if (!CgInstanceUtil.IsNull(_printRequest)) {
				//印刷文書が破棄可能 かつ 参照可能 なら
				if (CgInstanceUtil.IsAlived(_printRequest.PrintDocument)) {
					// Only a live PrintDocument is disposed; the reference is then cleared so a
					// second call does nothing.
					_printRequest.PrintDocument.Dispose();
				}
				_printRequest = null;
			}
		}

		#endregion

		#region "Executor"

		/// <summary>
		/// ページ設定コマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecutePageSettingCommand() {

			IgPrintManager printManager	= CgPrintManager.Global;

			//プリンタがインストール済である　なら
			if (printManager.IsExistsPrinter) {

				printManager.ShowPageSetting(PrintRequest);

			} else {

				//プリンタインストールエラーメッセージを表示する
				string message = "プリンタがインストールされていません。";
				CgMsgBoxUtil.ShowError(this, message);

			}
				
			// None is returned even when no printer is installed and only the error message was
			// shown.
			return EgActions.None;
		}

		/// <summary>
		/// 印刷プレビューコマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecutePreviewCommand() {

			IgPrintManager printManager = CgPrintManager.Global;

			//プリンタがインストール済である　なら
			if (printManager.IsExistsPrinter) {

				printManager.ShowPreview(PrintRequest);

			} else {

				//プリンタインストールエラーメッセージを表示する
				string message = "プリンタがインストールされていません。";
				CgMsgBoxUtil.ShowError(this, message);

			}

			return EgActions.None;
		}
		
		/// <summary>
		/// 印刷コマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecutePrintCommand() {

			IgPrintManager printManager = CgPrintManager.Global;
			
			//プリンタがインストール済である　なら
			if (printManager.IsExistsPrinter) {

				//印刷設定画面を表示する
				DialogResult result = printManager.ShowPrintSetting(PrintRequest);

				//OK なら
				if (result == DialogResult.OK) {

					//印刷する
					printManager.Print(PrintRequest);
				}

			} else {

				//プリンタインストールエラーメッセージを表示する
				string message = "プリンタがインストールされていません。";
				CgMsgBoxUtil.ShowError(this, message);

			}

			return EgActions.None;
		}

		/// <summary>
		/// 閉じるコマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecuteCloseCommand() {

			// Close goes through OnFormClosing with UserClosing, so the save prompt can cancel it.
			this.Close();

			return EgActions.None;
		}

		/// <summary>
		/// 保存コマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecuteSaveCommand() {

			Boolean forcedChoose	= true;		//文書パスを強制的に選択する
			Boolean existsPath		= false;	//文書パスが存在する

			// forcedChoose is true here and false for Save As, as passed to CgDocumentRequest.
			IgDocumentRequest request = new CgDocumentRequest(forcedChoose, existsPath);

			Boolean succeeded		 = CgDocumentManager.Global.Saves(this.Documents, request);
			EgActions actions		 = EgActions.None;

			if (succeeded) {
				// UpdateStripItems is returned only after a successful save. A failed or cancelled
				// save yields plain None.
				actions = EgActions.UpdateStripItems;
			}

			return actions;

		}

		/// <summary>
		/// 名前を付けて保存コマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecuteSaveAsCommand() {

			Boolean forcedChoose	= false;		//文書パスを強制的に選択する
			Boolean existsPath		= false;		//文書パスが存在する

			IgDocumentRequest request = new CgDocumentRequest(forcedChoose, existsPath);

			Boolean succeeded		 = CgDocumentManager.Global.Saves(this.Documents, request);
			EgActions actions		 = EgActions.None;

			if (succeeded) {

				// Save As can change the path, so the tab text and tooltip are refreshed.
				UpdateTab();
				actions = EgActions.UpdateStripItems;

			}

			return actions;

		}
		
		#region "Undo & Redo"

		/// <summary>
		/// 元に戻すコマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecuteUndoCommand() {

			EgActions actions			= EgActions.None;	//アクション
			IgUndoRedoManager manager	= CgUndoRedoManager.Global;

			//状態を設定する
			if (manager.CanUndo(this)) {
				// Undo is attempted only when possible. A failed undo asks the caller to refresh
				// the strip items.
				EgCommandResult result = manager.Undo(this);
				if (result == EgCommandResult.Failed) {
					actions = EgActions.UpdateStripItems;
				}
			}
			
			return actions;
		}

		/// <summary>
		/// やり直しコマンドを実行します。
		/// </summary>
		/// <returns>
		/// 実行後の状態を示す<see cref="EgActions"/>の値の組み合わせ。
		/// </returns>
		protected EgActions ExecuteRedoCommand() {

			EgActions actions			= EgActions.None;	//アクション
			IgUndoRedoManager manager	= CgUndoRedoManager.Global;

			//状態を設定する
			if (manager.CanRedo(this)) {
				// Same rule as undo: a failure requests a view refresh, and nothing to redo is
				// treated as success.
				EgCommandResult result = manager.Redo(this);
				if (result == EgCommandResult.Failed) {
					actions = EgActions.UpdateStripItems;
				}
			}

			return actions;
		}

		#endregion

		#endregion

		#region "Initializer"
		
		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {

			//印刷要求を作成する
			_printRequest = CreatePrintRequest();

		}

		#endregion

		#region "Terminator"

		/// <summary>
		/// インスタンスを終了します。
		/// </summary>
		private void TerminateInstance() {

			//印刷要求を廃棄する
			DisposePrintRequest();

		}

		#endregion

		#region "Form"

		/// <summary>
		/// 子フォームを初期化します。
		/// </summary>
		private void InitializeForm() {

			//フォームの状態を初期化を行う。
			IgTabManager tabManager = CgTabManager.Global;
			// This order matters: the tab is registered first, then strips are unmerged, the form
			// is maximized to the client area, and settings are applied last.
			tabManager.AddTarget("TAB_KEY_MDI", this);
			DisallowStripMerge();
			SetFormLocation();
			SetConfigurationInternal();

		}

		/// <summary>
		/// フォームを終了します。
		/// </summary>
		private void TerminateForm() {

			IgTabManager tabManager = CgTabManager.Global;
			tabManager.RemoveTarget("TAB_KEY_MDI", this);
			// Configuration is collected after the tab is removed, while the child controls still
			// exist.
			GetConfigurationInternal();

		}

		/// <summary>
		/// フォームの位置と大きさを設定します。
		/// </summary>
		private void SetFormLocation() {

			Left	= 0;
			Top		= 0;
			Width	= MdiMainForm.MdiClientRectangle.Width;
			Height	= MdiMainForm.MdiClientRectangle.Height;
			// Bounds are set to the full client size before maximizing, so the restored size also
			// fills the client.
			WindowState = FormWindowState.Maximized;

		}

		/// <summary>
		/// 文書の閉じる前の保存コマンドを実行します。
		/// </summary>
		/// <returns>
		/// 閉じてよい場合は<c>true</c>、閉じない場合は<c>false</c>。
		/// </returns>
		private Boolean ExecuteSaveCommandByClosing() {
			Boolean succeeded = true;
			// Closing is allowed when nothing is modified. "No" also allows it and discards the
			// changes; only Cancel or a failed save blocks it.
			if (Documents.IsModified) {
				String filePath = String.Format("{0}\r\n{1}", this.Text, Documents.ModifiedPath);
				String message	= String.Format("以下のデータは、変更されています。\r\n\r\n{0}\r\n\r\n保存してもよろしいですか？", filePath);
				DialogResult result = CgMsgBoxUtil.ShowConfirmationEx(this, message);
				//はい
				if (result == DialogResult.Yes) {

					Boolean forcedChoose	= true;		//文書パスを強制的に選択する
					Boolean existsPath		= false;	//文書パスが存在する

					IgDocumentRequest request = new CgDocumentRequest(forcedChoose, existsPath);
					IgDocumentManager documentManager = CgDocumentManager.Global;
					succeeded = documentManager.Saves(Documents, request);
				//キャンセル
				} else if (result == DialogResult.Cancel) {
					succeeded = false;
				}
			}
			return succeeded;
		}

		/// <summary>
		/// 設定を初期化します。
		/// </summary>
		private void SetConfigurationInternal() {

			//MDIユーザコントロール設定
			foreach (IcMdiChildUserControl control in MdiChildUserControls) {
				// User controls are configured before the form's own SetConfiguration, so the form
				// can override what they apply.
				control.SetConfiguration();
			}

			SetConfiguration();
		}

		/// <summary>
		/// 設定を終了します。
		/// </summary>
		private void GetConfigurationInternal() {

			//MDIユーザコントロール設定
			foreach (IcMdiChildUserControl control in MdiChildUserControls) {
				control.GetConfiguration();
			}

			GetConfiguration();
		}

		/// <summary>
		/// 全MDIユーザコントロールを再帰的に取得します。
		/// </summary>
		/// <param name="control">子を持つコントロール。</param>
		/// <param name="list">リスト。</param>
		private void GetMdiChildUserControls(Control control, List<IcMdiChildUserControl> list) {
			IcMdiChildUserControl mdiControl;
			foreach (Control child in control.Controls) {
				// Descendants are collected first, so nested controls appear in the list before
				// their parent.
				if (child.HasChildren) {
					GetMdiChildUserControls(child, list);
				}
				mdiControl = child as IcMdiChildUserControl;
				if (CgInstanceUtil.IsAlived(mdiControl)) {
					list.Add(mdiControl);
				}
			}
		}

		#endregion

		#endregion

	}

}
