/*
 * Hosts a WebBrowser showing the configured PHP_TinyMCE page and moves two text values between
 * that page and a TinyMCE_ALL_DATA object. Whenever a page finishes loading, DocumentCompleted
 * writes the object's Local_DATA texts into the page and raises DocumentCompleteWEBPage. The load
 * buttons first raise their load event, so a subscriber can swap in new data, and then renavigate
 * so that the handler injects it. The save buttons submit the page's first form, wait, copy both
 * texts back into the same object and raise their save event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYDAVIK;

namespace BeldeVik.TinyMCE
{
	public class  TinyMCE: UserControl
    {
        public delegate void DocumentCompleteWEBPageEventHandler(TinyMCE obj, EventArgs e);
        public delegate void LoadDataEventHandler(TinyMCE obj, EventArgs e);
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT")]
        public event DocumentCompleteWEBPageEventHandler DocumentCompleteWEBPage;


        /// <summary>
        /// The getter and the setter both copy the stored flag onto the toolbar's Visible, so the
        /// toolbar follows showMenu even if its visibility was changed elsewhere.
        /// </summary>
        public bool ShowMenu
        {
            get
            {
                toolStrip_LOAD_AND_SAVE_DATA.Visible = showMenu;
                return showMenu;
            }
            set
            {
                showMenu = value;
                toolStrip_LOAD_AND_SAVE_DATA.Visible = showMenu;
            }
        }

        public TinyMCE_ALL_DATA TinyMCE_ALLData
        {
            get { return tinyMCE_ALLData; }
            set { tinyMCE_ALLData = value; }
        }

        private TinyMCE_ALL_DATA tinyMCE_ALLData;
        private DataTranfer DataTransfer = DataTranfer.NONE;
        private string Url;
        [Category("OT-EVENT")]
        private bool showMenu = true;

        /// <summary>
        /// InitializeComponent must run first because it creates webBrowserHTML. Setting Url starts
        /// loading the configured page.
        /// </summary>
        public TinyMCE()
        {
            InitializeComponent();
            webBrowserHTML.Url = new System.Uri(CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PHPBridge_Parameter.PHP_TinyMCE);
            tinyMCE_ALLData = new TinyMCE_ALL_DATA();
        }

        /// <summary>
        /// Only stores the object and the address. The page keeps its current text until the next
        /// completed navigation injects the new values.
        /// </summary>
        public void TinyMCE_LoadData(TinyMCE_ALL_DATA Mce_Data, string Url)
        {
            tinyMCE_ALLData = Mce_Data;
            this.Url = Url;
        }

        /// <summary>
        /// When this is called from a LoadLocalData or LoadWEBData handler, the new object is in
        /// place before the load buttons renavigate, so the reloaded page receives it. Passing null
        /// makes DocumentCompleted skip injection.
        /// </summary>
        public void LoadDataTo_TINY_MCE(TinyMCE_ALL_DATA Mce_ALLData)
        {

            tinyMCE_ALLData=Mce_ALLData;

        }

        /// <summary>
        /// Navigates again and blocks by pumping messages until the browser reports Complete.
        /// DocumentCompleted, and with it the text injection, runs inside that pumping. Other UI
        /// input is processed meanwhile too, which is why callers disable the toolbar first.
        /// </summary>
        public void RefreshWebBrowser()
        {

            if (webBrowserHTML != null)
            {
                webBrowserHTML.Navigate(CalvaNo.ZALRORA.ZALRORA_Config.Config_SKLAD.PHPBridge_Parameter.PHP_TinyMCE);

                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs after every completed load, including the page returned by a form submit. With no
        /// data object nothing is written and DocumentCompleteWEBPage is not raised. Exceptions
        /// from the writes are shown in a message box instead of leaving the browser event.
        /// </summary>
        private void webBrowserHTML_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (TinyMCE_ALLData != null)
                {
                    // Passes the body text and the head text to HTML_Element.Set_ElementHTML,
                    // addressed by the tag TEXTAREA and the element names the page is expected to
                    // contain.
                    CYDAVIK.WEB.HTML_Element.Set_ElementHTML(webBrowserHTML.Document, "TEXTAREA", "OT_TEXTAREA", tinyMCE_ALLData.Local_DATA.TextAreaData);
                    CYDAVIK.WEB.HTML_Element.Set_ElementHTML(webBrowserHTML.Document, "TEXTAREA", "OT_TEXTAREA_HEAD", tinyMCE_ALLData.Local_DATA.TextAreaData_HEAD);

                    if (DocumentCompleteWEBPage != null) DocumentCompleteWEBPage(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());

            }
        }

        /// <summary>
        /// Returns null when there is no browser, document or data object. Otherwise it overwrites
        /// both Local_DATA texts in place and returns that same object, so callers that ignore the
        /// return value still see the new text through TinyMCE_ALLData.
        /// </summary>
        private TinyMCE_ALL_DATA GetTextAreaFromWebBrowser()
        {
            if (webBrowserHTML == null) return null;
            if (webBrowserHTML.Document == null) return null;

            if (TinyMCE_ALLData != null)
            {
                tinyMCE_ALLData.Local_DATA.TextAreaData = CYDAVIK.WEB.HTML_Element.Get_ElementHTML(webBrowserHTML.Document, "TEXTAREA", "OT_TEXTAREA");
                tinyMCE_ALLData.Local_DATA.TextAreaData_HEAD = CYDAVIK.WEB.HTML_Element.Get_ElementHTML(webBrowserHTML.Document, "TEXTAREA", "OT_TEXTAREA_HEAD");

                return tinyMCE_ALLData;
            }
            else return null;
        }

        #region SaveLocalData event
        public delegate void SaveLocalDataEventHandler(TinyMCE obj, EventArgs e);
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT")]

        public event SaveLocalDataEventHandler SaveLocalData;
        #endregion

        #region LoadLocalData
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT")]

        public event LoadDataEventHandler LoadLocalData;
        #endregion

        #region LoadWEBData
        public delegate void LoadWEBDataEventHandler(TinyMCE obj, EventArgs e);
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT")]

        public event LoadDataEventHandler LoadWEBData;
        #endregion


        #region SaveWEBData
        public delegate void SaveDataWEBEventHandler(TinyMCE obj,EventArgs e);
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Category("OT-EVENT")]

        public event SaveDataWEBEventHandler SaveWEBData;
        #endregion





        /// <summary>
        /// An early return when the page has no form still passes through finally, so the buttons
        /// are re-enabled. A missing document throws, and that exception is caught and logged.
        /// </summary>
        public void toolStripBtUlozDataLocal_Click(object sender, EventArgs e)
        {

            try
            {
                FormButtonEnable(false);
                if (webBrowserHTML.Document.Forms.Count < 1) return;

                // After submitting the first form, the loop pumps messages until the resulting
                // page is Complete; DocumentCompleted runs for that page during the wait.
                webBrowserHTML.Document.Forms[0].InvokeMember("submit");
                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }

                // The page is read back only when something handles SaveLocalData; otherwise the
                // data object is left untouched.
                if (SaveLocalData != null)
                {
                    GetTextAreaFromWebBrowser();
                    SaveLocalData(this, e);
                }
                
            }
            catch (Exception ex)
            {
                CYDAVIK.Log.Err.WriteErr("Load Data to tinyMCE faild", ex);
            }
            finally
            {
                FormButtonEnable(true);
            }



        }

        /// <summary>
        /// Navigation is allowed only while the load runs and is switched off again in finally.
        /// LoadLocalData is raised before the refresh so that a handler can replace the object that
        /// gets injected.
        /// </summary>
        public void toolStripBtLoadData_LOCAL_Click(object sender, EventArgs e)
        {
            try
            {
                webBrowserHTML.AllowNavigation = true;
                if (LoadLocalData != null)
                {
                    LoadLocalData(this, e);
                }
                FormButtonEnable(false);

                if (webBrowserHTML.Document == null)
                {
                    RefreshWebBrowser();

                }
                else
                {
                    RefreshWebBrowser();
                }

                // RefreshWebBrowser has already waited for Complete, so this loop normally exits
                // at once. It also stops on Interactive.
                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                    if (webBrowserHTML.ReadyState == WebBrowserReadyState.Interactive) break;

                }

                // Forces a repaint of the browser, after which the same bounded wait is repeated.
                webBrowserHTML.Update();

                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                    if (webBrowserHTML.ReadyState == WebBrowserReadyState.Interactive) break;

                }
            }
            catch (Exception ex)
            {
                CYDAVIK.Log.Err.WriteErr("Load Data to tinyMCE faild", ex);

            }
            finally
            {
                webBrowserHTML.AllowNavigation = false;
                FormButtonEnable(true);
            }
        }

        /// <summary>
        /// Same sequence as the local load, but it raises LoadWEBData and disables the toolbar
        /// before the event instead of after it.
        /// </summary>
        public void toolStripBtNactiDataWEB_Click(object sender, EventArgs e)
        {

            try
            {
                FormButtonEnable(false);

                webBrowserHTML.AllowNavigation = true;

                if (LoadWEBData != null)
                {
                    LoadWEBData(this, e);
                }


                if (webBrowserHTML.Document == null)
                {
                    RefreshWebBrowser();

                }
                else
                {
                    RefreshWebBrowser();
                }

                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                    if (webBrowserHTML.ReadyState == WebBrowserReadyState.Interactive) break;

                }

                webBrowserHTML.Update();

                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                    if (webBrowserHTML.ReadyState == WebBrowserReadyState.Interactive) break;

                }

            }
            catch (Exception ex)
            {
                CYDAVIK.Log.Err.WriteErr("Load Data to tinyMCE faild", ex);

            }
            finally
            {
                webBrowserHTML.AllowNavigation = false;
                FormButtonEnable(true);
            }

        }

        /// <summary>
        /// Same submit, wait and read-back sequence as the local save, raising SaveWEBData instead.
        /// </summary>
        public void toolStripBtSaveDataWEB_Click(object sender, EventArgs e)
        {
            try
            {
                FormButtonEnable(false);
                if (webBrowserHTML.Document.Forms.Count < 1) return;

                webBrowserHTML.Document.Forms[0].InvokeMember("submit");
                while (webBrowserHTML.ReadyState != WebBrowserReadyState.Complete)
                {
                    Application.DoEvents();
                }

                if (SaveWEBData != null)
                {
                    GetTextAreaFromWebBrowser();
                    if (SaveWEBData != null) SaveWEBData(this, e);
                }

            }
            catch (Exception ex)
            {
                CYDAVIK.Log.Err.WriteErr("Load Data to tinyMCE faild", ex);
            }
            finally
            {
                FormButtonEnable(true);
            }



        }
        /// <summary>
        /// Covers all four action buttons together, so no second load or save can start while
        /// DoEvents is pumping inside one of them.
        /// </summary>
        private void FormButtonEnable(bool Enable)
        {
            toolStripBtNactiDatLOCAL.Enabled = Enable;
            toolStripBtUlozDataLocal.Enabled = Enable;
            toolStripBtNactiDataWEB.Enabled = Enable;
            toolStripBtSaveDataWEB.Enabled = Enable;
        }

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStrip toolStrip_LOAD_AND_SAVE_DATA;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton toolStripBtUlozDataLocal;
        private System.Windows.Forms.ToolStripButton toolStripBtNactiDatLOCAL;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtNactiDataWEB;
        private System.Windows.Forms.ToolStripButton toolStripBtSaveDataWEB;
        public System.Windows.Forms.WebBrowser webBrowserHTML;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a single-column table with three rows: a 28-pixel toolbar, the browser filling
        /// the remaining height and a 20-pixel status strip. It also wires each button and
        /// DocumentCompleted to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TinyMCE));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip_LOAD_AND_SAVE_DATA = new System.Windows.Forms.ToolStrip();
            this.toolStripBtUlozDataLocal = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtNactiDatLOCAL = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtNactiDataWEB = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtSaveDataWEB = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.webBrowserHTML = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.toolStrip_LOAD_AND_SAVE_DATA.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.toolStrip_LOAD_AND_SAVE_DATA, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.webBrowserHTML, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(778, 606);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // toolStrip_LOAD_AND_SAVE_DATA
            // 
            this.toolStrip_LOAD_AND_SAVE_DATA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip_LOAD_AND_SAVE_DATA.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtUlozDataLocal,
            this.toolStripBtNactiDatLOCAL,
            this.toolStripSeparator1,
            this.toolStripBtNactiDataWEB,
            this.toolStripBtSaveDataWEB});
            this.toolStrip_LOAD_AND_SAVE_DATA.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_LOAD_AND_SAVE_DATA.Name = "toolStrip_LOAD_AND_SAVE_DATA";
            this.toolStrip_LOAD_AND_SAVE_DATA.Size = new System.Drawing.Size(778, 28);
            this.toolStrip_LOAD_AND_SAVE_DATA.TabIndex = 0;
            this.toolStrip_LOAD_AND_SAVE_DATA.Text = "Save and load Data";
            // 
            // toolStripBtUlozDataLocal
            // 
            this.toolStripBtUlozDataLocal.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtUlozDataLocal.Image")));
            this.toolStripBtUlozDataLocal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtUlozDataLocal.Name = "toolStripBtUlozDataLocal";
            this.toolStripBtUlozDataLocal.Size = new System.Drawing.Size(117, 25);
            this.toolStripBtUlozDataLocal.Text = "Ulož Data LOCAL";
            this.toolStripBtUlozDataLocal.Click += new System.EventHandler(this.toolStripBtUlozDataLocal_Click);
            // 
            // toolStripBtNactiDatLOCAL
            // 
            this.toolStripBtNactiDatLOCAL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtNactiDatLOCAL.Image")));
            this.toolStripBtNactiDatLOCAL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtNactiDatLOCAL.Name = "toolStripBtNactiDatLOCAL";
            this.toolStripBtNactiDatLOCAL.Size = new System.Drawing.Size(122, 22);
            this.toolStripBtNactiDatLOCAL.Text = "Načti Data LOCAL";
            this.toolStripBtNactiDatLOCAL.Click += new System.EventHandler(this.toolStripBtLoadData_LOCAL_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripBtNactiDataWEB
            // 
            this.toolStripBtNactiDataWEB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtNactiDataWEB.Image")));
            this.toolStripBtNactiDataWEB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtNactiDataWEB.Name = "toolStripBtNactiDataWEB";
            this.toolStripBtNactiDataWEB.Size = new System.Drawing.Size(135, 22);
            this.toolStripBtNactiDataWEB.Text = "Load data form WEB";
            this.toolStripBtNactiDataWEB.Click += new System.EventHandler(this.toolStripBtNactiDataWEB_Click);
            // 
            // toolStripBtSaveDataWEB
            // 
            this.toolStripBtSaveDataWEB.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtSaveDataWEB.Image")));
            this.toolStripBtSaveDataWEB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtSaveDataWEB.Name = "toolStripBtSaveDataWEB";
            this.toolStripBtSaveDataWEB.Size = new System.Drawing.Size(118, 22);
            this.toolStripBtSaveDataWEB.Text = "Save data to WEB";
            this.toolStripBtSaveDataWEB.Click += new System.EventHandler(this.toolStripBtSaveDataWEB_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 586);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(778, 20);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // webBrowserHTML
            // 
            this.webBrowserHTML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserHTML.Location = new System.Drawing.Point(3, 31);
            this.webBrowserHTML.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserHTML.Name = "webBrowserHTML";
            this.webBrowserHTML.Size = new System.Drawing.Size(772, 552);
            this.webBrowserHTML.TabIndex = 2;
            this.webBrowserHTML.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowserHTML_DocumentCompleted);
            // 
            // TinyMCE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TinyMCE";
            this.Size = new System.Drawing.Size(778, 606);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.toolStrip_LOAD_AND_SAVE_DATA.ResumeLayout(false);
            this.toolStrip_LOAD_AND_SAVE_DATA.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
