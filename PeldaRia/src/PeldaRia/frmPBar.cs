/*
 * Shows page progress as a bar with an "n/N" count label. On load, the maximum is set from the run
 * mode: the image-file page range, all records divided by records per page, or the chosen print
 * page range. AddPBar then steps the bar one page at a time, never past that maximum. TheradPBar
 * runs the form's own message loop on whichever thread calls it.
 */
using System;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// 自動ﾓｰﾄﾞの進捗表示。MyPrinterSub.SetPBar が別ｽﾚｯﾄﾞで TheradPBar を走らせ、ﾍﾟｰｼﾞ毎に
    /// AddPBar / DspLblKensu を Invoke する。
    /// </summary>
    public class frmPBar : Form
    {
        private System.Windows.Forms.ProgressBar pBar;
        private System.Windows.Forms.Label lblKensu;

        public frmPBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblKensu = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.pBar.Location = new System.Drawing.Point(12, 12);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(280, 20);
            this.lblKensu.Location = new System.Drawing.Point(12, 40);
            this.lblKensu.Name = "lblKensu";
            this.lblKensu.Size = new System.Drawing.Size(280, 16);
            this.lblKensu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ClientSize = new System.Drawing.Size(304, 66);
            this.Controls.Add(this.lblKensu);
            this.Controls.Add(this.pBar);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmPBar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "処理中";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmPBar_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ﾌﾟﾛｸﾞﾚｽﾊﾞｰ用ｽﾚｯﾄﾞ
        /// </summary>
        public static void TheradPBar(object in_form)
        {
            // Application.Run blocks until the form closes and ties the form's controls to this
            // thread, so AddPBar and DspLblKensu must reach it through Invoke from other threads.
            Application.Run((frmPBar)in_form);
        }

        private void frmPBar_Load(object sender, EventArgs e)
        {
            // 最大値＝出力するﾍﾟｰｼﾞ数
            int iMax;
            if (My.MyClass.spParameter.MoveMode == MoveModes.AutoMakeImageFile)
            {
                // Both ends of the range are counted, e.g. Min 3 and Max 7 give 5 pages.
                iMax = My.MyClass.MyProject.SavePrintImageToFile.Max - My.MyClass.MyProject.SavePrintImageToFile.Min + 1;
            }
            else if (My.MyClass.spParameter.PrintAllPage)
            {
                // Rounds up so a partly filled last page still counts, e.g. 25 records at 10 per
                // page gives 3; Math.Max keeps the divisor at least 1.
                iMax = (int)Math.Ceiling((double)My.MyPrinter.pub_iDataCnt / Math.Max(1, My.MyClass.MyProject.PageRecordCnt));
            }
            else
            {
                iMax = My.MyClass.spParameter.PrintMaxPage - My.MyClass.spParameter.PrintMinPage + 1;
            }
            this.pBar.Minimum = 0;
            // A zero or inverted range would give a maximum below 1, so it is clamped to 1.
            this.pBar.Maximum = Math.Max(1, iMax);
            this.pBar.Value = 0;
            DspLblKensu();
        }

        /// <summary>
        /// 1ﾍﾟｰｼﾞ進める
        /// </summary>
        public void AddPBar()
        {
            // Setting Value above Maximum throws ArgumentOutOfRangeException, so extra calls after
            // the last page are ignored.
            if (this.pBar.Value < this.pBar.Maximum)
            {
                this.pBar.Value++;
            }
        }

        /// <summary>
        /// 件数表示（n/N）
        /// </summary>
        public void DspLblKensu()
        {
            this.lblKensu.Text = this.pBar.Value.ToString() + "/" + this.pBar.Maximum.ToString();
        }
    }
}
