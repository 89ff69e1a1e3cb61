using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZENRIVAN.General.WinFramework.Events;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.General.WinFramework.Utils;

namespace ZENRIVAN.Solution.Common.Framework.Applications.Forms {

	/// <summary>
	/// 子フォームのユーザコントロールを定義するクラスです。
	/// </summary>
	public class CcMdiChildUserControl : CgCommandExecutableUserControl, IcMdiChildUserControl {

		#region "Component Designer generated code"

		private System.ComponentModel.IContainer components;

		//UserControl は、コンポーネント クラスのアンインストールをオーバーライドして、
		//コンポーネント一覧を後処理に使用します。
		protected override void Dispose(bool disposing) {
			// Designer components are released only on an explicit dispose, never from the
			// finalizer path.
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
		
		#region "Construction & Destruction"

		/// <summary>
		/// <see cref="CcMdiChildUserControl"/> の新しいインスタンスを初期化します。
		/// </summary>
		public CcMdiChildUserControl() {

			//インスタンスを初期化
			InitializeInstance();
			// InitializeInstance runs before the designer layout, so it must not touch child
			// controls.
			InitializeComponent();

		}

		/// <summary>
		/// <see cref="CcMdiChildUserControl"/> のインスタンスを破棄します。
		/// </summary>
		~CcMdiChildUserControl() {
			// The finalizer passes false so that no managed objects are touched during
			// finalization.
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
			// TerminateInstance runs only on an explicit dispose, before base cleanup.
			if (disposing) {
				TerminateInstance();
			}
			base.DisposeCore(disposing);
		}

		#endregion

		#region "Property"

		/// <summary>
		/// 所属するMDI子フォームを取得します。
		/// </summary>
		/// <value>
		/// <see cref="IcMdiChildForm"/>。
		/// 所属しない場合は <c>null</c>。
		/// </value>
		public IcMdiChildForm OwnerMdiChildForm {
			get {
				// This is null when the control is not hosted in a form, or when its form is not
				// an IcMdiChildForm.
				Form ownerForm		= CgControlUtil.GetOwnerForm(this);
				IcMdiChildForm form	= ownerForm as IcMdiChildForm;
				return form;
			}
		}

		#endregion
		
		#region "Method"

		#region "Configuration"

		/// <see cref="IcMdiChildUserControl.SetConfiguration"/>
		public virtual void SetConfiguration() {

		}

		/// <see cref="IcMdiChildUserControl.GetConfiguration"/>
		public virtual void GetConfiguration() {

		}

		#endregion

		#region "Initializer"

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance() {
			return;
		}

		#endregion

		#region "Terminator"

		/// <summary>
		/// インスタンスを終了します。
		/// </summary>
		private void TerminateInstance() {
			return;
		}

		#endregion

		#endregion
		
	}

}
