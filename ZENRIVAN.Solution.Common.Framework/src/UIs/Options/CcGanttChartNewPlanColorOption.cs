/*
 * Lets the user edit ten colors for new plan tasks in the gantt chart (outline and fill for
 * normal, group, milestone and progress bars, the progress rate text, and the link line) and write
 * them back to the configuration section. The constructor copies the section's current colors into
 * the _colors array, indexed by EcIndex, before the designer controls are created. The Load event
 * then paints each swatch label's BackColor from that array, replacing the designer's placeholder
 * colors. The Setting and Default buttons change one array slot and repaint only that slot's label
 * through UpdateUserControl. Apply reads every label back into the array and then copies the array
 * into the section; in this class, no other method writes to the section.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.WinFramework.Utils;

using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
	/// <summary>
	/// ガントチャート新計画タスクのカラー設定ユーザコントロールです。
	/// </summary>
	public partial class CcGanttChartNewPlanColorOption : CcOptionUserControl
	{
		#region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Container for designer components; it starts as null and is released by Dispose only
        /// once it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Both conditions are needed: components may still be null, and when disposing is
            // false (the finalizer path) managed objects are left alone.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Always forwarded, whatever disposing is, so the base class can run its own cleanup.
            base.Dispose(disposing);
        }

		#endregion

		#region 定義

		/// <summary>
		/// ユーザコントロールの更新モードです。
		/// </summary>
		private enum EcUpdateMode
		{
			/// <summary>
			/// Initialize is the mode used on Load and repaints all ten swatch labels; every other
			/// member names the single swatch to repaint after its color slot has changed.
			/// </summary>
			Initialize,
			NormalLineColorUpdated,
			NormalFillColorUpdated,
			GroupLineColorUpdated,
			GroupFillColorUpdated,
			MilestoneLineColorUpdated,
			MilestoneFillColorUpdated,
			ProgressLineColorUpdated,
			ProgressFillColorUpdated,
			ProgressRateColorUpdated,
			/// <summary>
			/// Each *Updated member pairs with the EcIndex member of the same name. Adding a color
			/// needs a member here, a case in UpdateUserControl and a branch in both click
			/// handlers.
			/// </summary>
			LinkLineColorUpdated,
		}

		/// <summary>
		/// 配列添え字です。
		/// </summary>
		private enum EcIndex
		{
			/// <summary>
			/// Slot positions in _colors: NormalLineColor is 0 and LinkLineColor is 9.
			/// </summary>
			NormalLineColor,
			NormalFillColor,
			GroupLineColor,
			GroupFillColor,
			MilestoneLineColor,
			MilestoneFillColor,
			ProgressLineColor,
			ProgressFillColor,
			ProgressRateColor,
			LinkLineColor,

			/// <summary>
			/// Not a color. Its value, 10, equals the number of members above it and is used as the
			/// length of _colors, so it must stay last.
			/// </summary>
			Maximum,
		}

		#endregion

		#region 構築・破棄

		/// <summary>
		/// ガントチャート新計画タスクのカラー設定ユーザコントロール(CcGanttChartNewPlanColorOption)
		/// クラスの新しいインスタンスを構築します。
		/// </summary>
		public CcGanttChartNewPlanColorOption()
		{
			// インスタンスの初期化
			this.InitializeInstance();

			// コンポーネントの初期化
			this.InitializeComponent();
		}

		/// <summary>
		/// インスタンスを破棄します。
		/// </summary>
		~CcGanttChartNewPlanColorOption()
		{
			// このインスタンスをデストラクタから破棄
			this.Dispose( false );
		}

		/// <summary>
		/// インスタンスを破棄します。
		/// </summary>
		/// <param name="disposing">
		/// マネージリソースを破棄するならtrueを指定します。アンマネージリソースのみを破棄するならfalseです。
		/// </param>
		protected override void DisposeCore( bool disposing )
		{
			// マネージリソースを破棄する場合
			if( disposing ) {
				// インスタンスの破棄
				this.TerminateInstance();
			}

			// インスタンスの破棄
			base.DisposeCore( disposing );
		}

		#endregion

		#region 構築・破棄イベントハンドラ

		/// <summary>
		/// ロードイベントハンドラです。
		/// </summary>
		/// <param name="eSender">イベント発行元</param>
		/// <param name="e">イベントパラメータ</param>
		private void CcGanttChartNewPlanColorOption_Load( object eSender, EventArgs e )
		{
			// ユーザコントロールの初期化
			this.InitializeUserControl();
		}

		#endregion

		#region ユーザインターフェースイベントハンドラ

		/// <summary>
		/// 設定ボタンを押した時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発行者</param>
		/// <param name="e">イベントパラメータ</param>
		private void _btnColorSetting_Click( object sender, System.EventArgs e )
		{
			// Starts at the sentinel Maximum and is replaced by the slot of the matched button;
			// each of the ten Setting buttons wired in the designer matches exactly one branch
			// below.
			EcIndex eConData = EcIndex.Maximum;
			// Tells UpdateUserControl which single label to repaint once the new color has been
			// stored.
			EcUpdateMode eConMode = EcUpdateMode.Initialize;
			// 計画タスク 標準 外枠色 - 設定 の場合
			if( (Object)sender == (Object)this._btnNormalLineColorSetting ) {
				// Example: the normal outline Setting button selects slot 0, so the dialog
				// receives _colors[0], and only _lblNormalLineColor is repainted afterwards.
				eConData = EcIndex.NormalLineColor;
				eConMode = EcUpdateMode.NormalLineColorUpdated;
			}
			// 計画タスク 標準 内部色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnNormalFillColorSetting ) {
				eConData = EcIndex.NormalFillColor;
				eConMode = EcUpdateMode.NormalFillColorUpdated;
			}
			// 計画タスク グループ 外枠色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnGroupLineColorSetting ) {
				eConData = EcIndex.GroupLineColor;
				eConMode = EcUpdateMode.GroupLineColorUpdated;
			}
			// 計画タスク グループ 内部色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnGroupFillColorSetting ) {
				eConData = EcIndex.GroupFillColor;
				eConMode = EcUpdateMode.GroupFillColorUpdated;
			}
			// 計画タスク マイルストーン 外枠色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnMilestoneLineColorSetting ) {
				eConData = EcIndex.MilestoneLineColor;
				eConMode = EcUpdateMode.MilestoneLineColorUpdated;
			}
			// 計画タスク マイルストーン 内部色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnMilestoneFillColorSetting ) {
				eConData = EcIndex.MilestoneFillColor;
				eConMode = EcUpdateMode.MilestoneFillColorUpdated;
			}
			// 計画タスク 進捗 外枠色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnProgressLineColorSetting ) {
				eConData = EcIndex.ProgressLineColor;
				eConMode = EcUpdateMode.ProgressLineColorUpdated;
			}
			// 計画タスク 進捗 内部色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnProgressFillColorSetting ) {
				eConData = EcIndex.ProgressFillColor;
				eConMode = EcUpdateMode.ProgressFillColorUpdated;
			}
			// 計画タスク 進捗 率 文字色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnProgressRateColorSetting ) {
				eConData = EcIndex.ProgressRateColor;
				eConMode = EcUpdateMode.ProgressRateColorUpdated;
			}
			// 計画タスク リンク 線色 - 設定 の場合
			else if( (Object)sender == (Object)this._btnLinkLineColorSetting ) {
				eConData = EcIndex.LinkLineColor;
				eConMode = EcUpdateMode.LinkLineColorUpdated;
			}

			// The dialog is given the slot's current color, so it reflects the latest choice,
			// including any default restored since Load.
			Color shColor = CgDialogUtil.ShowColorDialog( this, this._colors[(int)eConData], true );
			// An empty Color result is treated as no choice: the array slot and its label both
			// keep their previous color.
			if( !shColor.IsEmpty ) {
				// The slot is written before UpdateUserControl because the Set*LabelBack method it
				// calls reads this slot to paint the label.
				this._colors[(int)eConData] = shColor;
				this.UpdateUserControl( eConMode );
			}
		}

		/// <summary>
		/// 既定色ボタンを押した時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発行者</param>
		/// <param name="e">イベントパラメータ</param>
		private void _btnColorDefault_Click( object sender, System.EventArgs e )
		{
			// Stays Initialize if the sender matches no branch; UpdateUserControl then repaints
			// all ten labels from the array.
			EcUpdateMode eConMode = EcUpdateMode.Initialize;
			// 計画タスク 標準 外枠色 - 既定色 の場合
			if( (Object)sender == (Object)this._btnNormalLineColorDefault ) {
				// The value comes from the section's Default* property, not from the designer's
				// placeholder color. The user's earlier choice for this slot is dropped, but the
				// section's current color is not changed until Apply.
				this._colors[(int)EcIndex.NormalLineColor] = this._newPlanColorSection.DefaultNormalLineColor;
				eConMode = EcUpdateMode.NormalLineColorUpdated;
			}
			// 計画タスク 標準 内部色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnNormalFillColorDefault ) {
				this._colors[(int)EcIndex.NormalFillColor] = this._newPlanColorSection.DefaultNormalFillColor;
				eConMode = EcUpdateMode.NormalFillColorUpdated;
			}
			// 計画タスク グループ 外枠色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnGroupLineColorDefault ) {
				this._colors[(int)EcIndex.GroupLineColor] = this._newPlanColorSection.DefaultGroupLineColor;
				eConMode = EcUpdateMode.GroupLineColorUpdated;
			}
			// 計画タスク グループ 内部色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnGroupFillColorDefault ) {
				this._colors[(int)EcIndex.GroupFillColor] = this._newPlanColorSection.DefaultGroupFillColor;
				eConMode = EcUpdateMode.GroupFillColorUpdated;
			}
			// 計画タスク マイルストーン 外枠色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnMilestoneLineColorDefault ) {
				this._colors[(int)EcIndex.MilestoneLineColor] = this._newPlanColorSection.DefaultMilestoneLineColor;
				eConMode = EcUpdateMode.MilestoneLineColorUpdated;
			}
			// 計画タスク マイルストーン 内部色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnMilestoneFillColorDefault ) {
				this._colors[(int)EcIndex.MilestoneFillColor] = this._newPlanColorSection.DefaultMilestoneFillColor;
				eConMode = EcUpdateMode.MilestoneFillColorUpdated;
			}
			// 計画タスク 進捗 外枠色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnProgressLineColorDefault ) {
				this._colors[(int)EcIndex.ProgressLineColor] = this._newPlanColorSection.DefaultProgressLineColor;
				eConMode = EcUpdateMode.ProgressLineColorUpdated;
			}
			// 計画タスク 進捗 内部色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnProgressFillColorDefault ) {
				this._colors[(int)EcIndex.ProgressFillColor] = this._newPlanColorSection.DefaultProgressFillColor;
				eConMode = EcUpdateMode.ProgressFillColorUpdated;
			}
			// 計画タスク 進捗 率 文字色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnProgressRateColorDefault ) {
				this._colors[(int)EcIndex.ProgressRateColor] = this._newPlanColorSection.DefaultProgressRateColor;
				eConMode = EcUpdateMode.ProgressRateColorUpdated;
			}
			// 計画タスク リンク 線色 - 既定色 の場合
			else if( (Object)sender == (Object)this._btnLinkLineColorDefault ) {
				this._colors[(int)EcIndex.LinkLineColor] = this._newPlanColorSection.DefaultLinkLineColor;
				eConMode = EcUpdateMode.LinkLineColorUpdated;
			}
			// Runs after every branch, so the label shows the restored default at once.
			this.UpdateUserControl( eConMode );
		}

		#endregion

		#region 更新

		/// <summary>
		/// 編集結果を保存します。
		/// </summary>
		public override void Apply()
		{
			// Copies each label's BackColor back into _colors. UpdateUserControl keeps the labels
			// in step with the array, so normally this writes back the same values.
			this.GetUserControlData();
			// Must run after GetUserControlData so that the section receives exactly the colors
			// the labels show.
			this.ApplyData();
		}

		#endregion

		#region インスタンスの初期化・破棄

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		private void InitializeInstance()
		{
			// The section is fetched once and kept. Default clicks read its Default* properties,
			// and Apply writes into this same instance.
			IcNewPlanColorSection newPlanColorSection = CcConfigurationUtil.GanttChart.NewPlanColorSection;
			this._newPlanColorSection = newPlanColorSection;
			// Sized by EcIndex.Maximum, giving one slot per color (ten in all).
			this._colors = new Color[(int)EcIndex.Maximum];
			// Runs from the constructor before InitializeComponent, so the array is filled before
			// any label exists; the labels first receive these values on Load.
			this._colors[(int)EcIndex.NormalLineColor] = newPlanColorSection.NormalLineColor;
			this._colors[(int)EcIndex.NormalFillColor] = newPlanColorSection.NormalFillColor;
			this._colors[(int)EcIndex.GroupLineColor] = newPlanColorSection.GroupLineColor;
			this._colors[(int)EcIndex.GroupFillColor] = newPlanColorSection.GroupFillColor;
			this._colors[(int)EcIndex.MilestoneLineColor] = newPlanColorSection.MilestoneLineColor;
			this._colors[(int)EcIndex.MilestoneFillColor] = newPlanColorSection.MilestoneFillColor;
			this._colors[(int)EcIndex.ProgressLineColor] = newPlanColorSection.ProgressLineColor;
			this._colors[(int)EcIndex.ProgressFillColor] = newPlanColorSection.ProgressFillColor;
			this._colors[(int)EcIndex.ProgressRateColor] = newPlanColorSection.ProgressRateColor;
			this._colors[(int)EcIndex.LinkLineColor] = newPlanColorSection.LinkLineColor;
		}

		/// <summary>
		/// インスタンスを終了します。
		/// </summary>
		private void TerminateInstance()
		{
			// 情報の破棄
			this._newPlanColorSection = null;
			// After this, both references are null, so the click handlers and Apply must not run
			// on a disposed control.
			this._colors = null;
		}

		#endregion

		#region 設定処理

		/// <summary>
		/// 標準色の外枠色の設定を適用します。
		/// </summary>
		private void ApplyNormalLineColor()
		{
			// Writes through the section's property setter. This method and the nine like it below
			// are called only from ApplyData.
			this._newPlanColorSection.NormalLineColor = this._colors[(int)EcIndex.NormalLineColor];
		}

		/// <summary>
		/// 標準色の内部色の設定を適用します。
		/// </summary>
		private void ApplyNormalFillColor()
		{
			this._newPlanColorSection.NormalFillColor = this._colors[(int)EcIndex.NormalFillColor];
		}

		/// <summary>
		/// グループ色の外枠色の設定を適用します。
		/// </summary>
		private void ApplyGroupLineColor()
		{
			this._newPlanColorSection.GroupLineColor = this._colors[(int)EcIndex.GroupLineColor];
		}

		/// <summary>
		/// グループ色の内部色の設定を適用します。
		/// </summary>
		private void ApplyGroupFillColor()
		{
			this._newPlanColorSection.GroupFillColor = this._colors[(int)EcIndex.GroupFillColor];
		}

		/// <summary>
		/// マイルストーン色の外枠色の設定を適用します。
		/// </summary>
		private void ApplyMilestoneLineColor()
		{
			this._newPlanColorSection.MilestoneLineColor = this._colors[(int)EcIndex.MilestoneLineColor];
		}

		/// <summary>
		/// マイルストーン色の内部色の設定を適用します。
		/// </summary>
		private void ApplyMilestoneFillColor()
		{
			this._newPlanColorSection.MilestoneFillColor = this._colors[(int)EcIndex.MilestoneFillColor];
		}

		/// <summary>
		/// 進捗の外枠色の設定を適用します。
		/// </summary>
		private void ApplyProgressLineColor()
		{
			this._newPlanColorSection.ProgressLineColor = this._colors[(int)EcIndex.ProgressLineColor];
		}

		/// <summary>
		/// 進捗の内部色の設定を適用します。
		/// </summary>
		private void ApplyProgressFillColor()
		{
			this._newPlanColorSection.ProgressFillColor = this._colors[(int)EcIndex.ProgressFillColor];
		}

		/// <summary>
		/// 進捗の率の文字色の設定を適用します。
		/// </summary>
		private void ApplyProgressRateColor()
		{
			this._newPlanColorSection.ProgressRateColor = this._colors[(int)EcIndex.ProgressRateColor];
		}

		/// <summary>
		/// リンクの線色の設定を適用します。
		/// </summary>
		private void ApplyLinkLineColor()
		{
			// Uses the same slot that the link Setting and Default buttons update.
			this._newPlanColorSection.LinkLineColor = this._colors[(int)EcIndex.LinkLineColor];
		}

		/// <summary>
		/// 設定を適用します。
		/// </summary>
		private void ApplyData()
		{
			// Each helper copies one array slot into the section property of the same name,
			// covering all ten EcIndex slots.
			this.ApplyNormalLineColor();
			this.ApplyNormalFillColor();
			this.ApplyGroupLineColor();
			this.ApplyGroupFillColor();
			this.ApplyMilestoneLineColor();
			this.ApplyMilestoneFillColor();
			this.ApplyProgressLineColor();
			this.ApplyProgressFillColor();
			this.ApplyProgressRateColor();
			this.ApplyLinkLineColor();
		}

		#endregion

		#region ユーザコントロールの初期化・更新

		/// <summary>
		/// ユーザコントロールを初期化します。
		/// </summary>
		private void InitializeUserControl()
		{
			// Runs from the Load event, after InitializeComponent, so the designer's placeholder
			// BackColors (black, white, and the 100/150/250 fill) are replaced by the configured
			// colors.
			this.UpdateUserControl( EcUpdateMode.Initialize );
		}

		/// <summary>
		/// ユーザコントロールを更新します。
		/// </summary>
		private void UpdateUserControl( EcUpdateMode updateMode )
		{
			// A mode with no case here falls through the switch and repaints nothing.
			switch( updateMode ) {
				// 初期化
				case EcUpdateMode.Initialize:
					// Initialize repaints every label; each other case repaints only one label, so
					// a single color change leaves the other swatches untouched.
					this.SetNormalLineColorLabelBack();
					this.SetNormalFillColorLabelBack();
					this.SetGroupLineColorLabelBack();
					this.SetGroupFillColorLabelBack();
					this.SetMilestoneLineColorLabelBack();
					this.SetMilestoneFillColorLabelBack();
					this.SetProgressLineColorLabelBack();
					this.SetProgressFillColorLabelBack();
					this.SetProgressRateColorLabelBack();
					this.SetLinkLineColorLabelBack();
					break;
				// 計画タスク 標準 外枠色 - 変曲
				case EcUpdateMode.NormalLineColorUpdated:
					this.SetNormalLineColorLabelBack();
					break;
				// 計画タスク 標準 内部色 - 変曲
				case EcUpdateMode.NormalFillColorUpdated:
					this.SetNormalFillColorLabelBack();
					break;
				// 計画タスク グループ 外枠色 - 変曲
				case EcUpdateMode.GroupLineColorUpdated:
					this.SetGroupLineColorLabelBack();
					break;
				// 計画タスク グループ 内部色 - 変曲
				case EcUpdateMode.GroupFillColorUpdated:
					this.SetGroupFillColorLabelBack();
					break;
				// 計画タスク マイルストーン 外枠色 - 変曲
				case EcUpdateMode.MilestoneLineColorUpdated:
					this.SetMilestoneLineColorLabelBack();
					break;
				// 計画タスク マイルストーン 内部色 - 変曲
				case EcUpdateMode.MilestoneFillColorUpdated:
					this.SetMilestoneFillColorLabelBack();
					break;
				// 計画タスク 進捗 外枠色 - 変曲
				case EcUpdateMode.ProgressLineColorUpdated:
					this.SetProgressLineColorLabelBack();
					break;
				// 計画タスク 進捗 内部色 - 変曲
				case EcUpdateMode.ProgressFillColorUpdated:
					this.SetProgressFillColorLabelBack();
					break;
				// 計画タスク 進捗 率 文字色 - 変曲
				case EcUpdateMode.ProgressRateColorUpdated:
					this.SetProgressRateColorLabelBack();
					break;
				// 計画タスク リンク 線色 - 変曲
				case EcUpdateMode.LinkLineColorUpdated:
					this.SetLinkLineColorLabelBack();
					break;
			}
		}

		/// <summary>
		/// ユーザコントロールからデータを取得します。
		/// </summary>
		private void GetUserControlData()
		{
			// Reverses the Set methods: each label's BackColor is copied into its slot, so the
			// labels are what Apply saves.
			this.GetNormalLineColorLabelBack();
			this.GetNormalFillColorLabelBack();
			this.GetGroupLineColorLabelBack();
			this.GetGroupFillColorLabelBack();
			this.GetMilestoneLineColorLabelBack();
			this.GetMilestoneFillColorLabelBack();
			this.GetProgressLineColorLabelBack();
			this.GetProgressFillColorLabelBack();
			this.GetProgressRateColorLabelBack();
			this.GetLinkLineColorLabelBack();
		}

		/// <summary>
		/// 標準色の外枠色の表示色を設定します。
		/// </summary>
		private void SetNormalLineColorLabelBack()
		{
			// Each Set/Get pair moves one color between its _colors slot and its label, with both
			// methods using the same EcIndex value; a new color needs a matching pair.
			this._lblNormalLineColor.BackColor = this._colors[(int)EcIndex.NormalLineColor];
		}

		/// <summary>
		/// 標準色の外枠色の表示色を取得します。
		/// </summary>
		private void GetNormalLineColorLabelBack()
		{
			// Inverse of the method above; called only from GetUserControlData when Apply runs.
			this._colors[(int)EcIndex.NormalLineColor] = this._lblNormalLineColor.BackColor;
		}

		/// <summary>
		/// 標準色の内部色の表示色を設定します。
		/// </summary>
		private void SetNormalFillColorLabelBack()
		{
			this._lblNormalFillColor.BackColor = this._colors[(int)EcIndex.NormalFillColor];
		}

		/// <summary>
		/// 標準色の内部色の表示色を取得します。
		/// </summary>
		private void GetNormalFillColorLabelBack()
		{
			this._colors[(int)EcIndex.NormalFillColor] = this._lblNormalFillColor.BackColor;
		}

		/// <summary>
		/// グループ色の外枠色の表示色を設定します。
		/// </summary>
		private void SetGroupLineColorLabelBack()
		{
			// The group outline label is reached through UpdateUserControl from
			// GroupLineColorUpdated and from Initialize.
			this._lblGroupLineColor.BackColor = this._colors[(int)EcIndex.GroupLineColor];
		}

		/// <summary>
		/// グループ色の外枠色の表示色を取得します。
		/// </summary>
		private void GetGroupLineColorLabelBack()
		{
			this._colors[(int)EcIndex.GroupLineColor] = this._lblGroupLineColor.BackColor;
		}

		/// <summary>
		/// グループ色の内部色の表示色を設定します。
		/// </summary>
		private void SetGroupFillColorLabelBack()
		{
			this._lblGroupFillColor.BackColor = this._colors[(int)EcIndex.GroupFillColor];
		}

		/// <summary>
		/// グループ色の内部色の表示色を取得します。
		/// </summary>
		private void GetGroupFillColorLabelBack()
		{
			this._colors[(int)EcIndex.GroupFillColor] = this._lblGroupFillColor.BackColor;
		}

		/// <summary>
		/// マイルストーン色の外枠色の表示色を設定します。
		/// </summary>
		private void SetMilestoneLineColorLabelBack()
		{
			this._lblMilestoneLineColor.BackColor = this._colors[(int)EcIndex.MilestoneLineColor];
		}

		/// <summary>
		/// マイルストーン色の外枠色の表示色を取得します。
		/// </summary>
		private void GetMilestoneLineColorLabelBack()
		{
			this._colors[(int)EcIndex.MilestoneLineColor] = this._lblMilestoneLineColor.BackColor;
		}

		/// <summary>
		/// マイルストーン色の内部色の表示色を設定します。
		/// </summary>
		private void SetMilestoneFillColorLabelBack()
		{
			this._lblMilestoneFillColor.BackColor = this._colors[(int)EcIndex.MilestoneFillColor];
		}

		/// <summary>
		/// マイルストーン色の内部色の表示色を取得します。
		/// </summary>
		private void GetMilestoneFillColorLabelBack()
		{
			this._colors[(int)EcIndex.MilestoneFillColor] = this._lblMilestoneFillColor.BackColor;
		}

		/// <summary>
		/// 進捗の外枠色の表示色を設定します。
		/// </summary>
		private void SetProgressLineColorLabelBack()
		{
			this._lblProgressLineColor.BackColor = this._colors[(int)EcIndex.ProgressLineColor];
		}

		/// <summary>
		/// 進捗の外枠色の表示色を取得します。
		/// </summary>
		private void GetProgressLineColorLabelBack()
		{
			this._colors[(int)EcIndex.ProgressLineColor] = this._lblProgressLineColor.BackColor;
		}

		/// <summary>
		/// 進捗の内部色の表示色を設定します。
		/// </summary>
		private void SetProgressFillColorLabelBack()
		{
			this._lblProgressFillColor.BackColor = this._colors[(int)EcIndex.ProgressFillColor];
		}

		/// <summary>
		/// 進捗の内部色の表示色を取得します。
		/// </summary>
		private void GetProgressFillColorLabelBack()
		{
			this._colors[(int)EcIndex.ProgressFillColor] = this._lblProgressFillColor.BackColor;
		}

		/// <summary>
		/// 進捗の率の文字色の表示色を設定します。
		/// </summary>
		private void SetProgressRateColorLabelBack()
		{
			// The rate text color is previewed as the label's background, in the same way as every
			// other swatch.
			this._lblProgressRateColor.BackColor = this._colors[(int)EcIndex.ProgressRateColor];
		}

		/// <summary>
		/// 進捗の率の文字色の表示色を取得します。
		/// </summary>
		private void GetProgressRateColorLabelBack()
		{
			this._colors[(int)EcIndex.ProgressRateColor] = this._lblProgressRateColor.BackColor;
		}

		/// <summary>
		/// リンクの線色の表示色を設定します。
		/// </summary>
		private void SetLinkLineColorLabelBack()
		{
			this._lblLinkLineColor.BackColor = this._colors[(int)EcIndex.LinkLineColor];
		}

		/// <summary>
		/// リンクの線色の表示色を取得します。
		/// </summary>
		private void GetLinkLineColorLabelBack()
		{
			// Last of the Get methods. Together with the nine above, it lets GetUserControlData
			// cover all ten slots before ApplyData runs.
			this._colors[(int)EcIndex.LinkLineColor] = this._lblLinkLineColor.BackColor;
		}

		#endregion

		#region 情報

		/// <summary>
		/// ガントチャートの計画タスクの色セクション情報の参照です。
		/// </summary>
		private IcNewPlanColorSection _newPlanColorSection = null;

		/// <summary>
		/// 色の配列です。
		/// </summary>
		private Color[] _colors = null;

		#endregion
	}
}
