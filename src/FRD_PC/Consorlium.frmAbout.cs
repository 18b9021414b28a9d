/*
 * Shows a fixed-size about dialog whose Close button closes it; when the dialog closes, its owning
 * main window is made visible again.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace FRD_PC {
    public partial class frmAbout : Form {
        public frmAbout() {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }

        private void frmAbout_Load(object sender, EventArgs e) {
        }

        private void frmAbout_FormClosed(object sender, FormClosedEventArgs e) {
            (Owner as frmMain).Visible = true;
        }
    }
}
