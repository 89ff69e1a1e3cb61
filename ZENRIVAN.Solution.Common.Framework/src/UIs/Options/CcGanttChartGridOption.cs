/*
 * An options page for the Gantt chart grid: it edits the grid line style and the holiday color.
 * The constructor copies both values from the configuration grid section into fields, and Load
 * shows them in the radio buttons and the color label. The color buttons change only the field and
 * the label; a dialog result that is an empty Color leaves the field as it is. Nothing reaches the
 * configuration until Apply, which first reads the selected radio button into the line-style field
 * and then writes both fields back to the section. Managed disposal clears the section reference,
 * so Apply must not be called after the control has been disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZENRIVAN.General.ComFramework.Loggers;

using ZENRIVAN.Solution.Common.Framework.Configurations;
using ZENRIVAN.Solution.Common.Framework.Configurations.GanttCharts;

namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
    /// <summary>
    /// ガントチャートオプションユーザコントロールクラスです。
    /// </summary>
    public class CcGanttChartGridOption : CcOptionUserControl
    {
        // ========================================================================
        // コンストラクタ
        // ========================================================================

        /// <summary>
        /// ガントチャートオプションユーザコントロールクラスのインスタンスを初期化します。
        /// </summary>
        public CcGanttChartGridOption()
        {
            // インスタンスを初期化します。
            InitializeInstance();

            // ウィンドウコンポーネントを初期化します。
            InitializeComponent();
        }

        /// <summary>
        /// ガントチャートオプションユーザコントロールクラスのインスタンスを解放します。
        /// </summary>
        ~CcGanttChartGridOption()
        {
            // インスタンスを解放します。
            Dispose(false);
        }


        // ========================================================================
        // 継承メソッド
        // ========================================================================

        /// <summary>
        /// このインスタンスが使用しているリソースに関連付けられているアンマネージリソースを解放し、オプションでマネージリソースを解放します。
        /// </summary>
        /// <param name="disposing">true の場合は、マネージリソースとアンマネージリソースを解放します。false の場合は、アンマネージリソースだけを解放します。</param>
        protected override void DisposeCore(
            bool disposing
            )
        {
            // The grid section is dropped only on the managed path; the finalizer passes false.
            if (disposing) {
                // インスタンスを終了します。
                TerminateInstance();
            }

            // Base cleanup runs in both cases, after this class's own cleanup.
            base.DisposeCore(disposing);
        }


        // ========================================================================
        // イベントメソッド
        // ========================================================================

        /// <summary>
        /// ユーザコントロールの読み込み時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void CcGanttChartGridOption_Load(object sender, EventArgs e)
        {
            // ユーザコントロールを初期化する
            InitializeUserControl();
        }

        /// <summary>
        /// 休日色ボタンのクリック時処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void _btnHolidayColorSetting_Click(object sender, EventArgs e)
        {
            // 休日色設定ダイアログボックスを表示する
            Color color = ZENRIVAN.General.WinFramework.Utils.CgDialogUtil.ShowColorDialog(this, _holidayColor, true);

            // データが指定されていた場合
            if (color.IsEmpty == false) {
                // 休日色を反映する
                _holidayColor = color;

                // ユーザコントロールを更新する
                UpdateUserControl(EcUpdateMode.HolidayColorUpdated);
            }
        }

        /// <summary>
        /// 休日色既定値ボタンのクリック時処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元のインスタンス</param>
        /// <param name="e">イベント引数</param>
        private void _btnHolidayColorDefault_Click(object sender, System.EventArgs e)
        {
            // 休日色を既定値に戻す
            _holidayColor = _gridSection.DefaultHolidayColor;

            // ユーザコントロールを更新する
            UpdateUserControl(EcUpdateMode.HolidayColorUpdated);
        }

        /// <summary>
        /// 指定されたデータを保存します。
        /// </summary>
        public override void Apply()
        {
            // 画面からガント情報を取得する
            GetUserControlData();

            // データを保存する
            ApplyData();
        }

        // ========================================================================
        // 内部メソッド
        // ========================================================================

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private void InitializeInstance()
        {
            // 構成情報のガント情報を取得する
            _gridSection = CcConfigurationUtil.GanttChart.GridSection;

            // ライン線スタイルを取得する
            _lineStyle = _gridSection.LineStyle;

            // 休日色を取得する
            _holidayColor = _gridSection.HolidayColor;
        }

        /// <summary>
        /// インスタンスを終了します。
        /// </summary>
        private void TerminateInstance()
        {
            // ガント情報を解放する
            _gridSection = null;
        }

        /// <summary>
        /// ライン線スタイルを反映する
        /// </summary>
        private void ApplyLineStyle()
        {
            // ライン線スタイルを反映する
            _gridSection.LineStyle = _lineStyle;
        }

        /// <summary>
        /// 休日色を反映する
        /// </summary>
        private void ApplyHolidayColor()
        {
            // 休日色を反映する
            _gridSection.HolidayColor = _holidayColor;
        }


        /// <summary>
        /// 指定されたデータを保存します。
        /// </summary>
        private void ApplyData()
        {
            // ライン線スタイルを反映する
            ApplyLineStyle();

            // 休日色を反映する
            ApplyHolidayColor();
        }

        /// <summary>
        /// ユーザコントロールを初期化します。
        /// </summary>
        private void InitializeUserControl()
        {
            // ユーザコントロールを更新する
            UpdateUserControl(EcUpdateMode.Initialize);
        }

        /// <summary>
        /// 指定された更新モードに基づいて、ユーザコントロールを更新します。
        /// </summary>
        /// <param name="updateMode">更新モードです。</param>
        private void UpdateUserControl(
            EcUpdateMode updateMode
            )
        {
            // There is no default case, so any mode not listed below does not change the controls.
            switch (updateMode) {
            #region EcUpdateMode.Initialize (初期化)
            // Initialize refreshes both the radio buttons and the label from the fields loaded
            // from configuration.
            case EcUpdateMode.Initialize:
                // ラインスタイルのオプションを適切に設定する
                SetLineStyleRadioChecked();

                // 休日色を設定する
                SetHolidayColorLabelBack();
                // The break keeps this case from falling into the color-only case.
                break;
            #endregion

            #region EcUpdateMode.HolidayColorUpdated (休日色を設定)
            // A color change updates only the label, so a radio choice the user has not yet
            // applied is not overwritten.
            case EcUpdateMode.HolidayColorUpdated:
                // 休日色を設定する
                SetHolidayColorLabelBack();
                // The line-style radios are left as the user set them.
                break;
            #endregion

            }
        }

        /// <summary>
        /// 画面から指定できる値を取得します。
        /// </summary>
        private void GetUserControlData()
        {
            // ラインスタイルのオプション指定を取得する
            GetLineStyleRadioChecked();
        }

        /// <summary>
        /// ラインスタイルのオプションを設定します。
        /// </summary>
        private void SetLineStyleRadioChecked()
        {
            // Each button is compared on its own. If _lineStyle matches none of the four values,
            // no button ends up checked, and a later Apply would then store Both.
            _rbLineStyleBoth.Checked = (_lineStyle == ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Both) ? true : false;
            // The ternaries produce the same bool as the comparisons they wrap.
            _rbLineStyleHorizontal.Checked = (_lineStyle == ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Horizontal) ? true : false;
            // The four buttons share _gbLineStyle, so checking one unchecks the others.
            _rbLineStyleVertical.Checked = (_lineStyle == ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Vertical) ? true : false;
            // The None button is compared in the same way as the other three.
            _rbLineStyleNone.Checked = (_lineStyle == ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.None) ? true : false;
        }

        /// <summary>
        /// ラインスタイルのオプションを取得します。
        /// </summary>
        private void GetLineStyleRadioChecked()
        {
            // 両方線
            ZENRIVAN.General.WinGridControl.Panels.EgLineStyle lineStyle = ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Both;   

            // 水平線
            if (_rbLineStyleHorizontal.Checked) {
                // Buttons are tested in the order Horizontal, Vertical, None; the first checked
                // one wins, and Both is used when none of the three is checked.
                lineStyle = ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Horizontal;
            }
            // 垂直線
            else if (_rbLineStyleVertical.Checked) {
                // Reached only when Horizontal is not checked.
                lineStyle = ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.Vertical;
            }
            // なし
            else if (_rbLineStyleNone.Checked) {
                // Reached only when neither Horizontal nor Vertical is checked.
                lineStyle = ZENRIVAN.General.WinGridControl.Panels.EgLineStyle.None;
            }

            // This is the only place the field takes the user's radio choice, and it runs only
            // from Apply.
            _lineStyle = lineStyle;    // ライン線スタイル
        }

        /// <summary>
        /// 休日色を設定します。
        /// </summary>
        private void SetHolidayColorLabelBack()
        {
            // On Load this replaces the label's designer color with the configured or chosen
            // holiday color.
            _lblHolidayColor.BackColor = _holidayColor;
        }


        // ========================================================================
        // フィールド変数
        // ========================================================================

        /// <summary>
        /// ガント情報
        /// </summary>
        private IcGridSection _gridSection = null;

        /// <summary>
        /// ライン線スタイル
        /// </summary>
        private ZENRIVAN.General.WinGridControl.Panels.EgLineStyle _lineStyle;

        /// <summary>
        /// 休日色
        /// </summary>
        private Color _holidayColor;

        /// <summary>
        /// 更新モード
        /// </summary>
        private enum EcUpdateMode
        {
            /// <summary>
            /// 初期化
            /// </summary>
            Initialize,

            /// <summary>
            /// 休日色を更新
            /// </summary>
            HolidayColorUpdated,
        }


        // ========================================================================
        // 生成コード
        // ========================================================================

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this._gbLineStyle = new System.Windows.Forms.GroupBox();
            this._rbLineStyleNone = new System.Windows.Forms.RadioButton();
            this._rbLineStyleBoth = new System.Windows.Forms.RadioButton();
            this._rbLineStyleVertical = new System.Windows.Forms.RadioButton();
            this._rbLineStyleHorizontal = new System.Windows.Forms.RadioButton();
            this._gbHolidayColor = new System.Windows.Forms.GroupBox();
            this._btnHolidayColorDefault = new System.Windows.Forms.Button();
            this._btnHolidayColorSetting = new System.Windows.Forms.Button();
            this._lblHolidayColor = new System.Windows.Forms.Label();
            this._gbLineStyle.SuspendLayout();
            this._gbHolidayColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbLineStyle
            // 
            this._gbLineStyle.Controls.Add(this._rbLineStyleNone);
            this._gbLineStyle.Controls.Add(this._rbLineStyleBoth);
            this._gbLineStyle.Controls.Add(this._rbLineStyleVertical);
            this._gbLineStyle.Controls.Add(this._rbLineStyleHorizontal);
            this._gbLineStyle.Location = new System.Drawing.Point(2, 2);
            this._gbLineStyle.Name = "_gbLineStyle";
            this._gbLineStyle.Size = new System.Drawing.Size(375, 46);
            this._gbLineStyle.TabIndex = 1;
            this._gbLineStyle.TabStop = false;
            this._gbLineStyle.Text = "ラインスタイル";
            // 
            // _rbLineStyleNone
            // 
            this._rbLineStyleNone.AutoSize = true;
            this._rbLineStyleNone.Location = new System.Drawing.Point(169, 20);
            this._rbLineStyleNone.Name = "_rbLineStyleNone";
            this._rbLineStyleNone.Size = new System.Drawing.Size(42, 16);
            this._rbLineStyleNone.TabIndex = 3;
            this._rbLineStyleNone.TabStop = true;
            this._rbLineStyleNone.Text = "なし";
            this._rbLineStyleNone.UseVisualStyleBackColor = true;
            // 
            // _rbLineStyleBoth
            // 
            this._rbLineStyleBoth.AutoSize = true;
            this._rbLineStyleBoth.Location = new System.Drawing.Point(10, 20);
            this._rbLineStyleBoth.Name = "_rbLineStyleBoth";
            this._rbLineStyleBoth.Size = new System.Drawing.Size(47, 16);
            this._rbLineStyleBoth.TabIndex = 0;
            this._rbLineStyleBoth.TabStop = true;
            this._rbLineStyleBoth.Text = "両方";
            this._rbLineStyleBoth.UseVisualStyleBackColor = true;
            // 
            // _rbLineStyleVertical
            // 
            this._rbLineStyleVertical.AutoSize = true;
            this._rbLineStyleVertical.Location = new System.Drawing.Point(116, 20);
            this._rbLineStyleVertical.Name = "_rbLineStyleVertical";
            this._rbLineStyleVertical.Size = new System.Drawing.Size(47, 16);
            this._rbLineStyleVertical.TabIndex = 2;
            this._rbLineStyleVertical.TabStop = true;
            this._rbLineStyleVertical.Text = "垂直";
            this._rbLineStyleVertical.UseVisualStyleBackColor = true;
            // 
            // _rbLineStyleHorizontal
            // 
            this._rbLineStyleHorizontal.AutoSize = true;
            this._rbLineStyleHorizontal.Location = new System.Drawing.Point(63, 20);
            this._rbLineStyleHorizontal.Name = "_rbLineStyleHorizontal";
            this._rbLineStyleHorizontal.Size = new System.Drawing.Size(47, 16);
            this._rbLineStyleHorizontal.TabIndex = 1;
            this._rbLineStyleHorizontal.TabStop = true;
            this._rbLineStyleHorizontal.Text = "水平";
            this._rbLineStyleHorizontal.UseVisualStyleBackColor = true;
            // 
            // _gbHolidayColor
            // 
            this._gbHolidayColor.Controls.Add(this._btnHolidayColorDefault);
            this._gbHolidayColor.Controls.Add(this._btnHolidayColorSetting);
            this._gbHolidayColor.Controls.Add(this._lblHolidayColor);
            this._gbHolidayColor.Location = new System.Drawing.Point(2, 58);
            this._gbHolidayColor.Name = "_gbHolidayColor";
            this._gbHolidayColor.Size = new System.Drawing.Size(375, 46);
            this._gbHolidayColor.TabIndex = 2;
            this._gbHolidayColor.TabStop = false;
            this._gbHolidayColor.Text = "休日色";
            // 
            // _btnHolidayColorDefault
            // 
            this._btnHolidayColorDefault.Location = new System.Drawing.Point(104, 16);
            this._btnHolidayColorDefault.Name = "_btnHolidayColorDefault";
            this._btnHolidayColorDefault.Size = new System.Drawing.Size(60, 23);
            this._btnHolidayColorDefault.TabIndex = 2;
            this._btnHolidayColorDefault.Text = "既定色";
            this._btnHolidayColorDefault.UseVisualStyleBackColor = true;
            this._btnHolidayColorDefault.Click += new System.EventHandler(this._btnHolidayColorDefault_Click);
            // 
            // _btnHolidayColorSetting
            // 
            this._btnHolidayColorSetting.Location = new System.Drawing.Point(51, 16);
            this._btnHolidayColorSetting.Name = "_btnHolidayColorSetting";
            this._btnHolidayColorSetting.Size = new System.Drawing.Size(48, 23);
            this._btnHolidayColorSetting.TabIndex = 1;
            this._btnHolidayColorSetting.Text = "設定";
            this._btnHolidayColorSetting.UseVisualStyleBackColor = true;
            this._btnHolidayColorSetting.Click += new System.EventHandler(this._btnHolidayColorSetting_Click);
            // 
            // _lblHolidayColor
            // 
            this._lblHolidayColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(218)))), ((int)(((byte)(210)))));
            this._lblHolidayColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblHolidayColor.Location = new System.Drawing.Point(24, 18);
            this._lblHolidayColor.Name = "_lblHolidayColor";
            this._lblHolidayColor.Size = new System.Drawing.Size(20, 20);
            this._lblHolidayColor.TabIndex = 0;
            // 
            // CcGanttChartGridOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gbHolidayColor);
            this.Controls.Add(this._gbLineStyle);
            this.Name = "CcGanttChartGridOption";
            this.Size = new System.Drawing.Size(380, 405);
            this.Load += new System.EventHandler(this.CcGanttChartGridOption_Load);
            this._gbLineStyle.ResumeLayout(false);
            this._gbLineStyle.PerformLayout();
            this._gbHolidayColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// The group box holds the four line-style radio buttons, which makes them one exclusive
        /// choice.
        /// </summary>
        private System.Windows.Forms.GroupBox _gbLineStyle;
        /// <summary>
        /// The Both button is the first in tab order.
        /// </summary>
        private System.Windows.Forms.RadioButton _rbLineStyleBoth;
        /// <summary>
        /// The Vertical button is third in tab order, but it sits to the right of Horizontal.
        /// </summary>
        private System.Windows.Forms.RadioButton _rbLineStyleVertical;
        /// <summary>
        /// The Horizontal button is second in tab order.
        /// </summary>
        private System.Windows.Forms.RadioButton _rbLineStyleHorizontal;
        /// <summary>
        /// This group holds the color preview label and its two buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox _gbHolidayColor;
        /// <summary>
        /// The label shows the current holiday color only through its BackColor.
        /// </summary>
        private System.Windows.Forms.Label _lblHolidayColor;
        /// <summary>
        /// This button resets the color to the grid section's DefaultHolidayColor.
        /// </summary>
        private System.Windows.Forms.Button _btnHolidayColorDefault;
        /// <summary>
        /// This button opens the color dialog, starting from the current holiday color.
        /// </summary>
        private System.Windows.Forms.Button _btnHolidayColorSetting;
        /// <summary>
        /// The None button is last in tab order.
        /// </summary>
        private System.Windows.Forms.RadioButton _rbLineStyleNone;
    }
}
