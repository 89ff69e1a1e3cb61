using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties {

	/// <summary>
	/// プロジェクトプロパティユーザコントロールを定義するクラスです。
	/// </summary>
	public class CcProjectPropertyUserControl : CgDisposableUserControl, IcProjectPropertyUserControl {

		#region "Component Designer generated code"

		private System.ComponentModel.IContainer components;

		//UserControl は、コンポーネント クラスのアンインストールをオーバーライドして、
		//コンポーネント一覧を後処理に使用します。
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//メモ: 以下のプロシージャは、Windows ユーザコントロール デザイナで必要です。
		//Windows ユーザコントロール デザイナを使って変更してください。
        //コード エディタじゃ変更しないでください。
		private void InitializeComponent() {

			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;

		}

		#endregion
		
		#region "Variable"

		private IcProperty _property;			//プロジェクトプロパティ

		#endregion

		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcProjectPropertyUserControl"/> の新しいインスタンスを初期化します。
		/// </summary>
		protected CcProjectPropertyUserControl() {
			// The parameterless constructor exists for the designer and for subclasses. Property
			// stays null when it is used.
			InitializeComponent();
		}

		/// <summary>
		/// <see cref="CcProjectPropertyUserControl"/> の新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="property">
		/// プロジェクトプロパティ。
		/// </param>
		public CcProjectPropertyUserControl(IcProperty property) {

			//インスタンスを初期化する
			InitializeInstance(property);
			// The property is stored before the designer layout, so it is available once
			// InitializeComponent finishes.
			InitializeComponent();

		}

		/// <summary>
		/// <see cref="CcProjectPropertyUserControl"/> のインスタンスを破棄します。
		/// </summary>
		~CcProjectPropertyUserControl() {
			// The finalizer passes false, so the property reference is cleared only on an explicit
			// dispose.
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
				// The property reference is dropped before base disposal, so it is not used during
				// teardown.
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		#endregion

		#region "Property"

		/// <summary>
		/// プロジェクトプロパティを取得します。
		/// </summary>
		/// <value>
		/// プロジェクトプロパティ。
		/// </value>
		protected IcProperty Property {
			get {
				// Null after Dispose, or when the parameterless constructor was used.
				return _property;
			}
		}

		#endregion

		#region "Method"

		/// <summary>
		/// プロジェクトプロパティに適応を行います。
		/// </summary>
		public virtual void Apply() {
			// Does nothing here; subclasses write the edited values back to Property.
			return;
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="property">
		/// プロジェクトプロパティ。
		/// </param>
		private void InitializeInstance(IcProperty property) {

			//属性を初期化する
			_property = property;
		}

		/// <summary>
		/// インスタンスを終了します。
		/// </summary>
		private void TerminateInstance() {

			//属性を破棄する
			_property = null;
		}

		#endregion

	}

}
