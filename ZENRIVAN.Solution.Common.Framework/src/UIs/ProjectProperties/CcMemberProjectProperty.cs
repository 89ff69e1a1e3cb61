/*
 * Edits a project's member list as name and role rows in a two-column grid, working on a copy
 * rather than on the property itself. The public constructor clones Property.Members, and the Load
 * event fills the grid from that copy. Apply rebuilds the copy from the grid and then hands a
 * fresh clone back to Property.Members. Rows whose name and role are both empty are dropped, and
 * disposal empties the working copy.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.SubClasses.Systems.Windows.Forms;
using ZENRIVAN.Solution.Common.Framework.Applications.Documents.ProjectDocuments;

#endregion

namespace ZENRIVAN.Solution.Common.Framework.UIs.ProjectProperties
{
	/// <summary>
	/// プロジェクトプロパティメンバーユーザーコントロールクラス
	/// </summary>
	public class CcMemberProjectProperty : CcProjectPropertyUserControl
	{
		#region コントロールインスタンス

		/// <summary>
		/// DataGridView インスタンス
		/// </summary>
		private DataGridView _dgvMember;

		/// <summary>
		/// Label インスタンス
		/// </summary>
		private Label _lblMember;

		/// <summary>
		/// In index order, cell 0 holds the name and cell 1 the role, matching the AddRange order
		/// below.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn _colName;
		private System.Windows.Forms.DataGridViewTextBoxColumn _colRole;

		#endregion

        #region クラス変数

		/// <summary>
		/// メンバー参照
		/// </summary>
		private IcMemberCollection _members = null;
		
		#endregion

		#region コンポーネント

		/// <summary>
		/// コンポーネント変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 資源解放
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the components container; the member copy is released separately through
			// DisposeCore.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeComponent()
		{
			this._dgvMember = new System.Windows.Forms.DataGridView();
			this._colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._colRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._lblMember = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._dgvMember)).BeginInit();
			this.SuspendLayout();
			// 
			// _dgvMember
			// 
			this._dgvMember.AllowUserToResizeColumns = false;
			this._dgvMember.AllowUserToResizeRows = false;
			this._dgvMember.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._dgvMember.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this._dgvMember.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._colName,
            this._colRole});
			this._dgvMember.Location = new System.Drawing.Point(4, 20);
			this._dgvMember.MultiSelect = false;
			this._dgvMember.Name = "_dgvMember";
			this._dgvMember.RowHeadersWidth = 30;
			this._dgvMember.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this._dgvMember.RowTemplate.Height = 21;
			this._dgvMember.ShowCellErrors = false;
			this._dgvMember.ShowCellToolTips = false;
			this._dgvMember.ShowEditingIcon = false;
			this._dgvMember.ShowRowErrors = false;
			this._dgvMember.Size = new System.Drawing.Size(353, 320);
			this._dgvMember.StandardTab = true;
			this._dgvMember.TabIndex = 5;
			// 
			// _colName
			// 
			this._colName.HeaderText = "名前";
			this._colName.Name = "_colName";
			this._colName.Width = 180;
			// 
			// _colRole
			// 
			this._colRole.HeaderText = "役割";
			this._colRole.Name = "_colRole";
			this._colRole.Width = 140;
			// 
			// _lblMember
			// 
			this._lblMember.AutoSize = true;
			this._lblMember.Location = new System.Drawing.Point(2, 2);
			this._lblMember.Name = "_lblMember";
			this._lblMember.Size = new System.Drawing.Size(42, 12);
			this._lblMember.TabIndex = 0;
			this._lblMember.Text = "メンバー";
			// 
			// CcMemberProjectProperty
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._dgvMember);
			this.Controls.Add(this._lblMember);
			this.Name = "CcMemberProjectProperty";
			this.Size = new System.Drawing.Size(360, 360);
			this.Load += new System.EventHandler(this.CcMemberProjectProperty_Load);
			((System.ComponentModel.ISupportInitialize)(this._dgvMember)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

        #region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected CcMemberProjectProperty()
		{
			// This constructor only builds the controls and leaves _members null.
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="property">プロジェクトプロパティ参照</param>
		public CcMemberProjectProperty(IcProperty property)
			: base(property)
		{
		    // The copy is taken before the controls are built; the grid itself is filled later, on
		    // Load.
		    InitializeInstance();
		    InitializeComponent();
		}
		
		/// <summary>
		/// デストラクタ
		/// </summary>
		~CcMemberProjectProperty()
		{
			// The finalizer passes false, so DisposeCore leaves the member copy alone.
			Dispose(false);
		}

		#endregion

        #region 汎用処理

		/// <summary>
		/// 資源解放
		/// </summary>
		protected override void DisposeCore(bool disposing)
		{
            if (disposing)
            {
                TerminateInstance();
			}

            base.DisposeCore(disposing);
		}

        #endregion

        #region イベント・ハンドラ

		/// <summary>
		/// Load イベントハンドラ
		/// </summary>
		private void CcMemberProjectProperty_Load(object sender,EventArgs e)
		{
			InitializeUserControl();
		}
		
		#endregion

		#region メインプログラム

		/// <summary>
		/// プレビューの更新
		/// </summary>
		public override void Apply()
		{
			// Grid contents are read into the working copy first and then pushed to the property;
			// in the other order the property would get data from before the edits.
			GetUserControlData();
			ApplyData();
		}

		#endregion
		
        #region インスタンス処理

		/// <summary>
		/// インスタンス初期化
		/// </summary>
		private void InitializeInstance()
		{
			_members = CloneMembers(Property.Members) ;
		}
		
		/// <summary>
		/// インスタンス解放
		/// </summary>
		private void TerminateInstance()
		{
			DisposeMembers() ;
		}

		#region メンバー処理

		/// <summary>
		/// メンバー複製
		/// </summary>
		/// <param name="members">メンバーコレクション参照</param>
		/// <returns>メンバーコレクション参照</returns>
		private IcMemberCollection CloneMembers(IcMemberCollection members)
		{
			// The collection must implement ICloneable, because the copy is made through that
			// cast.
			return (IcMemberCollection)((ICloneable)members).Clone() ;
		}
		
		/// <summary>
		/// メンバー初期化
		/// </summary>
		private void ClearMembers()
		{
			if (!CgInstanceUtil.IsNull(_members))
			{
				_members.Clear() ;
			}
		}

		/// <summary>
		/// メンバー解放
		/// </summary>
		private void DisposeMembers()
		{
			if (!CgInstanceUtil.IsNull(_members))
			{
				_members.Clear() ;
				_members = null ;
			}
		}
		
		#endregion

		#endregion
		
		#region データ処理

		/// <summary>
		/// データ反映
		/// </summary>
		private void ApplyData()
		{
			ApplyMembers() ;
		}

		/// <summary>
		/// メンバー反映
		/// </summary>
		private void ApplyMembers()
		{
			// A clone is assigned so that later edits to _members do not reach the property until
			// the next Apply.
			Property.Members = CloneMembers(_members) ;
		}

		#endregion

		#region コントロール処理

		/// <summary>
		/// ユーザーコントロールの初期化
		/// </summary>
		private void InitializeUserControl()
		{
			UpdateUserControl(EcUpdateMode.Initialize) ;
		}

		/// <summary>
		/// ユーザーコントロールの更新
		/// </summary>
		/// <param name="updateMode">更新方法</param>
		private void UpdateUserControl(EcUpdateMode updateMode)
		{
			// Only Initialize is handled; any other mode does nothing.
			switch (updateMode)
			{
				case EcUpdateMode.Initialize :
					SetMemberGridDataViewValue() ;
					break ;
			}
		}

		/// <summary>
		/// ユーザーコントロールのデータ取得
		/// </summary>
		private void GetUserControlData()
		{
			GetMemberGridDataViewValue() ;
		}

		/// <summary>
		/// メンバーグリッドデータビューの値設定
		/// </summary>
		private void SetMemberGridDataViewValue()
		{
		    int r;
			foreach (IcMember member in _members)
			{
			    // Rows.Add returns the new row's index, which is then used to fill its cells.
			    r = _dgvMember.Rows.Add();

				_dgvMember.Rows[r].Cells[0].Value = member.Name;
				_dgvMember.Rows[r].Cells[1].Value = member.Role;
			}
		}

		/// <summary>
		/// メンバーグリッドデータビューの値取得
		/// </summary>
		private void GetMemberGridDataViewValue()
		{
			// The copy is emptied and rebuilt, so rows deleted in the grid disappear from it as
			// well.
			ClearMembers();

		    string name, role;
		    IcMember member;
			foreach (DataGridViewRow row in _dgvMember.Rows)
			{
			    // Cell values go through CgConvertUtil.ToDefault with an empty string as the
			    // default.
			    name = (string)CgConvertUtil.ToDefault(row.Cells[0].Value, "");
                role = (string)CgConvertUtil.ToDefault(row.Cells[1].Value, "");

                // A row is kept when either field has text. Example: ("", "Lead") is kept and ("",
                // "") is skipped, which also drops a blank new-entry row at the bottom of the
                // grid.
                if (!CgStringUtil.IsNE(name) || !CgStringUtil.IsNE(role))
                {
                    member = new CcMember();

                    member.Name = name;
                    member.Role = role;

                    _members.Add(member);
                }
			}
		}
		
		#endregion

		#region オリジナル型定義

		/// <summary>
		/// 更新方法
		/// </summary>
		private enum EcUpdateMode
		{
			/// <summary>
			/// 初期化
			/// </summary>
			Initialize,
		}
		
		#endregion
	}
}
