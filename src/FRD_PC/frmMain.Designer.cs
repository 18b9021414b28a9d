namespace FRD_PC
{
    partial class frmMain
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
            this.labModel = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.labPortName = new System.Windows.Forms.Label();
            this.txtPortName = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnLogTable = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.gridLog = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.txtViewer = new System.Windows.Forms.TextBox();
            this.openLogFile = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // labModel
            // 
            this.labModel.AutoSize = true;
            this.labModel.Location = new System.Drawing.Point(12, 17);
            this.labModel.Name = "labModel";
            this.labModel.Size = new System.Drawing.Size(39, 12);
            this.labModel.TabIndex = 0;
            this.labModel.Text = "Model";
            // 
            // cbModel
            // 
            this.cbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModel.Items.AddRange(new object[] {
            "FRD400",
            "FRD1600"});
            this.cbModel.Location = new System.Drawing.Point(60, 13);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(100, 20);
            this.cbModel.TabIndex = 1;
            // 
            // labPortName
            // 
            this.labPortName.AutoSize = true;
            this.labPortName.Location = new System.Drawing.Point(176, 17);
            this.labPortName.Name = "labPortName";
            this.labPortName.Size = new System.Drawing.Size(27, 12);
            this.labPortName.TabIndex = 2;
            this.labPortName.Text = "Port";
            // 
            // txtPortName
            // 
            this.txtPortName.Location = new System.Drawing.Point(212, 13);
            this.txtPortName.Name = "txtPortName";
            this.txtPortName.Size = new System.Drawing.Size(160, 21);
            this.txtPortName.TabIndex = 3;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(384, 9);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 28);
            this.btnConnect.TabIndex = 4;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(496, 9);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(100, 28);
            this.btnSetup.TabIndex = 5;
            this.btnSetup.Text = "Setup";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(608, 9);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(100, 28);
            this.btnAbout.TabIndex = 6;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new System.Drawing.Point(12, 48);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(77, 12);
            this.labStatus.TabIndex = 7;
            this.labStatus.Text = "Disconnected";
            // 
            // btnLogTable
            // 
            this.btnLogTable.Location = new System.Drawing.Point(12, 72);
            this.btnLogTable.Name = "btnLogTable";
            this.btnLogTable.Size = new System.Drawing.Size(100, 28);
            this.btnLogTable.TabIndex = 8;
            this.btnLogTable.Text = "Log Table";
            this.btnLogTable.UseVisualStyleBackColor = true;
            this.btnLogTable.Click += new System.EventHandler(this.btnLogTable_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(124, 72);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(100, 28);
            this.btnOpenFile.TabIndex = 9;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // gridLog
            // 
            this.gridLog.Location = new System.Drawing.Point(12, 110);
            this.gridLog.Name = "gridLog";
            this.gridLog.Size = new System.Drawing.Size(640, 478);
            this.gridLog.TabIndex = 10;
            this.gridLog.PushButtonClick += new System.EventHandler<Syncfusion.Windows.Forms.Grid.GridCellPushButtonClickEventArgs>(this.gridLog_PushButtonClick);
            // 
            // txtViewer
            // 
            this.txtViewer.Location = new System.Drawing.Point(664, 110);
            this.txtViewer.Multiline = true;
            this.txtViewer.Name = "txtViewer";
            this.txtViewer.ReadOnly = true;
            this.txtViewer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtViewer.Size = new System.Drawing.Size(324, 478);
            this.txtViewer.TabIndex = 11;
            // 
            // openLogFile
            // 
            this.openLogFile.Filter = "Log files (*.txt)|*.txt";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.txtViewer);
            this.Controls.Add(this.gridLog);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.btnLogTable);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtPortName);
            this.Controls.Add(this.labPortName);
            this.Controls.Add(this.cbModel);
            this.Controls.Add(this.labModel);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FRD_PC";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labModel;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.Label labPortName;
        private System.Windows.Forms.TextBox txtPortName;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.Button btnLogTable;
        private System.Windows.Forms.Button btnOpenFile;
        private Syncfusion.Windows.Forms.Grid.GridControl gridLog;
        private System.Windows.Forms.TextBox txtViewer;
        private System.Windows.Forms.OpenFileDialog openLogFile;
    }
}
