/*
 * Collects messages in a static, process-wide list and shows them in a read-only grid. Writers
 * append under a lock, and each opened form binds to a snapshot taken at load time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYDAVIK.Log
{
    /// <summary>
    /// Seznam vsech zprav (ErrorMsgText) v DataGridView
    /// </summary>
    public class ErrLogForm : Form
    {
        private static readonly List<ErrorMsgText> messages = new List<ErrorMsgText>();

        /// <summary>
        /// Ulozi zpravu do seznamu. Vola se i z vlaken na pozadi.
        /// </summary>
        public static void WriteMsgToDatagridView(string Msg, Exception Ex, TypeMsgErr TypeMsg, Err.ViewMsg View, object ObjectToReflextion)
        {
            // Locking on the list itself keeps adds from background threads and the snapshot in
            // ErrLogForm_Load from overlapping.
            lock (messages)
            {
                messages.Add(new ErrorMsgText(TypeMsg.ToString(), Msg, Ex, TypeMsg, DateTime.Now, ObjectToReflextion));
            }
        }

        public ErrLogForm()
        {
            InitializeComponent();
        }

        private void ErrLogForm_Load(object sender, EventArgs e)
        {
            lock (messages)
            {
                // The grid is bound to an array copy, so messages written after the form opens
                // appear only when it is opened again.
                dataGridViewLog.DataSource = messages.ToArray();
            }
        }

        private void InitializeComponent()
        {
            this.dataGridViewLog = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewLog
            // 
            this.dataGridViewLog.AllowUserToAddRows = false;
            this.dataGridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLog.Name = "dataGridViewLog";
            this.dataGridViewLog.ReadOnly = true;
            this.dataGridViewLog.TabIndex = 0;
            // 
            // ErrLogForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.dataGridViewLog);
            this.Name = "ErrLogForm";
            this.Text = "Log";
            this.Load += new System.EventHandler(this.ErrLogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLog)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewLog;
    }
}
