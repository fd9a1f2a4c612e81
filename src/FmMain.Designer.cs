namespace Hogaku
{
    partial class FmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmMain));
            this.btnMakeKml = new System.Windows.Forms.Button();
            this.gbLine = new System.Windows.Forms.GroupBox();
            this.rb16Line = new System.Windows.Forms.RadioButton();
            this.rb8Line = new System.Windows.Forms.RadioButton();
            this.rb4Line = new System.Windows.Forms.RadioButton();
            this.gbKind = new System.Windows.Forms.GroupBox();
            this.rbRange = new System.Windows.Forms.RadioButton();
            this.rbHogaku = new System.Windows.Forms.RadioButton();
            this.cbColor = new System.Windows.Forms.CheckBox();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.tbGps = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnPaste = new System.Windows.Forms.Button();
            this.gbLine.SuspendLayout();
            this.gbKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMakeKml
            // 
            this.btnMakeKml.Location = new System.Drawing.Point(100, 176);
            this.btnMakeKml.Name = "btnMakeKml";
            this.btnMakeKml.Size = new System.Drawing.Size(74, 26);
            this.btnMakeKml.TabIndex = 5;
            this.btnMakeKml.Text = "作成(&M)";
            this.btnMakeKml.UseVisualStyleBackColor = true;
            this.btnMakeKml.Click += new System.EventHandler(this.cmndMakeKml);
            // 
            // gbLine
            // 
            this.gbLine.Controls.Add(this.rb16Line);
            this.gbLine.Controls.Add(this.rb8Line);
            this.gbLine.Controls.Add(this.rb4Line);
            this.gbLine.Location = new System.Drawing.Point(16, 12);
            this.gbLine.Name = "gbLine";
            this.gbLine.Size = new System.Drawing.Size(234, 40);
            this.gbLine.TabIndex = 0;
            this.gbLine.TabStop = false;
            this.gbLine.Text = "線の本数";
            // 
            // rb16Line
            // 
            this.rb16Line.AutoSize = true;
            this.rb16Line.Location = new System.Drawing.Point(146, 18);
            this.rb16Line.Name = "rb16Line";
            this.rb16Line.Size = new System.Drawing.Size(62, 16);
            this.rb16Line.TabIndex = 2;
            this.rb16Line.TabStop = true;
            this.rb16Line.Text = "16本(&F)";
            this.rb16Line.UseVisualStyleBackColor = true;
            // 
            // rb8Line
            // 
            this.rb8Line.AutoSize = true;
            this.rb8Line.Location = new System.Drawing.Point(76, 18);
            this.rb8Line.Name = "rb8Line";
            this.rb8Line.Size = new System.Drawing.Size(55, 16);
            this.rb8Line.TabIndex = 1;
            this.rb8Line.TabStop = true;
            this.rb8Line.Text = "8本(&8)";
            this.rb8Line.UseVisualStyleBackColor = true;
            // 
            // rb4Line
            // 
            this.rb4Line.AutoSize = true;
            this.rb4Line.Location = new System.Drawing.Point(6, 18);
            this.rb4Line.Name = "rb4Line";
            this.rb4Line.Size = new System.Drawing.Size(55, 16);
            this.rb4Line.TabIndex = 0;
            this.rb4Line.TabStop = true;
            this.rb4Line.Text = "4本(&4)";
            this.rb4Line.UseVisualStyleBackColor = true;
            // 
            // gbKind
            // 
            this.gbKind.Controls.Add(this.rbRange);
            this.gbKind.Controls.Add(this.rbHogaku);
            this.gbKind.Location = new System.Drawing.Point(16, 58);
            this.gbKind.Name = "gbKind";
            this.gbKind.Size = new System.Drawing.Size(234, 40);
            this.gbKind.TabIndex = 1;
            this.gbKind.TabStop = false;
            this.gbKind.Text = "線の種類";
            // 
            // rbRange
            // 
            this.rbRange.AutoSize = true;
            this.rbRange.Location = new System.Drawing.Point(76, 18);
            this.rbRange.Name = "rbRange";
            this.rbRange.Size = new System.Drawing.Size(62, 16);
            this.rbRange.TabIndex = 1;
            this.rbRange.TabStop = true;
            this.rbRange.Text = "境界(&K)";
            this.rbRange.UseVisualStyleBackColor = true;
            // 
            // rbHogaku
            // 
            this.rbHogaku.AutoSize = true;
            this.rbHogaku.Location = new System.Drawing.Point(6, 18);
            this.rbHogaku.Name = "rbHogaku";
            this.rbHogaku.Size = new System.Drawing.Size(62, 16);
            this.rbHogaku.TabIndex = 0;
            this.rbHogaku.TabStop = true;
            this.rbHogaku.Text = "中心(&T)";
            this.rbHogaku.UseVisualStyleBackColor = true;
            // 
            // cbColor
            // 
            this.cbColor.AutoSize = true;
            this.cbColor.Location = new System.Drawing.Point(22, 104);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(113, 16);
            this.cbColor.TabIndex = 2;
            this.cbColor.Text = "線の色を変える(&C)";
            this.cbColor.UseVisualStyleBackColor = true;
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(80, 126);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(250, 19);
            this.tbTitle.TabIndex = 3;
            // 
            // tbGps
            // 
            this.tbGps.Location = new System.Drawing.Point(80, 151);
            this.tbGps.Name = "tbGps";
            this.tbGps.ReadOnly = true;
            this.tbGps.Size = new System.Drawing.Size(250, 19);
            this.tbGps.TabIndex = 6;
            this.tbGps.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(178, 176);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(74, 26);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "ヘルプ(&H)";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.cmndHelp);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(256, 176);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(74, 26);
            this.btnVersion.TabIndex = 7;
            this.btnVersion.Text = "バージョン(&V)";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.cmndVersion);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 129);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "中央";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "緯度経度";
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(22, 176);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(74, 26);
            this.btnPaste.TabIndex = 4;
            this.btnPaste.Text = "貼り付け(&P)";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.cmndPasteIdokedo);
            // 
            // FmMain
            // 
            this.AcceptButton = this.btnMakeKml;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 207);
            this.Controls.Add(this.btnPaste);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.tbGps);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.cbColor);
            this.Controls.Add(this.gbKind);
            this.Controls.Add(this.gbLine);
            this.Controls.Add(this.btnMakeKml);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmMain";
            this.Text = "東西南北マップ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmMainClosing);
            this.Load += new System.EventHandler(this.FmMainLoad);
            this.gbLine.ResumeLayout(false);
            this.gbLine.PerformLayout();
            this.gbKind.ResumeLayout(false);
            this.gbKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnMakeKml;
        private System.Windows.Forms.GroupBox gbLine;
        private System.Windows.Forms.RadioButton rb16Line;
        private System.Windows.Forms.RadioButton rb8Line;
        private System.Windows.Forms.RadioButton rb4Line;
        private System.Windows.Forms.GroupBox gbKind;
        private System.Windows.Forms.RadioButton rbRange;
        private System.Windows.Forms.RadioButton rbHogaku;
        private System.Windows.Forms.CheckBox cbColor;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.TextBox tbGps;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPaste;
    }
}
