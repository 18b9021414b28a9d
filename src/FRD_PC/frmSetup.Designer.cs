namespace FRD_PC
{
    partial class frmSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetup));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbBq = new System.Windows.Forms.RadioButton();
            this.rbpCi = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbLongTerm_2Day = new System.Windows.Forms.RadioButton();
            this.rbLongTerm_1Day = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numWarnningLevel = new System.Windows.Forms.NumericUpDown();
            this.chkWarnning = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkLogEnable = new System.Windows.Forms.CheckBox();
            this.chkBeepOnOff = new System.Windows.Forms.CheckBox();
            this.btnSaveAndReturn = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnProtectQuery = new System.Windows.Forms.Button();
            this.labProtectInfor = new System.Windows.Forms.Label();
            this.btnProtectClear = new System.Windows.Forms.Button();
            this.chkProtectSystemClearMode = new System.Windows.Forms.CheckBox();
            this.groupProtect = new System.Windows.Forms.GroupBox();
            this.groupCorrFactor = new System.Windows.Forms.GroupBox();
            this.numCorrFactor = new System.Windows.Forms.NumericUpDown();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbTimeHour = new System.Windows.Forms.RadioButton();
            this.rbTimeMin = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarnningLevel)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupProtect.SuspendLayout();
            this.groupCorrFactor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCorrFactor)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbBq);
            this.groupBox1.Controls.Add(this.rbpCi);
            this.groupBox1.Location = new System.Drawing.Point(21, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 89);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit Change";
            // 
            // rbBq
            // 
            this.rbBq.AutoSize = true;
            this.rbBq.Location = new System.Drawing.Point(129, 40);
            this.rbBq.Name = "rbBq";
            this.rbBq.Size = new System.Drawing.Size(61, 16);
            this.rbBq.TabIndex = 1;
            this.rbBq.Text = "Bq/m3";
            this.rbBq.UseVisualStyleBackColor = true;
            // 
            // rbpCi
            // 
            this.rbpCi.AutoSize = true;
            this.rbpCi.Checked = true;
            this.rbpCi.Location = new System.Drawing.Point(15, 40);
            this.rbpCi.Name = "rbpCi";
            this.rbpCi.Size = new System.Drawing.Size(55, 16);
            this.rbpCi.TabIndex = 0;
            this.rbpCi.TabStop = true;
            this.rbpCi.Text = "pCi/L";
            this.rbpCi.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbLongTerm_2Day);
            this.groupBox2.Controls.Add(this.rbLongTerm_1Day);
            this.groupBox2.Location = new System.Drawing.Point(21, 116);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 89);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Long Term Average Setup";
            // 
            // rbLongTerm_2Day
            // 
            this.rbLongTerm_2Day.AutoSize = true;
            this.rbLongTerm_2Day.Location = new System.Drawing.Point(129, 40);
            this.rbLongTerm_2Day.Name = "rbLongTerm_2Day";
            this.rbLongTerm_2Day.Size = new System.Drawing.Size(55, 16);
            this.rbLongTerm_2Day.TabIndex = 1;
            this.rbLongTerm_2Day.Text = "2 Day";
            this.rbLongTerm_2Day.UseVisualStyleBackColor = true;
            // 
            // rbLongTerm_1Day
            // 
            this.rbLongTerm_1Day.AutoSize = true;
            this.rbLongTerm_1Day.Checked = true;
            this.rbLongTerm_1Day.Location = new System.Drawing.Point(15, 40);
            this.rbLongTerm_1Day.Name = "rbLongTerm_1Day";
            this.rbLongTerm_1Day.Size = new System.Drawing.Size(55, 16);
            this.rbLongTerm_1Day.TabIndex = 0;
            this.rbLongTerm_1Day.TabStop = true;
            this.rbLongTerm_1Day.Text = "1 Day";
            this.rbLongTerm_1Day.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.numWarnningLevel);
            this.groupBox3.Controls.Add(this.chkWarnning);
            this.groupBox3.Location = new System.Drawing.Point(274, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(235, 89);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Warning Level(Bq/m3)";
            // 
            // numWarnningLevel
            // 
            this.numWarnningLevel.Location = new System.Drawing.Point(144, 38);
            this.numWarnningLevel.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numWarnningLevel.Minimum = new decimal(new int[] {
            37,
            0,
            0,
            0});
            this.numWarnningLevel.Name = "numWarnningLevel";
            this.numWarnningLevel.Size = new System.Drawing.Size(71, 21);
            this.numWarnningLevel.TabIndex = 1;
            this.numWarnningLevel.Value = new decimal(new int[] {
            148,
            0,
            0,
            0});
            // 
            // chkWarnning
            // 
            this.chkWarnning.AutoSize = true;
            this.chkWarnning.Location = new System.Drawing.Point(31, 39);
            this.chkWarnning.Name = "chkWarnning";
            this.chkWarnning.Size = new System.Drawing.Size(55, 16);
            this.chkWarnning.TabIndex = 0;
            this.chkWarnning.Text = "OnOff";
            this.chkWarnning.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkLogEnable);
            this.groupBox4.Controls.Add(this.chkBeepOnOff);
            this.groupBox4.Location = new System.Drawing.Point(274, 116);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(235, 89);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ETC (Only FRD1600)";
            // 
            // chkLogEnable
            // 
            this.chkLogEnable.AutoSize = true;
            this.chkLogEnable.Location = new System.Drawing.Point(126, 40);
            this.chkLogEnable.Name = "chkLogEnable";
            this.chkLogEnable.Size = new System.Drawing.Size(88, 16);
            this.chkLogEnable.TabIndex = 1;
            this.chkLogEnable.Text = "Log Enable";
            this.chkLogEnable.UseVisualStyleBackColor = true;
            this.chkLogEnable.CheckedChanged += new System.EventHandler(this.chkLogEnable_CheckedChanged);
            // 
            // chkBeepOnOff
            // 
            this.chkBeepOnOff.AutoSize = true;
            this.chkBeepOnOff.Location = new System.Drawing.Point(31, 41);
            this.chkBeepOnOff.Name = "chkBeepOnOff";
            this.chkBeepOnOff.Size = new System.Drawing.Size(53, 16);
            this.chkBeepOnOff.TabIndex = 0;
            this.chkBeepOnOff.Text = "Beep";
            this.chkBeepOnOff.UseVisualStyleBackColor = true;
            // 
            // btnSaveAndReturn
            // 
            this.btnSaveAndReturn.Location = new System.Drawing.Point(400, 237);
            this.btnSaveAndReturn.Name = "btnSaveAndReturn";
            this.btnSaveAndReturn.Size = new System.Drawing.Size(109, 45);
            this.btnSaveAndReturn.TabIndex = 4;
            this.btnSaveAndReturn.Text = "Save";
            this.btnSaveAndReturn.UseVisualStyleBackColor = true;
            this.btnSaveAndReturn.Click += new System.EventHandler(this.btnSaveAndReturn_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(274, 237);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 45);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnProtectQuery
            // 
            this.btnProtectQuery.Location = new System.Drawing.Point(408, 48);
            this.btnProtectQuery.Name = "btnProtectQuery";
            this.btnProtectQuery.Size = new System.Drawing.Size(109, 41);
            this.btnProtectQuery.TabIndex = 6;
            this.btnProtectQuery.Text = "Protection Query";
            this.btnProtectQuery.UseVisualStyleBackColor = true;
            this.btnProtectQuery.Click += new System.EventHandler(this.btnProtectQuery_Click);
            // 
            // labProtectInfor
            // 
            this.labProtectInfor.BackColor = System.Drawing.Color.Black;
            this.labProtectInfor.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labProtectInfor.ForeColor = System.Drawing.Color.Lime;
            this.labProtectInfor.Location = new System.Drawing.Point(6, 26);
            this.labProtectInfor.Name = "labProtectInfor";
            this.labProtectInfor.Padding = new System.Windows.Forms.Padding(5);
            this.labProtectInfor.Size = new System.Drawing.Size(396, 108);
            this.labProtectInfor.TabIndex = 7;
            // 
            // btnProtectClear
            // 
            this.btnProtectClear.Location = new System.Drawing.Point(408, 93);
            this.btnProtectClear.Name = "btnProtectClear";
            this.btnProtectClear.Size = new System.Drawing.Size(109, 41);
            this.btnProtectClear.TabIndex = 8;
            this.btnProtectClear.Text = "Protection Clear";
            this.btnProtectClear.UseVisualStyleBackColor = true;
            this.btnProtectClear.Click += new System.EventHandler(this.btnProtectClear_Click);
            // 
            // chkProtectSystemClearMode
            // 
            this.chkProtectSystemClearMode.AutoSize = true;
            this.chkProtectSystemClearMode.Location = new System.Drawing.Point(416, 26);
            this.chkProtectSystemClearMode.Name = "chkProtectSystemClearMode";
            this.chkProtectSystemClearMode.Size = new System.Drawing.Size(101, 16);
            this.chkProtectSystemClearMode.TabIndex = 9;
            this.chkProtectSystemClearMode.Text = "System Clear";
            this.chkProtectSystemClearMode.UseVisualStyleBackColor = true;
            this.chkProtectSystemClearMode.CheckedChanged += new System.EventHandler(this.chkProtectSystemClearMode_CheckedChanged);
            // 
            // groupProtect
            // 
            this.groupProtect.Controls.Add(this.labProtectInfor);
            this.groupProtect.Controls.Add(this.chkProtectSystemClearMode);
            this.groupProtect.Controls.Add(this.btnProtectQuery);
            this.groupProtect.Controls.Add(this.btnProtectClear);
            this.groupProtect.Location = new System.Drawing.Point(12, 328);
            this.groupProtect.Name = "groupProtect";
            this.groupProtect.Size = new System.Drawing.Size(530, 148);
            this.groupProtect.TabIndex = 10;
            this.groupProtect.TabStop = false;
            this.groupProtect.Text = "Protect";
            // 
            // groupCorrFactor
            // 
            this.groupCorrFactor.Controls.Add(this.numCorrFactor);
            this.groupCorrFactor.Location = new System.Drawing.Point(21, 482);
            this.groupCorrFactor.Name = "groupCorrFactor";
            this.groupCorrFactor.Size = new System.Drawing.Size(235, 50);
            this.groupCorrFactor.TabIndex = 2;
            this.groupCorrFactor.TabStop = false;
            this.groupCorrFactor.Text = "Correct Factor Set";
            // 
            // numCorrFactor
            // 
            this.numCorrFactor.DecimalPlaces = 2;
            this.numCorrFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numCorrFactor.Location = new System.Drawing.Point(6, 20);
            this.numCorrFactor.Name = "numCorrFactor";
            this.numCorrFactor.Size = new System.Drawing.Size(120, 21);
            this.numCorrFactor.TabIndex = 2;
            this.numCorrFactor.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbTimeHour);
            this.groupBox5.Controls.Add(this.rbTimeMin);
            this.groupBox5.Location = new System.Drawing.Point(21, 211);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(235, 89);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Measure Time Setup";
            // 
            // rbTimeHour
            // 
            this.rbTimeHour.AutoSize = true;
            this.rbTimeHour.Location = new System.Drawing.Point(129, 40);
            this.rbTimeHour.Name = "rbTimeHour";
            this.rbTimeHour.Size = new System.Drawing.Size(59, 16);
            this.rbTimeHour.TabIndex = 1;
            this.rbTimeHour.Text = "1 Hour";
            this.rbTimeHour.UseVisualStyleBackColor = true;
            // 
            // rbTimeMin
            // 
            this.rbTimeMin.AutoSize = true;
            this.rbTimeMin.Checked = true;
            this.rbTimeMin.Location = new System.Drawing.Point(15, 40);
            this.rbTimeMin.Name = "rbTimeMin";
            this.rbTimeMin.Size = new System.Drawing.Size(60, 16);
            this.rbTimeMin.TabIndex = 0;
            this.rbTimeMin.TabStop = true;
            this.rbTimeMin.Text = "10 Min";
            this.rbTimeMin.UseVisualStyleBackColor = true;
            // 
            // frmSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 544);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupCorrFactor);
            this.Controls.Add(this.groupProtect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAndReturn);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetup";
            this.Tag = "Setup";
            this.Text = "Parameter Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSetup_FormClosed);
            this.Load += new System.EventHandler(this.frmSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWarnningLevel)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupProtect.ResumeLayout(false);
            this.groupProtect.PerformLayout();
            this.groupCorrFactor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCorrFactor)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbBq;
        private System.Windows.Forms.RadioButton rbpCi;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbLongTerm_2Day;
        private System.Windows.Forms.RadioButton rbLongTerm_1Day;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numWarnningLevel;
        private System.Windows.Forms.CheckBox chkWarnning;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkBeepOnOff;
        private System.Windows.Forms.Button btnSaveAndReturn;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnProtectQuery;
        private System.Windows.Forms.Label labProtectInfor;
        private System.Windows.Forms.Button btnProtectClear;
        private System.Windows.Forms.CheckBox chkProtectSystemClearMode;
        private System.Windows.Forms.GroupBox groupProtect;
        private System.Windows.Forms.CheckBox chkLogEnable;
        private System.Windows.Forms.GroupBox groupCorrFactor;
        private System.Windows.Forms.NumericUpDown numCorrFactor;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbTimeHour;
        private System.Windows.Forms.RadioButton rbTimeMin;
    }
}
