/*
 * Shows an enlarged image of the project that the open frmThumb currently points to: it reads the
 * path pub_sFile[pub_iCnt] from that form and has SetThumbNail render the image into a temporary
 * bitmap. The bitmap is then loaded into the picture box, and the dialog is resized around the
 * picture. On close, the image is released and the temporary file is deleted. If frmThumb is not
 * open or the index is past the end of its list, the dialog shows nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// ｻﾑﾈｲﾙ一覧(frmThumb)で選んだﾌﾟﾛｼﾞｪｸﾄ(pub_sFile[pub_iCnt])を拡大表示する。
    /// </summary>
    public class frmThumbSub : Form
    {
        private System.Windows.Forms.PictureBox pic;
        private System.Windows.Forms.LinkLabel lbl;
        private System.Windows.Forms.Button btnEnd;

        public frmThumbSub()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pic = new System.Windows.Forms.PictureBox();
            this.lbl = new System.Windows.Forms.LinkLabel();
            this.btnEnd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic.Location = new System.Drawing.Point(8, 8);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(480, 480);
            this.lbl.Location = new System.Drawing.Point(8, 496);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(400, 20);
            this.btnEnd.Location = new System.Drawing.Point(416, 494);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(72, 24);
            this.btnEnd.Text = "閉じる";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(496, 526);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.pic);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmThumbSub";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾌﾟﾛｼﾞｪｸﾄ拡大表示";
            this.Load += new System.EventHandler(this.frmThumbSub_Load);
            this.Closed += new System.EventHandler(this.frmThumbSub_Closed);
            this.ResumeLayout(false);
        }

        private void frmThumbSub_Load(object sender, EventArgs e)
        {
            try
            {
                frmThumb frmTh = null;
                // Uses the first open frmThumb found; the dialog depends on that form still being
                // open.
                foreach (Form f in Application.OpenForms)
                {
                    if (f is frmThumb)
                    {
                        frmTh = (frmThumb)f;
                        break;
                    }
                }
                if (frmTh == null || frmTh.pub_iCnt >= frmTh.pub_sFile.Length)
                {
                    return;
                }
                string sFile = frmTh.pub_sFile[frmTh.pub_iCnt];
                // A nonzero result from SetThumbNail leaves the picture empty and the layout
                // unchanged.
                if (frmTh.SetThumbNail(this.pic, this.lbl, sFile, My.MyClass.TempFolder + ClassConst.TMPBMP, 1.0) != 0)
                {
                    return;
                }
                // Image.FromFile keeps the file locked until the Image is disposed, which is why
                // the Closed handler disposes it before deleting the file.
                this.pic.Image = Image.FromFile(My.MyClass.TempFolder + ClassConst.TMPBMP);
                string sName;
                My.MyClass.GetAfterMarkString(sFile, "\\", out sName);
                this.lbl.Text = sName;
                this.lbl.Tag = sFile;
                My.MyClass.pub_Db.Close();
                // Width is at least 300 so the label and button fit; for a 200×150 picture the
                // client area becomes 316×196.
                this.ClientSize = new Size(Math.Max(this.pic.Width, 300) + 16, this.pic.Height + 46);
                this.lbl.Top = this.pic.Bottom + 8;
                this.btnEnd.Top = this.pic.Bottom + 6;
                // Keeps the button 8 pixels from the right edge after the resize.
                this.btnEnd.Left = this.ClientSize.Width - this.btnEnd.Width - 8;
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmThumbSub.frmThumbSub_Load", "", MessageBoxIcon.Hand);
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmThumbSub_Closed(object sender, EventArgs e)
        {
            try
            {
                if (this.pic.Image != null)
                {
                    // The image has to be disposed first, or the delete below fails on the locked
                    // file.
                    this.pic.Image.Dispose();
                    this.pic.Image = null;
                }
                if (System.IO.File.Exists(My.MyClass.TempFolder + ClassConst.TMPBMP))
                {
                    System.IO.File.Delete(My.MyClass.TempFolder + ClassConst.TMPBMP);
                }
                My.MyClass.FrmObj.ClearData();
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmThumbSub.frmThumbSub_Closed", "", MessageBoxIcon.Hand);
            }
        }
    }
}
