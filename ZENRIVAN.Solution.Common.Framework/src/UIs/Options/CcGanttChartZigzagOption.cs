/*
 * Options page for the Gantt chart zigzag line, where the user picks its colour and one of three
 * thicknesses. The constructor copies the current colour and thickness from the shared zigzag
 * section into fields. The Load event fills the controls from those fields. The colour buttons
 * change only the field and repaint the swatch. Apply reads the combo box into the thickness field
 * and writes both fields back to the section, so the configuration is left as it was until Apply
 * is called.
 */
using ZENRIVAN.General.ComFramework.Utils;
using ZENRIVAN.General.WinFramework.Utils;
using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    public class CcGanttChartZigzagOption : CcOptionUserControl
    {
        #region 型

        /// <summary>
        /// Chooses how much of the page UpdateUserControl refreshes.
        /// </summary>
        private enum EcUpdateMode
        {
            Initialize,
            ColorUpdated,
        }

        #endregion

        #region 定数

        /// <summary>
        /// An item's position in this array is its combo box index, which is cast to and from
        /// EcZigzagThickness. The order must therefore match the enum's integer values.
        /// </summary>
        private readonly string[] _THICKNESS = { "細", "中", "太" };

        #endregion

        #region 変数

        private IContainer components = null;

        private GroupBox _gbColor;
        private Button _btnColorDefault;
        private Button _btnColorSetting;
        private Label _lblColor;
        private GroupBox _gbThickness;
        private ComboBox _cbThickness;

        private IcZigzagSection _zigzagSection;

        private Color _color;
        private EcZigzagThickness _thickness;

        #endregion

        #region 構築／消滅

        /// <summary>
        /// InitializeInstance runs before InitializeComponent, so the fields hold the configuration
        /// values before the controls exist. The controls themselves are filled only on Load.
        /// </summary>
        public CcGanttChartZigzagOption()
        {
            // インスタンスを初期化
            this.InitializeInstance();

            // コンポーネントを初期化
            this.InitializeComponent();
        }

        ~CcGanttChartZigzagOption()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Clears the section reference; the designer components are released separately in
        /// Dispose(bool).
        /// </summary>
        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                // インスタンスを終了
                this.TerminateInstance();
            }
            base.DisposeCore(disposing);
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then defers to the base.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region イベント

        private void CcGanttChartZigzagOption_Load(object sender, EventArgs e)
        {
            // ユーザーコントロールを初期化
            this.InitializeUserControl();
        }

        private void _btnColorSetting_Click(object sender, EventArgs e)
        {
            // An empty Color is treated as no choice and keeps the current colour and swatch.
            Color newColor = CgDialogUtil.ShowColorDialog(this, _color, true);
            if (!newColor.IsEmpty)
            {
                // 色
                _color = newColor;

                // ユーザーコントロールを修正
                this.UpdateUserControl(EcUpdateMode.ColorUpdated);
            }
        }

        /// <summary>
        /// The section's DefaultColor is copied only into the field; the section's Color changes on
        /// Apply.
        /// </summary>
        private void _btnColorDefault_Click(object sender, EventArgs e)
        {
            // 色
            _color = _zigzagSection.DefaultColor;

            // ユーザーコントロールを修正
            this.UpdateUserControl(EcUpdateMode.ColorUpdated);
        }
            
        #endregion

        #region メソッド

        /// <summary>
        /// The combo box is read before anything is written, so the thickness written is the user's
        /// current choice.
        /// </summary>
        public override void Apply()
        {
            // ユーザーコントロールのデータを取得
            this.GetUserControlData();

            // データをアプリケーションに適用
            this.ApplyData();
        }

        #endregion

        #region 実装
        
        // インスタンスを初期化
        private void InitializeInstance()
        {
            _zigzagSection = CcConfigurationUtil.GanttChart.ZigzagSection;
            _color = _zigzagSection.Color;
            _thickness = _zigzagSection.Thickness;
        }

        // インスタンスを終了
        private void TerminateInstance()
        {
            _zigzagSection = null;
        }

        // 色を適用
        private void ApplyColor()
        {
            _zigzagSection.Color = _color;
        }

        // 太さを適用
        private void ApplyThickness()
        {
            _zigzagSection.Thickness = _thickness;
        }

        // データを適用
        private void ApplyData()
        {
            ApplyColor();
            ApplyThickness();
        }

        // ユーザーコントロールを初期化
        private void InitializeUserControl()
        {
            this.UpdateUserControl(EcUpdateMode.Initialize);
        }

        // ユーザーコントロールを修正
        private void UpdateUserControl(EcUpdateMode updateMode)
        {
            // Initialize adds the thickness items, so it must run only once; calling it again
            // would add the three labels a second time. ColorUpdated only repaints the swatch.
            switch (updateMode)
            {
                case EcUpdateMode.Initialize:
                    {
                        // 色のラベルをセット
                        this.SetColorLabelBack();

                        // 太さのコンボボックス項目の追加
                        this.SetThicknessComboBoxItems();

                        // 太さのコンボボックス選択項目の指定
                        this.SetThicknessComboBoxSelectedIndex();

                    }
                    break;

                case EcUpdateMode.ColorUpdated:
                    {
                        // 色のラベルをセット
                        this.SetColorLabelBack();
                        
                    }
                    break;
            }
        }

        // ユーザーコントロールのデータを取得
        private void GetUserControlData()
        {
            // 太さのコンボボックス選択項目の指定を取得
            this.GetThicknessComboBoxSelectedIndex();
        }

        // 色のラベルをセット
        private void SetColorLabelBack()
        {
            _lblColor.BackColor = _color;
        }

        // 太さのコンボボックス項目の追加
        private void SetThicknessComboBoxItems()
        {
            _cbThickness.Items.AddRange(_THICKNESS);
        }

        // 太さのコンボボックス選択項目の指定
        private void SetThicknessComboBoxSelectedIndex()
        {
            // The enum's integer value is used directly as the index; a value outside 0 to 2 makes
            // SelectedIndex throw ArgumentOutOfRangeException.
            _cbThickness.SelectedIndex = (int)_thickness;
        }

        // 太さのコンボボックス選択項目の指定を取得
        private void GetThicknessComboBoxSelectedIndex()
        {
            // SelectedIndex is -1 when nothing is selected; ToEnum is given Middle as its fallback
            // value.
            int index = _cbThickness.SelectedIndex;
            _thickness = CgConvertUtil.ToEnum<EcZigzagThickness>(index, EcZigzagThickness.Middle);
        }

        #endregion

        #region コンポーネントデザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._gbColor = new System.Windows.Forms.GroupBox();
            this._btnColorDefault = new System.Windows.Forms.Button();
            this._btnColorSetting = new System.Windows.Forms.Button();
            this._lblColor = new System.Windows.Forms.Label();
            this._gbThickness = new System.Windows.Forms.GroupBox();
            this._cbThickness = new System.Windows.Forms.ComboBox();
            this._gbColor.SuspendLayout();
            this._gbThickness.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbColor
            // 
            this._gbColor.Controls.Add(this._btnColorDefault);
            this._gbColor.Controls.Add(this._btnColorSetting);
            this._gbColor.Controls.Add(this._lblColor);
            this._gbColor.Location = new System.Drawing.Point(2, 2);
            this._gbColor.Name = "_gbColor";
            this._gbColor.Size = new System.Drawing.Size(375, 46);
            this._gbColor.TabIndex = 1;
            this._gbColor.TabStop = false;
            this._gbColor.Text = "色";
            // 
            // _btnColorDefault
            // 
            this._btnColorDefault.Location = new System.Drawing.Point(104, 16);
            this._btnColorDefault.Name = "_btnColorDefault";
            this._btnColorDefault.Size = new System.Drawing.Size(60, 23);
            this._btnColorDefault.TabIndex = 2;
            this._btnColorDefault.Text = "既定色";
            this._btnColorDefault.UseVisualStyleBackColor = true;
            this._btnColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
            // 
            // _btnColorSetting
            // 
            this._btnColorSetting.Location = new System.Drawing.Point(51, 16);
            this._btnColorSetting.Name = "_btnColorSetting";
            this._btnColorSetting.Size = new System.Drawing.Size(48, 23);
            this._btnColorSetting.TabIndex = 1;
            this._btnColorSetting.Text = "設定";
            this._btnColorSetting.UseVisualStyleBackColor = true;
            this._btnColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
            // 
            // _lblColor
            // 
            this._lblColor.BackColor = System.Drawing.Color.Red;
            this._lblColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblColor.Location = new System.Drawing.Point(24, 18);
            this._lblColor.Name = "_lblColor";
            this._lblColor.Size = new System.Drawing.Size(20, 20);
            this._lblColor.TabIndex = 0;
            // 
            // _gbThickness
            // 
            this._gbThickness.Controls.Add(this._cbThickness);
            this._gbThickness.Location = new System.Drawing.Point(2, 58);
            this._gbThickness.Name = "_gbThickness";
            this._gbThickness.Size = new System.Drawing.Size(375, 46);
            this._gbThickness.TabIndex = 2;
            this._gbThickness.TabStop = false;
            this._gbThickness.Text = "太さ";
            // 
            // _cbThickness
            // 
            this._cbThickness.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbThickness.FormattingEnabled = true;
            this._cbThickness.Location = new System.Drawing.Point(24, 17);
            this._cbThickness.Name = "_cbThickness";
            this._cbThickness.Size = new System.Drawing.Size(45, 20);
            this._cbThickness.TabIndex = 0;
            // 
            // CcGanttChartZigzagOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbThickness);
            this.Controls.Add(this._gbColor);
            this.Name = "CcGanttChartZigzagOption";
            this.Size = new System.Drawing.Size(380, 405);
            this.Load += new System.EventHandler(this.CcGanttChartZigzagOption_Load);
            this._gbColor.ResumeLayout(false);
            this._gbThickness.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
