/*
 * Shows a message in a read-only multi-line text box, in a window that is hidden rather than
 * closed so the same instance can be shown again.
 */
using System.Windows.Forms;

namespace CYDAVIK.Log
{
    /// <summary>
    /// Okno se zpravou (nemodalni MessageBox)
    /// </summary>
    public class FormLogMsg : Form
    {
        public FormLogMsg()
        {
            InitializeComponent();
        }

        public void WriteLog(string Msg, string Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            this.Text = Caption;
            // A bare "\n" does not break lines in a TextBox, so each one is replaced with
            // Environment.NewLine.
            this.textBoxMsg.Text = Msg.Replace("\n", System.Environment.NewLine);
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        private void FormLogMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // okno je sdilene - jen skryt
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// AcceptButton makes Enter act as a click on OK, which hides the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxMsg = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxMsg
            // 
            this.textBoxMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMsg.Multiline = true;
            this.textBoxMsg.Name = "textBoxMsg";
            this.textBoxMsg.ReadOnly = true;
            this.textBoxMsg.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxMsg.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // FormLogMsg
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.textBoxMsg);
            this.Controls.Add(this.buttonOK);
            this.Name = "FormLogMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogMsg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBoxMsg;
        private System.Windows.Forms.Button buttonOK;
    }
}
