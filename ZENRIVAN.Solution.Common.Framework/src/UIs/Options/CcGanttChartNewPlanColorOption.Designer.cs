namespace ZENRIVAN.Solution.Common.Framework.UIs.Options
{
	partial class CcGanttChartNewPlanColorOption
	{
		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を、
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this._gbNormal = new System.Windows.Forms.GroupBox();
			this._gbNormalLine = new System.Windows.Forms.GroupBox();
			this._btnNormalLineColorDefault = new System.Windows.Forms.Button();
			this._btnNormalLineColorSetting = new System.Windows.Forms.Button();
			this._lblNormalLineColor = new System.Windows.Forms.Label();
			this._gbNormalFill = new System.Windows.Forms.GroupBox();
			this._btnNormalFillColorDefault = new System.Windows.Forms.Button();
			this._btnNormalFillColorSetting = new System.Windows.Forms.Button();
			this._lblNormalFillColor = new System.Windows.Forms.Label();
			this._gbGroup = new System.Windows.Forms.GroupBox();
			this._gbGroupFill = new System.Windows.Forms.GroupBox();
			this._lblGroupFillColor = new System.Windows.Forms.Label();
			this._btnGroupFillColorDefault = new System.Windows.Forms.Button();
			this._btnGroupFillColorSetting = new System.Windows.Forms.Button();
			this._gbGroupLine = new System.Windows.Forms.GroupBox();
			this._lblGroupLineColor = new System.Windows.Forms.Label();
			this._btnGroupLineColorDefault = new System.Windows.Forms.Button();
			this._btnGroupLineColorSetting = new System.Windows.Forms.Button();
			this._gbMilestone = new System.Windows.Forms.GroupBox();
			this._gbMilestoneLine = new System.Windows.Forms.GroupBox();
			this._btnMilestoneLineColorSetting = new System.Windows.Forms.Button();
			this._btnMilestoneLineColorDefault = new System.Windows.Forms.Button();
			this._lblMilestoneLineColor = new System.Windows.Forms.Label();
			this._gbMilestoneFill = new System.Windows.Forms.GroupBox();
			this._btnMilestoneFillColorSetting = new System.Windows.Forms.Button();
			this._btnMilestoneFillColorDefault = new System.Windows.Forms.Button();
			this._lblMilestoneFillColor = new System.Windows.Forms.Label();
			this._gbLink = new System.Windows.Forms.GroupBox();
			this._btnLinkLineColorDefault = new System.Windows.Forms.Button();
			this._btnLinkLineColorSetting = new System.Windows.Forms.Button();
			this._lblLinkLineColor = new System.Windows.Forms.Label();
			this._gbProgress = new System.Windows.Forms.GroupBox();
			this._gbProgressLine = new System.Windows.Forms.GroupBox();
			this._btnProgressLineColorDefault = new System.Windows.Forms.Button();
			this._btnProgressLineColorSetting = new System.Windows.Forms.Button();
			this._lblProgressLineColor = new System.Windows.Forms.Label();
			this._gbProgressRate = new System.Windows.Forms.GroupBox();
			this._btnProgressRateColorDefault = new System.Windows.Forms.Button();
			this._btnProgressRateColorSetting = new System.Windows.Forms.Button();
			this._lblProgressRateColor = new System.Windows.Forms.Label();
			this._gbProgressFill = new System.Windows.Forms.GroupBox();
			this._btnProgressFillColorDefault = new System.Windows.Forms.Button();
			this._btnProgressFillColorSetting = new System.Windows.Forms.Button();
			this._lblProgressFillColor = new System.Windows.Forms.Label();
			this._gbNormal.SuspendLayout();
			this._gbNormalLine.SuspendLayout();
			this._gbNormalFill.SuspendLayout();
			this._gbGroup.SuspendLayout();
			this._gbGroupFill.SuspendLayout();
			this._gbGroupLine.SuspendLayout();
			this._gbMilestone.SuspendLayout();
			this._gbMilestoneLine.SuspendLayout();
			this._gbMilestoneFill.SuspendLayout();
			this._gbLink.SuspendLayout();
			this._gbProgress.SuspendLayout();
			this._gbProgressLine.SuspendLayout();
			this._gbProgressRate.SuspendLayout();
			this._gbProgressFill.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbNormal
			// 
			this._gbNormal.Controls.Add(this._gbNormalLine);
			this._gbNormal.Controls.Add(this._gbNormalFill);
			this._gbNormal.Location = new System.Drawing.Point(2, 2);
			this._gbNormal.Name = "_gbNormal";
			this._gbNormal.Size = new System.Drawing.Size(374, 64);
			this._gbNormal.TabIndex = 0;
			this._gbNormal.TabStop = false;
			this._gbNormal.Text = "計画 - 標準";
			// 
			// _gbNormalLine
			// 
			this._gbNormalLine.Controls.Add(this._btnNormalLineColorDefault);
			this._gbNormalLine.Controls.Add(this._btnNormalLineColorSetting);
			this._gbNormalLine.Controls.Add(this._lblNormalLineColor);
			this._gbNormalLine.Location = new System.Drawing.Point(6, 16);
			this._gbNormalLine.Name = "_gbNormalLine";
			this._gbNormalLine.Size = new System.Drawing.Size(173, 42);
			this._gbNormalLine.TabIndex = 0;
			this._gbNormalLine.TabStop = false;
			this._gbNormalLine.Text = "外枠";
			// 
			// _btnNormalLineColorDefault
			// 
			this._btnNormalLineColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnNormalLineColorDefault.Name = "_btnNormalLineColorDefault";
			this._btnNormalLineColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnNormalLineColorDefault.TabIndex = 2;
			this._btnNormalLineColorDefault.Text = "既定色";
			this._btnNormalLineColorDefault.UseVisualStyleBackColor = true;
			this._btnNormalLineColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnNormalLineColorSetting
			// 
			this._btnNormalLineColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnNormalLineColorSetting.Name = "_btnNormalLineColorSetting";
			this._btnNormalLineColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnNormalLineColorSetting.TabIndex = 1;
			this._btnNormalLineColorSetting.Text = "設定";
			this._btnNormalLineColorSetting.UseVisualStyleBackColor = true;
			this._btnNormalLineColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblNormalLineColor
			// 
			this._lblNormalLineColor.BackColor = System.Drawing.Color.Black;
			this._lblNormalLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblNormalLineColor.Location = new System.Drawing.Point(20, 16);
			this._lblNormalLineColor.Name = "_lblNormalLineColor";
			this._lblNormalLineColor.Size = new System.Drawing.Size(20, 20);
			this._lblNormalLineColor.TabIndex = 0;
			// 
			// _gbNormalFill
			// 
			this._gbNormalFill.Controls.Add(this._btnNormalFillColorDefault);
			this._gbNormalFill.Controls.Add(this._btnNormalFillColorSetting);
			this._gbNormalFill.Controls.Add(this._lblNormalFillColor);
			this._gbNormalFill.Location = new System.Drawing.Point(196, 16);
			this._gbNormalFill.Name = "_gbNormalFill";
			this._gbNormalFill.Size = new System.Drawing.Size(173, 42);
			this._gbNormalFill.TabIndex = 1;
			this._gbNormalFill.TabStop = false;
			this._gbNormalFill.Text = "内部";
			// 
			// _btnNormalFillColorDefault
			// 
			this._btnNormalFillColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnNormalFillColorDefault.Name = "_btnNormalFillColorDefault";
			this._btnNormalFillColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnNormalFillColorDefault.TabIndex = 2;
			this._btnNormalFillColorDefault.Text = "既定色";
			this._btnNormalFillColorDefault.UseVisualStyleBackColor = true;
			this._btnNormalFillColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnNormalFillColorSetting
			// 
			this._btnNormalFillColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnNormalFillColorSetting.Name = "_btnNormalFillColorSetting";
			this._btnNormalFillColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnNormalFillColorSetting.TabIndex = 1;
			this._btnNormalFillColorSetting.Text = "設定";
			this._btnNormalFillColorSetting.UseVisualStyleBackColor = true;
			this._btnNormalFillColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblNormalFillColor
			// 
			this._lblNormalFillColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(150)))), ((int)(((byte)(250)))));
			this._lblNormalFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblNormalFillColor.Location = new System.Drawing.Point(20, 16);
			this._lblNormalFillColor.Name = "_lblNormalFillColor";
			this._lblNormalFillColor.Size = new System.Drawing.Size(20, 20);
			this._lblNormalFillColor.TabIndex = 0;
			// 
			// _gbGroup
			// 
			this._gbGroup.Controls.Add(this._gbGroupFill);
			this._gbGroup.Controls.Add(this._gbGroupLine);
			this._gbGroup.Location = new System.Drawing.Point(2, 76);
			this._gbGroup.Name = "_gbGroup";
			this._gbGroup.Size = new System.Drawing.Size(374, 64);
			this._gbGroup.TabIndex = 1;
			this._gbGroup.TabStop = false;
			this._gbGroup.Text = "計画 - グループ";
			// 
			// _gbGroupFill
			// 
			this._gbGroupFill.Controls.Add(this._lblGroupFillColor);
			this._gbGroupFill.Controls.Add(this._btnGroupFillColorDefault);
			this._gbGroupFill.Controls.Add(this._btnGroupFillColorSetting);
			this._gbGroupFill.Location = new System.Drawing.Point(196, 16);
			this._gbGroupFill.Name = "_gbGroupFill";
			this._gbGroupFill.Size = new System.Drawing.Size(173, 42);
			this._gbGroupFill.TabIndex = 1;
			this._gbGroupFill.TabStop = false;
			this._gbGroupFill.Text = "内部";
			// 
			// _lblGroupFillColor
			// 
			this._lblGroupFillColor.BackColor = System.Drawing.Color.Black;
			this._lblGroupFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblGroupFillColor.Location = new System.Drawing.Point(20, 16);
			this._lblGroupFillColor.Name = "_lblGroupFillColor";
			this._lblGroupFillColor.Size = new System.Drawing.Size(20, 20);
			this._lblGroupFillColor.TabIndex = 0;
			// 
			// _btnGroupFillColorDefault
			// 
			this._btnGroupFillColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnGroupFillColorDefault.Name = "_btnGroupFillColorDefault";
			this._btnGroupFillColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnGroupFillColorDefault.TabIndex = 2;
			this._btnGroupFillColorDefault.Text = "既定色";
			this._btnGroupFillColorDefault.UseVisualStyleBackColor = true;
			this._btnGroupFillColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnGroupFillColorSetting
			// 
			this._btnGroupFillColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnGroupFillColorSetting.Name = "_btnGroupFillColorSetting";
			this._btnGroupFillColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnGroupFillColorSetting.TabIndex = 1;
			this._btnGroupFillColorSetting.Text = "設定";
			this._btnGroupFillColorSetting.UseVisualStyleBackColor = true;
			this._btnGroupFillColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _gbGroupLine
			// 
			this._gbGroupLine.Controls.Add(this._lblGroupLineColor);
			this._gbGroupLine.Controls.Add(this._btnGroupLineColorDefault);
			this._gbGroupLine.Controls.Add(this._btnGroupLineColorSetting);
			this._gbGroupLine.Location = new System.Drawing.Point(6, 16);
			this._gbGroupLine.Name = "_gbGroupLine";
			this._gbGroupLine.Size = new System.Drawing.Size(173, 42);
			this._gbGroupLine.TabIndex = 0;
			this._gbGroupLine.TabStop = false;
			this._gbGroupLine.Text = "外枠";
			// 
			// _lblGroupLineColor
			// 
			this._lblGroupLineColor.BackColor = System.Drawing.Color.Black;
			this._lblGroupLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblGroupLineColor.Location = new System.Drawing.Point(20, 16);
			this._lblGroupLineColor.Name = "_lblGroupLineColor";
			this._lblGroupLineColor.Size = new System.Drawing.Size(20, 20);
			this._lblGroupLineColor.TabIndex = 3;
			// 
			// _btnGroupLineColorDefault
			// 
			this._btnGroupLineColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnGroupLineColorDefault.Name = "_btnGroupLineColorDefault";
			this._btnGroupLineColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnGroupLineColorDefault.TabIndex = 5;
			this._btnGroupLineColorDefault.Text = "既定色";
			this._btnGroupLineColorDefault.UseVisualStyleBackColor = true;
			this._btnGroupLineColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnGroupLineColorSetting
			// 
			this._btnGroupLineColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnGroupLineColorSetting.Name = "_btnGroupLineColorSetting";
			this._btnGroupLineColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnGroupLineColorSetting.TabIndex = 4;
			this._btnGroupLineColorSetting.Text = "設定";
			this._btnGroupLineColorSetting.UseVisualStyleBackColor = true;
			this._btnGroupLineColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _gbMilestone
			// 
			this._gbMilestone.Controls.Add(this._gbMilestoneLine);
			this._gbMilestone.Controls.Add(this._gbMilestoneFill);
			this._gbMilestone.Location = new System.Drawing.Point(2, 150);
			this._gbMilestone.Name = "_gbMilestone";
			this._gbMilestone.Size = new System.Drawing.Size(373, 69);
			this._gbMilestone.TabIndex = 2;
			this._gbMilestone.TabStop = false;
			this._gbMilestone.Text = "計画 - マイルストーン";
			// 
			// _gbMilestoneLine
			// 
			this._gbMilestoneLine.Controls.Add(this._btnMilestoneLineColorSetting);
			this._gbMilestoneLine.Controls.Add(this._btnMilestoneLineColorDefault);
			this._gbMilestoneLine.Controls.Add(this._lblMilestoneLineColor);
			this._gbMilestoneLine.Location = new System.Drawing.Point(6, 16);
			this._gbMilestoneLine.Name = "_gbMilestoneLine";
			this._gbMilestoneLine.Size = new System.Drawing.Size(173, 42);
			this._gbMilestoneLine.TabIndex = 0;
			this._gbMilestoneLine.TabStop = false;
			this._gbMilestoneLine.Text = "外枠";
			// 
			// _btnMilestoneLineColorSetting
			// 
			this._btnMilestoneLineColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnMilestoneLineColorSetting.Name = "_btnMilestoneLineColorSetting";
			this._btnMilestoneLineColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnMilestoneLineColorSetting.TabIndex = 1;
			this._btnMilestoneLineColorSetting.Text = "設定";
			this._btnMilestoneLineColorSetting.UseVisualStyleBackColor = true;
			this._btnMilestoneLineColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _btnMilestoneLineColorDefault
			// 
			this._btnMilestoneLineColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnMilestoneLineColorDefault.Name = "_btnMilestoneLineColorDefault";
			this._btnMilestoneLineColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnMilestoneLineColorDefault.TabIndex = 2;
			this._btnMilestoneLineColorDefault.Text = "既定色";
			this._btnMilestoneLineColorDefault.UseVisualStyleBackColor = true;
			this._btnMilestoneLineColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _lblMilestoneLineColor
			// 
			this._lblMilestoneLineColor.BackColor = System.Drawing.Color.Black;
			this._lblMilestoneLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblMilestoneLineColor.Location = new System.Drawing.Point(20, 16);
			this._lblMilestoneLineColor.Name = "_lblMilestoneLineColor";
			this._lblMilestoneLineColor.Size = new System.Drawing.Size(20, 20);
			this._lblMilestoneLineColor.TabIndex = 0;
			// 
			// _gbMilestoneFill
			// 
			this._gbMilestoneFill.Controls.Add(this._btnMilestoneFillColorSetting);
			this._gbMilestoneFill.Controls.Add(this._btnMilestoneFillColorDefault);
			this._gbMilestoneFill.Controls.Add(this._lblMilestoneFillColor);
			this._gbMilestoneFill.Location = new System.Drawing.Point(196, 16);
			this._gbMilestoneFill.Name = "_gbMilestoneFill";
			this._gbMilestoneFill.Size = new System.Drawing.Size(173, 42);
			this._gbMilestoneFill.TabIndex = 1;
			this._gbMilestoneFill.TabStop = false;
			this._gbMilestoneFill.Text = "内部";
			// 
			// _btnMilestoneFillColorSetting
			// 
			this._btnMilestoneFillColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnMilestoneFillColorSetting.Name = "_btnMilestoneFillColorSetting";
			this._btnMilestoneFillColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnMilestoneFillColorSetting.TabIndex = 1;
			this._btnMilestoneFillColorSetting.Text = "設定";
			this._btnMilestoneFillColorSetting.UseVisualStyleBackColor = true;
			this._btnMilestoneFillColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _btnMilestoneFillColorDefault
			// 
			this._btnMilestoneFillColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnMilestoneFillColorDefault.Name = "_btnMilestoneFillColorDefault";
			this._btnMilestoneFillColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnMilestoneFillColorDefault.TabIndex = 2;
			this._btnMilestoneFillColorDefault.Text = "既定色";
			this._btnMilestoneFillColorDefault.UseVisualStyleBackColor = true;
			this._btnMilestoneFillColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _lblMilestoneFillColor
			// 
			this._lblMilestoneFillColor.BackColor = System.Drawing.Color.Black;
			this._lblMilestoneFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblMilestoneFillColor.Location = new System.Drawing.Point(20, 16);
			this._lblMilestoneFillColor.Name = "_lblMilestoneFillColor";
			this._lblMilestoneFillColor.Size = new System.Drawing.Size(20, 20);
			this._lblMilestoneFillColor.TabIndex = 0;
			// 
			// _gbLink
			// 
			this._gbLink.Controls.Add(this._btnLinkLineColorDefault);
			this._gbLink.Controls.Add(this._btnLinkLineColorSetting);
			this._gbLink.Controls.Add(this._lblLinkLineColor);
			this._gbLink.Location = new System.Drawing.Point(2, 351);
			this._gbLink.Name = "_gbLink";
			this._gbLink.Size = new System.Drawing.Size(373, 46);
			this._gbLink.TabIndex = 4;
			this._gbLink.TabStop = false;
			this._gbLink.Text = "リンク";
			// 
			// _btnLinkLineColorDefault
			// 
			this._btnLinkLineColorDefault.Location = new System.Drawing.Point(101, 16);
			this._btnLinkLineColorDefault.Name = "_btnLinkLineColorDefault";
			this._btnLinkLineColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnLinkLineColorDefault.TabIndex = 2;
			this._btnLinkLineColorDefault.Text = "既定色";
			this._btnLinkLineColorDefault.UseVisualStyleBackColor = true;
			this._btnLinkLineColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnLinkLineColorSetting
			// 
			this._btnLinkLineColorSetting.Location = new System.Drawing.Point(51, 16);
			this._btnLinkLineColorSetting.Name = "_btnLinkLineColorSetting";
			this._btnLinkLineColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnLinkLineColorSetting.TabIndex = 1;
			this._btnLinkLineColorSetting.Text = "設定";
			this._btnLinkLineColorSetting.UseVisualStyleBackColor = true;
			this._btnLinkLineColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblLinkLineColor
			// 
			this._lblLinkLineColor.BackColor = System.Drawing.Color.Black;
			this._lblLinkLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblLinkLineColor.Location = new System.Drawing.Point(25, 18);
			this._lblLinkLineColor.Name = "_lblLinkLineColor";
			this._lblLinkLineColor.Size = new System.Drawing.Size(20, 20);
			this._lblLinkLineColor.TabIndex = 0;
			// 
			// _gbProgress
			// 
			this._gbProgress.Controls.Add(this._gbProgressLine);
			this._gbProgress.Controls.Add(this._gbProgressRate);
			this._gbProgress.Controls.Add(this._gbProgressFill);
			this._gbProgress.Location = new System.Drawing.Point(2, 229);
			this._gbProgress.Name = "_gbProgress";
			this._gbProgress.Size = new System.Drawing.Size(374, 112);
			this._gbProgress.TabIndex = 3;
			this._gbProgress.TabStop = false;
			this._gbProgress.Text = "進捗";
			// 
			// _gbProgressLine
			// 
			this._gbProgressLine.Controls.Add(this._btnProgressLineColorDefault);
			this._gbProgressLine.Controls.Add(this._btnProgressLineColorSetting);
			this._gbProgressLine.Controls.Add(this._lblProgressLineColor);
			this._gbProgressLine.Location = new System.Drawing.Point(6, 16);
			this._gbProgressLine.Name = "_gbProgressLine";
			this._gbProgressLine.Size = new System.Drawing.Size(173, 42);
			this._gbProgressLine.TabIndex = 0;
			this._gbProgressLine.TabStop = false;
			this._gbProgressLine.Text = "外枠";
			// 
			// _btnProgressLineColorDefault
			// 
			this._btnProgressLineColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnProgressLineColorDefault.Name = "_btnProgressLineColorDefault";
			this._btnProgressLineColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnProgressLineColorDefault.TabIndex = 2;
			this._btnProgressLineColorDefault.Text = "既定色";
			this._btnProgressLineColorDefault.UseVisualStyleBackColor = true;
			this._btnProgressLineColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnProgressLineColorSetting
			// 
			this._btnProgressLineColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnProgressLineColorSetting.Name = "_btnProgressLineColorSetting";
			this._btnProgressLineColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnProgressLineColorSetting.TabIndex = 1;
			this._btnProgressLineColorSetting.Text = "設定";
			this._btnProgressLineColorSetting.UseVisualStyleBackColor = true;
			this._btnProgressLineColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblProgressLineColor
			// 
			this._lblProgressLineColor.BackColor = System.Drawing.Color.Black;
			this._lblProgressLineColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblProgressLineColor.Location = new System.Drawing.Point(20, 16);
			this._lblProgressLineColor.Name = "_lblProgressLineColor";
			this._lblProgressLineColor.Size = new System.Drawing.Size(20, 20);
			this._lblProgressLineColor.TabIndex = 0;
			// 
			// _gbProgressRate
			// 
			this._gbProgressRate.Controls.Add(this._btnProgressRateColorDefault);
			this._gbProgressRate.Controls.Add(this._btnProgressRateColorSetting);
			this._gbProgressRate.Controls.Add(this._lblProgressRateColor);
			this._gbProgressRate.Location = new System.Drawing.Point(6, 62);
			this._gbProgressRate.Name = "_gbProgressRate";
			this._gbProgressRate.Size = new System.Drawing.Size(173, 42);
			this._gbProgressRate.TabIndex = 2;
			this._gbProgressRate.TabStop = false;
			this._gbProgressRate.Text = "率 文字";
			// 
			// _btnProgressRateColorDefault
			// 
			this._btnProgressRateColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnProgressRateColorDefault.Name = "_btnProgressRateColorDefault";
			this._btnProgressRateColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnProgressRateColorDefault.TabIndex = 2;
			this._btnProgressRateColorDefault.Text = "既定色";
			this._btnProgressRateColorDefault.UseVisualStyleBackColor = true;
			this._btnProgressRateColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnProgressRateColorSetting
			// 
			this._btnProgressRateColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnProgressRateColorSetting.Name = "_btnProgressRateColorSetting";
			this._btnProgressRateColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnProgressRateColorSetting.TabIndex = 1;
			this._btnProgressRateColorSetting.Text = "設定";
			this._btnProgressRateColorSetting.UseVisualStyleBackColor = true;
			this._btnProgressRateColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblProgressRateColor
			// 
			this._lblProgressRateColor.BackColor = System.Drawing.Color.White;
			this._lblProgressRateColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblProgressRateColor.Location = new System.Drawing.Point(20, 16);
			this._lblProgressRateColor.Name = "_lblProgressRateColor";
			this._lblProgressRateColor.Size = new System.Drawing.Size(20, 20);
			this._lblProgressRateColor.TabIndex = 0;
			// 
			// _gbProgressFill
			// 
			this._gbProgressFill.Controls.Add(this._btnProgressFillColorDefault);
			this._gbProgressFill.Controls.Add(this._btnProgressFillColorSetting);
			this._gbProgressFill.Controls.Add(this._lblProgressFillColor);
			this._gbProgressFill.Location = new System.Drawing.Point(196, 16);
			this._gbProgressFill.Name = "_gbProgressFill";
			this._gbProgressFill.Size = new System.Drawing.Size(173, 42);
			this._gbProgressFill.TabIndex = 1;
			this._gbProgressFill.TabStop = false;
			this._gbProgressFill.Text = "内部";
			// 
			// _btnProgressFillColorDefault
			// 
			this._btnProgressFillColorDefault.Location = new System.Drawing.Point(96, 14);
			this._btnProgressFillColorDefault.Name = "_btnProgressFillColorDefault";
			this._btnProgressFillColorDefault.Size = new System.Drawing.Size(60, 23);
			this._btnProgressFillColorDefault.TabIndex = 2;
			this._btnProgressFillColorDefault.Text = "既定色";
			this._btnProgressFillColorDefault.UseVisualStyleBackColor = true;
			this._btnProgressFillColorDefault.Click += new System.EventHandler(this._btnColorDefault_Click);
			// 
			// _btnProgressFillColorSetting
			// 
			this._btnProgressFillColorSetting.Location = new System.Drawing.Point(46, 14);
			this._btnProgressFillColorSetting.Name = "_btnProgressFillColorSetting";
			this._btnProgressFillColorSetting.Size = new System.Drawing.Size(48, 23);
			this._btnProgressFillColorSetting.TabIndex = 1;
			this._btnProgressFillColorSetting.Text = "設定";
			this._btnProgressFillColorSetting.UseVisualStyleBackColor = true;
			this._btnProgressFillColorSetting.Click += new System.EventHandler(this._btnColorSetting_Click);
			// 
			// _lblProgressFillColor
			// 
			this._lblProgressFillColor.BackColor = System.Drawing.Color.Black;
			this._lblProgressFillColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._lblProgressFillColor.Location = new System.Drawing.Point(20, 16);
			this._lblProgressFillColor.Name = "_lblProgressFillColor";
			this._lblProgressFillColor.Size = new System.Drawing.Size(20, 20);
			this._lblProgressFillColor.TabIndex = 0;
			// 
			// CcGanttChartNewPlanColorOption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._gbProgress);
			this.Controls.Add(this._gbLink);
			this.Controls.Add(this._gbMilestone);
			this.Controls.Add(this._gbGroup);
			this.Controls.Add(this._gbNormal);
			this.Name = "CcGanttChartNewPlanColorOption";
			this.Size = new System.Drawing.Size(380, 405);
			this.Load += new System.EventHandler(this.CcGanttChartNewPlanColorOption_Load);
			this._gbNormal.ResumeLayout(false);
			this._gbNormalLine.ResumeLayout(false);
			this._gbNormalFill.ResumeLayout(false);
			this._gbGroup.ResumeLayout(false);
			this._gbGroupFill.ResumeLayout(false);
			this._gbGroupLine.ResumeLayout(false);
			this._gbMilestone.ResumeLayout(false);
			this._gbMilestoneLine.ResumeLayout(false);
			this._gbMilestoneFill.ResumeLayout(false);
			this._gbLink.ResumeLayout(false);
			this._gbProgress.ResumeLayout(false);
			this._gbProgressLine.ResumeLayout(false);
			this._gbProgressRate.ResumeLayout(false);
			this._gbProgressFill.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region コンポーネント

		private System.Windows.Forms.GroupBox _gbNormal;
		private System.Windows.Forms.GroupBox _gbNormalLine;
		private System.Windows.Forms.Button _btnNormalLineColorDefault;
		private System.Windows.Forms.Button _btnNormalLineColorSetting;
		private System.Windows.Forms.Label _lblNormalLineColor;
		private System.Windows.Forms.GroupBox _gbNormalFill;
		private System.Windows.Forms.Button _btnNormalFillColorDefault;
		private System.Windows.Forms.Button _btnNormalFillColorSetting;
		private System.Windows.Forms.Label _lblNormalFillColor;
		private System.Windows.Forms.GroupBox _gbGroup;
		private System.Windows.Forms.Button _btnGroupFillColorDefault;
		private System.Windows.Forms.Button _btnGroupFillColorSetting;
		private System.Windows.Forms.Label _lblGroupFillColor;
		private System.Windows.Forms.GroupBox _gbMilestone;
		private System.Windows.Forms.Button _btnMilestoneFillColorDefault;
		private System.Windows.Forms.Button _btnMilestoneFillColorSetting;
		private System.Windows.Forms.Label _lblMilestoneFillColor;
		private System.Windows.Forms.GroupBox _gbLink;
		private System.Windows.Forms.Button _btnLinkLineColorDefault;
		private System.Windows.Forms.Button _btnLinkLineColorSetting;
		private System.Windows.Forms.Label _lblLinkLineColor;
		private System.Windows.Forms.GroupBox _gbProgress;
		private System.Windows.Forms.GroupBox _gbProgressRate;
		private System.Windows.Forms.Button _btnProgressRateColorDefault;
		private System.Windows.Forms.Button _btnProgressRateColorSetting;
		private System.Windows.Forms.Label _lblProgressRateColor;
		private System.Windows.Forms.GroupBox _gbProgressFill;
		private System.Windows.Forms.Button _btnProgressFillColorDefault;
		private System.Windows.Forms.Button _btnProgressFillColorSetting;
		private System.Windows.Forms.Label _lblProgressFillColor;
		private System.Windows.Forms.GroupBox _gbGroupLine;
		private System.Windows.Forms.GroupBox _gbProgressLine;
		private System.Windows.Forms.Button _btnProgressLineColorDefault;
		private System.Windows.Forms.Button _btnProgressLineColorSetting;
		private System.Windows.Forms.Label _lblProgressLineColor;
		private System.Windows.Forms.GroupBox _gbGroupFill;
		private System.Windows.Forms.GroupBox _gbMilestoneLine;
		private System.Windows.Forms.Button _btnMilestoneLineColorSetting;
		private System.Windows.Forms.Button _btnMilestoneLineColorDefault;
		private System.Windows.Forms.Label _lblMilestoneLineColor;
		private System.Windows.Forms.GroupBox _gbMilestoneFill;
		private System.Windows.Forms.Label _lblGroupLineColor;
		private System.Windows.Forms.Button _btnGroupLineColorDefault;
		private System.Windows.Forms.Button _btnGroupLineColorSetting;

		#endregion
	}
}
