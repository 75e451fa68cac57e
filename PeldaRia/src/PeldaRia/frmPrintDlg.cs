/*
 * Shows a print-preview dialog that lists the installed printers, fills drop-downs with the chosen
 * printer's paper sizes, resolutions and trays, and turns the chosen settings into a PrintDocument
 * for preview. On load, InitPrinter fills the printer list and calls GetPrinterIzonData, which
 * refills the dependent lists and preselects values from MyClass.AdjustParam. Later printer
 * changes rerun GetPrinterIzonData, gated by the pri_ini flag. Each handler taking sender and e
 * only forwards to a parameterless overload of the same name. btnOk_Click builds the document and
 * passes it to LabelMojiPrint, which resets the shared My.MyPrinter and MyClass counters, calls
 * My.MyPrinterSub.pd_PrintPage1 once for each page before the range start, and opens a
 * PrintPreviewDialog.
 */
using My;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PeldaRia
{
	public class frmPrintDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container; it stays null unless components are added to it, which is why
		/// Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbPrinter;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioPrintRange1;
		private System.Windows.Forms.RadioButton radioPrintRange2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbPaperSize;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton radioHeight;
		private System.Windows.Forms.RadioButton radioWidth;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCansel;
		private System.Windows.Forms.NumericUpDown numUpDownMinPage;
		private System.Windows.Forms.NumericUpDown numUpDownMaxPage;
		private System.Windows.Forms.NumericUpDown numUpDownPrintCnt;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cmbResolution;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ComboBox cmbPaperSource;
		/// <summary>
		/// Is 0 while InitPrinter runs and 1 afterwards. Setting cmbPrinter.SelectedIndex during
		/// initialisation then does not reload the printer data, because InitPrinter makes that
		/// call itself.
		/// </summary>
		private int pri_ini;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base Form
		/// release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out every control and wires its events. All three NumericUpDown controls
		/// accept 1 to 10000 and start at 1. The printer, paper size, resolution and tray lists are
		/// DropDownList, so their text can only be one of the loaded items, and btnOk_Click relies
		/// on that when it matches names.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.cmbPrinter = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.numUpDownMaxPage = new System.Windows.Forms.NumericUpDown();
			this.numUpDownMinPage = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.radioPrintRange2 = new System.Windows.Forms.RadioButton();
			this.radioPrintRange1 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbPaperSize = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.radioWidth = new System.Windows.Forms.RadioButton();
			this.radioHeight = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCansel = new System.Windows.Forms.Button();
			this.numUpDownPrintCnt = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.cmbResolution = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmbPaperSource = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownMaxPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownMinPage)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownPrintCnt)).BeginInit();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.Location = new System.Drawing.Point(17, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "ﾌﾟﾘﾝﾀ名";
			//
			//cmbPrinter
			//
			this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPrinter.Location = new System.Drawing.Point(79, 12);
			this.cmbPrinter.Name = "cmbPrinter";
			this.cmbPrinter.Size = new System.Drawing.Size(250, 20);
			this.cmbPrinter.TabIndex = 0;
			this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.numUpDownMaxPage);
			this.groupBox1.Controls.Add(this.numUpDownMinPage);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.radioPrintRange2);
			this.groupBox1.Controls.Add(this.radioPrintRange1);
			this.groupBox1.Location = new System.Drawing.Point(17, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 94);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "印刷範囲";
			//
			//numUpDownMaxPage
			//
			this.numUpDownMaxPage.Location = new System.Drawing.Point(90, 67);
			this.numUpDownMaxPage.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numUpDownMaxPage.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDownMaxPage.Name = "numUpDownMaxPage";
			this.numUpDownMaxPage.Size = new System.Drawing.Size(54, 19);
			this.numUpDownMaxPage.TabIndex = 4;
			this.numUpDownMaxPage.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDownMaxPage.ValueChanged += new System.EventHandler(this.numUpDownMaxPage_ValueChanged);
			//
			//numUpDownMinPage
			//
			this.numUpDownMinPage.Location = new System.Drawing.Point(90, 35);
			this.numUpDownMinPage.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numUpDownMinPage.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDownMinPage.Name = "numUpDownMinPage";
			this.numUpDownMinPage.Size = new System.Drawing.Size(54, 19);
			this.numUpDownMinPage.TabIndex = 3;
			this.numUpDownMinPage.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDownMinPage.ValueChanged += new System.EventHandler(this.numUpDownMinPage_ValueChanged);
			//
			//label3
			//
			this.label3.Location = new System.Drawing.Point(146, 70);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 14);
			this.label3.TabIndex = 4;
			this.label3.Text = "ﾍﾟｰｼﾞまで";
			//
			//label2
			//
			this.label2.Location = new System.Drawing.Point(146, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 14);
			this.label2.TabIndex = 3;
			this.label2.Text = "ﾍﾟｰｼﾞから";
			//
			//radioPrintRange2
			//
			this.radioPrintRange2.Location = new System.Drawing.Point(10, 38);
			this.radioPrintRange2.Name = "radioPrintRange2";
			this.radioPrintRange2.Size = new System.Drawing.Size(80, 16);
			this.radioPrintRange2.TabIndex = 2;
			this.radioPrintRange2.Text = "ﾍﾟｰｼﾞ指定";
			this.radioPrintRange2.CheckedChanged += new System.EventHandler(this.radioPrintRange2_CheckedChanged);
			//
			//radioPrintRange1
			//
			this.radioPrintRange1.Location = new System.Drawing.Point(10, 18);
			this.radioPrintRange1.Name = "radioPrintRange1";
			this.radioPrintRange1.Size = new System.Drawing.Size(78, 16);
			this.radioPrintRange1.TabIndex = 1;
			this.radioPrintRange1.Text = "すべて";
			this.radioPrintRange1.CheckedChanged += new System.EventHandler(this.radioPrintRange1_CheckedChanged);
			//
			//label4
			//
			this.label4.Location = new System.Drawing.Point(253, 54);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(54, 14);
			this.label4.TabIndex = 3;
			this.label4.Text = "印刷部数";
			//
			//groupBox2
			//
			this.groupBox2.Controls.Add(this.txtWidth);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtHeight);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.cmbPaperSize);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new System.Drawing.Point(17, 167);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(332, 92);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "用紙ｻｲｽﾞ";
			//
			//txtWidth
			//
			this.txtWidth.Location = new System.Drawing.Point(72, 42);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(96, 19);
			this.txtWidth.TabIndex = 11;
			//
			//label9
			//
			this.label9.Location = new System.Drawing.Point(172, 48);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 14);
			this.label9.TabIndex = 12;
			this.label9.Text = "mm";
			//
			//label8
			//
			this.label8.Location = new System.Drawing.Point(172, 70);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(26, 14);
			this.label8.TabIndex = 11;
			this.label8.Text = "mm";
			//
			//txtHeight
			//
			this.txtHeight.Location = new System.Drawing.Point(72, 64);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(96, 19);
			this.txtHeight.TabIndex = 10;
			//
			//label7
			//
			this.label7.Location = new System.Drawing.Point(40, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(22, 14);
			this.label7.TabIndex = 9;
			this.label7.Text = "横";
			//
			//label5
			//
			this.label5.Location = new System.Drawing.Point(40, 67);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(22, 14);
			this.label5.TabIndex = 8;
			this.label5.Text = "縦";
			//
			//cmbPaperSize
			//
			this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPaperSize.Location = new System.Drawing.Point(72, 16);
			this.cmbPaperSize.Name = "cmbPaperSize";
			this.cmbPaperSize.Size = new System.Drawing.Size(250, 20);
			this.cmbPaperSize.TabIndex = 9;
			this.cmbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cmbPaperSize_SelectedIndexChanged);
			//
			//label6
			//
			this.label6.Location = new System.Drawing.Point(10, 19);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(52, 14);
			this.label6.TabIndex = 6;
			this.label6.Text = "用紙ｻｲｽﾞ";
			//
			//groupBox3
			//
			this.groupBox3.Controls.Add(this.radioWidth);
			this.groupBox3.Controls.Add(this.radioHeight);
			this.groupBox3.Location = new System.Drawing.Point(251, 78);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(86, 56);
			this.groupBox3.TabIndex = 8;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "用紙の向き";
			//
			//radioWidth
			//
			this.radioWidth.Location = new System.Drawing.Point(12, 36);
			this.radioWidth.Name = "radioWidth";
			this.radioWidth.Size = new System.Drawing.Size(38, 14);
			this.radioWidth.TabIndex = 7;
			this.radioWidth.Text = "横";
			//
			//radioHeight
			//
			this.radioHeight.Location = new System.Drawing.Point(12, 18);
			this.radioHeight.Name = "radioHeight";
			this.radioHeight.Size = new System.Drawing.Size(38, 14);
			this.radioHeight.TabIndex = 6;
			this.radioHeight.Text = "縦";
			//
			//btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(212, 270);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 22);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "Preview";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			//btnCansel
			//
			this.btnCansel.Location = new System.Drawing.Point(288, 270);
			this.btnCansel.Name = "btnCansel";
			this.btnCansel.Size = new System.Drawing.Size(64, 22);
			this.btnCansel.TabIndex = 13;
			this.btnCansel.Text = "Cancel";
			this.btnCansel.Click += new System.EventHandler(this.btnCansel_Click);
			//
			//numUpDownPrintCnt
			//
			this.numUpDownPrintCnt.Location = new System.Drawing.Point(309, 50);
			this.numUpDownPrintCnt.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numUpDownPrintCnt.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numUpDownPrintCnt.Name = "numUpDownPrintCnt";
			this.numUpDownPrintCnt.Size = new System.Drawing.Size(54, 19);
			this.numUpDownPrintCnt.TabIndex = 5;
			this.numUpDownPrintCnt.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			//
			//label10
			//
			this.label10.Location = new System.Drawing.Point(17, 144);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(44, 14);
			this.label10.TabIndex = 15;
			this.label10.Text = "解像度";
			//
			//cmbResolution
			//
			this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbResolution.Location = new System.Drawing.Point(63, 140);
			this.cmbResolution.Name = "cmbResolution";
			this.cmbResolution.Size = new System.Drawing.Size(66, 20);
			this.cmbResolution.TabIndex = 8;
			//
			//label11
			//
			this.label11.Location = new System.Drawing.Point(141, 144);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(50, 14);
			this.label11.TabIndex = 16;
			this.label11.Text = "用紙ﾄﾚｲ";
			//
			//cmbPaperSource
			//
			this.cmbPaperSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPaperSource.Location = new System.Drawing.Point(194, 140);
			this.cmbPaperSource.Name = "cmbPaperSource";
			this.cmbPaperSource.Size = new System.Drawing.Size(119, 20);
			this.cmbPaperSource.TabIndex = 17;
			//
			//frmPrintDlg
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(368, 303);
			this.Controls.Add(this.cmbPaperSource);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.cmbResolution);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.numUpDownPrintCnt);
			this.Controls.Add(this.btnCansel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cmbPrinter);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintDlg";
			this.Text = "印刷ﾌﾟﾚﾋﾞｭｰ";
			this.Load += new System.EventHandler(this.frmPrintDlg_Load);
			this.Closed += new System.EventHandler(this.frmPrintDlg_Closed);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numUpDownMaxPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownMinPage)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numUpDownPrintCnt)).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// The handlers from here to btnOk_Click are the delegates wired in InitializeComponent.
        /// Each ignores its arguments and calls the overload that does the work.
        /// </summary>
        private void frmPrintDlg_Load(object sender, System.EventArgs e)
        {
            frmPrintDlg_Load();
        }

        private void frmPrintDlg_Closed(object sender, System.EventArgs e)
        {
            frmPrintDlg_Closed();
        }

        private void btnCansel_Click(object sender, System.EventArgs e)
        {
            btnCansel_Click();
        }

        private void radioPrintRange1_CheckedChanged(object sender, System.EventArgs e)
        {
            radioPrintRange1_CheckedChanged();
        }

        private void radioPrintRange2_CheckedChanged(object sender, System.EventArgs e)
        {
            radioPrintRange2_CheckedChanged();
        }

        private void cmbPrinter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbPrinter_SelectedIndexChanged();
        }

        private void cmbPaperSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbPaperSize_SelectedIndexChanged();
        }

        private void numUpDownMinPage_ValueChanged(object sender, System.EventArgs e)
        {
            numUpDownMinPage_ValueChanged();
        }

        private void numUpDownMaxPage_ValueChanged(object sender, System.EventArgs e)
        {
            numUpDownMaxPage_ValueChanged();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            btnOk_Click();
        }
		
		public frmPrintDlg()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		private void frmPrintDlg_Load()
		{
			// The flag is cleared before InitPrinter so that the SelectedIndex it sets does not
			// trigger a second GetPrinterIzonData through cmbPrinter_SelectedIndexChanged.
			pri_ini = 0;
			InitPrinter();
			pri_ini = 1;
		}
		
		private void frmPrintDlg_Closed()
		{
			// Runs after the form has closed, whether it was closed by Cancel, after a preview, or
			// from the title bar.
			LabelOption.SetPage();
		}

		private void btnCansel_Click()
		{
			try
			{
				Close();
			}
			catch (Exception excep)
			{
				// Close failures are reported in a message box instead of propagating out of the
				// click handler.
				MyClass.ExceptionMessageBox(0, excep.Message, "frmPrintDlg.btnCansel_Click", "", MessageBoxIcon.Error);
			}
		}
		
		private void radioPrintRange1_CheckedChanged()
		{
			// Only the newly checked button acts. The handler for the button that is being
			// unchecked does nothing, so each switch sets the enabled state once.
			if (radioPrintRange1.Checked)
			{
				numUpDownMinPage.Enabled = false;
				numUpDownMaxPage.Enabled = false;
			}
		}
		
		private void radioPrintRange2_CheckedChanged()
		{
			if (radioPrintRange2.Checked)
			{
				numUpDownMinPage.Enabled = true;
				numUpDownMaxPage.Enabled = true;
			}
		}
		
		private void cmbPrinter_SelectedIndexChanged()
		{
			// The printer name comes from the selected item's text, and the paper, resolution and
			// tray lists are rebuilt for that printer.
			if (pri_ini == 1)
			{
				GetPrinterIzonData(cmbPrinter.SelectedItem.ToString());
			}
		}
		
		private void cmbPaperSize_SelectedIndexChanged()
		{
			try
			{
				// Both size boxes are disabled first, so a paper name that matches none of the
				// prefixes leaves them read-only.
				this.txtHeight.Enabled = false;
                this.txtWidth.Enabled = false;
                // The length check keeps Substring(0, 3) from throwing on names shorter than three
                // characters. The same applies to the four-character check below.
                if (this.cmbPaperSize.Items[this.cmbPaperSize.SelectedIndex].ToString().Length < 3)
                    return;
                string theString = this.cmbPaperSize.Items[this.cmbPaperSize.SelectedIndex].ToString().Substring(0, 3);
				if (theString == "不定形")
				{
					this.txtHeight.Enabled = true;
					this.txtWidth.Enabled = true;
				}
				else if (theString == "ユーザ")
				{
					this.txtHeight.Enabled = true;
					this.txtWidth.Enabled = true;
				}
                if (this.cmbPaperSize.Items[this.cmbPaperSize.SelectedIndex].ToString().Length < 4)
                    return;
                // The half-width spelling is four characters, so it needs its own wider prefix
                // test.
                theString = this.cmbPaperSize.Items[this.cmbPaperSize.SelectedIndex].ToString().Substring(0, 4);
                if (theString == "ﾕｰｻﾞ")
                {
                    this.txtHeight.Enabled = true;
                    this.txtWidth.Enabled = true;
                }
            }
			catch (Exception excep)
			{
                MyClass.ExceptionMessageBox(0, excep.Message, "frmPrintDlg.cmbPaperSize_SelectedIndexChanged", "", MessageBoxIcon.Error);
			}
		}

		private void numUpDownMinPage_ValueChanged()
		{
			// A new start page always resets the end page to match. For example, setting the start
			// to 5 makes the range 5 to 5. The resulting Max change runs
			// numUpDownMaxPage_ValueChanged, which finds Max >= Min and leaves Min alone.
			numUpDownMaxPage.Value = numUpDownMinPage.Value;
			// Editing a page number switches to the page-range option, and that handler enables
			// both spinners.
			radioPrintRange2.Checked = true;
		}
		
		private void numUpDownMaxPage_ValueChanged()
		{
			// Keeps the start page no greater than the end page. With Min 5 and Max lowered to 3,
			// Min becomes 3, and its handler then sets Max to 3, which it already is.
			if (numUpDownMaxPage.Value < numUpDownMinPage.Value)
			{
				numUpDownMinPage.Value = numUpDownMaxPage.Value;
			}
			radioPrintRange2.Checked = true;
		}
		
		private void btnOk_Click()
		{
            try
            {
                // The finally block restores the cursor even when the method returns early on an
                // invalid printer.
                this.Cursor = Cursors.WaitCursor;

                int i;
                PrintDocument pd = new PrintDocument();
                pd.PrinterSettings.PrinterName = cmbPrinter.SelectedItem.ToString();
                // An unknown printer name makes IsValid false. The message is shown and no
                // document is built.
                if (pd.PrinterSettings.IsValid == false)
                {
                    MyClass.ExceptionMessageBox(0, "このﾌﾟﾘﾝﾀは有効では有りません", "frmPrintDlg.btnOk_Click", "", MessageBoxIcon.Error);
                    return;
                }
                pd.DocumentName = "萬屋！ぴったりプリント";
                if (radioPrintRange2.Checked)
                {
                    // The decimal spinner values are cast to int. They cannot exceed 10000, so the
                    // cast never overflows.
                    pd.DefaultPageSettings.PrinterSettings.FromPage = (int)numUpDownMinPage.Value;
                    pd.DefaultPageSettings.PrinterSettings.ToPage = (int)numUpDownMaxPage.Value;
                }
                else if (radioPrintRange1.Checked)
                {
                    pd.DefaultPageSettings.PrinterSettings.FromPage = 1;
                    // For "all pages", the range runs from 1 to the printer settings' MaximumPage.
                    pd.DefaultPageSettings.PrinterSettings.ToPage = pd.PrinterSettings.MaximumPage;
                }
                // The copy count is at most 10000, which fits in a short.
                pd.DefaultPageSettings.PrinterSettings.Copies = (short)numUpDownPrintCnt.Value;
                if (radioWidth.Checked)
                {
                    pd.DefaultPageSettings.Landscape = true;
                }
                else
                {
                    pd.DefaultPageSettings.Landscape = false;
                }
                // Matches the combo text exactly against each paper name. If nothing matches, the
                // printer's default paper size is kept.
                for (i = 0; i < pd.PrinterSettings.PaperSizes.Count; i++)
                {
                    if (cmbPaperSize.Text == pd.PrinterSettings.PaperSizes[i].PaperName)
                    {
                        pd.DefaultPageSettings.PaperSize = pd.PrinterSettings.PaperSizes[i];
                        break;
                    }
                }
                // For a custom paper kind, the width and height boxes replace the size. Text that
                // fails to parse leaves 0. The conversion is from millimetres to hundredths of an
                // inch: 100 mm gives 100*100/25.4 = 393.7, truncated to 393.
                if (pd.DefaultPageSettings.PaperSize.Kind == PaperKind.Custom)
                {
                    //不定形(ユーザーサイズ)
                    double paperX = 0;
                    double paperY = 0;
                    double.TryParse(this.txtWidth.Text, out paperX);
                    paperX = paperX * 100.0 / 25.4;	//inchx100
                    double.TryParse(this.txtHeight.Text, out paperY);
                    paperY = paperY * 100.0 / 25.4;	//inchx100
                    pd.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize(pd.DefaultPageSettings.PaperSize.PaperName, (int)paperX, (int)paperY);
                }
                for (i = 0; i < pd.PrinterSettings.PaperSources.Count; i++)
                {
                    if (cmbPaperSource.Text == pd.PrinterSettings.PaperSources[i].SourceName)
                    {
                        pd.DefaultPageSettings.PaperSource = pd.PrinterSettings.PaperSources[i];
                        break;
                    }
                }
                // Resolution items were added as X plus "dpi", so the same format is rebuilt here
                // to find the matching PrinterResolution. If none matches, the default is kept.
                for (i = 0; i < pd.PrinterSettings.PrinterResolutions.Count; i++)
                {
                    if (cmbResolution.Text == pd.PrinterSettings.PrinterResolutions[i].X.ToString() + "dpi")
                    {
                        pd.DefaultPageSettings.PrinterResolution = pd.PrinterSettings.PrinterResolutions[i];
                        break;
                    }
                }
                // All margins are zero, so page placement is left entirely to the print-page
                // handlers.
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                //印刷実行
                LabelMojiPrint(pd);
                pd.Dispose();

            }
            catch (Exception excep)
            {
                MyClass.ExceptionMessageBox(0, excep.Message, "frmPrintDlg.btnOk_Click", "", MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
		}
		
		/// <summary>
		/// Fills the printer list and resets the range, copies and custom-size controls to their
		/// defaults. It then loads that printer's dependent lists. Any exception becomes a message
		/// box, and the cursor is restored in finally.
		/// </summary>
		private void InitPrinter()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				cmbPrinter.Items.Clear();
				int i;
				int idxPos;
				
				for (i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
				{
					string sTmp = PrinterSettings.InstalledPrinters[i];
					cmbPrinter.Items.Add(sTmp);
				}
				// The saved printer name is matched exactly. If it is not installed, nothing is
				// selected, and GetPrinterIzonData below still receives the saved name.
				if ((idxPos = cmbPrinter.FindStringExact(MyClass.AdjustParam.UsePrinterName)) != -1)
				{
					cmbPrinter.SelectedIndex = idxPos;
				}
				
				numUpDownMinPage.Enabled = false;
				numUpDownMaxPage.Enabled = false;
				radioPrintRange1.Checked = true;
				radioPrintRange2.Checked = false;
				numUpDownPrintCnt.Value = 1;
				
				txtWidth.Enabled = false;
				txtHeight.Enabled = false;
				
				// The saved custom paper size is shown with two decimals, for example 100 as
				// "100.00". It is shown even though the boxes stay disabled until a custom paper
				// name is picked.
				txtWidth.Text = MyClass.AppConfig.PaperSizeX.ToString("#0.00");
				txtHeight.Text = MyClass.AppConfig.PaperSizeY.ToString("#0.00");
				
				//プリンター IZONの取得
				GetPrinterIzonData(MyClass.AdjustParam.UsePrinterName);
			}
			catch (Exception excep)
			{
				MyClass.ExceptionMessageBox(0, excep.Message, "frmPrintDlg.InitPrinter", "", MessageBoxIcon.Error);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			
		}
		
		/// <summary>
		/// Rebuilds the orientation, paper size, resolution and tray controls for one printer. It
		/// returns 0 on success, or -1 after reporting an exception.
		/// </summary>
		private int GetPrinterIzonData(string in_sPrinterName)
		{
			int GetPrinterIzonDataRet = 0;
			int idxPos;
			try
			{
				PrintDocument pd = new PrintDocument();
				// An empty name keeps the PrintDocument's default printer and selects that printer
				// in the list if it is present.
				if (in_sPrinterName == "")
				{
					if ((idxPos = cmbPrinter.FindStringExact(pd.PrinterSettings.PrinterName)) != -1)
					{
						cmbPrinter.SelectedIndex = idxPos;
					}
				}
				else
				{
                    pd.PrinterSettings.PrinterName = in_sPrinterName;
                }
				//用紙の向き
				if (MyClass.AdjustParam.bWH)
				{
					radioHeight.Checked = false;
					radioWidth.Checked = true;
				}
				else
				{
                    radioHeight.Checked = true;
					radioWidth.Checked = false;
				}
				
				//用紙サイズの取得
				cmbPaperSize.Items.Clear();
				foreach (PaperSize oneSize in pd.PrinterSettings.PaperSizes)
				{
					cmbPaperSize.Items.Add(oneSize.PaperName);
					Application.DoEvents();
				}
				//プリンタ解像度
				cmbResolution.Items.Clear();
				int i;
				for (i = 0; i < pd.PrinterSettings.PrinterResolutions.Count; i++)
				{
					PrinterResolution oneResolution;
					oneResolution = pd.PrinterSettings.PrinterResolutions[i];
					// Only resolutions whose X value is 1200, 600, 400 or 300 are offered. A
					// printer reporting none of these leaves the resolution list empty.
					if (oneResolution.X == 1200 ||
						oneResolution.X == 600 ||
						oneResolution.X == 400 ||
						oneResolution.X == 300)
					{
						cmbResolution.Items.Add(oneResolution.X.ToString() + "dpi");
					}
					Application.DoEvents();
				}
				//用紙トレイ
				cmbPaperSource.Items.Clear();
                for (i = 0; i < pd.PrinterSettings.PaperSources.Count; i++)
                {
                    PaperSource oneSource;
                    oneSource = pd.PrinterSettings.PaperSources[i];
                    cmbPaperSource.Items.Add(oneSource.SourceName);
                    Application.DoEvents();
                }
                //用紙サイズの表示
                if (MyClass.AdjustParam.PaperSize == "")
                {
                    // FindString is a case-insensitive prefix search, so the first name beginning
                    // with the default or saved text is selected. Setting SelectedIndex runs
                    // cmbPaperSize_SelectedIndexChanged, which updates the size boxes.
                    if ((idxPos = cmbPaperSize.FindString(pd.DefaultPageSettings.PaperSize.PaperName)) != -1)
                    {
                        cmbPaperSize.SelectedIndex = idxPos;
                    }
                }
                else
                {
                    if ((idxPos = cmbPaperSize.FindString(MyClass.AdjustParam.PaperSize)) != -1)
                    {
                        cmbPaperSize.SelectedIndex = idxPos;
                    }
                }
                //解像度の表示
                if ((idxPos = cmbResolution.FindString("600dpi")) != -1)
                {
                    cmbResolution.SelectedIndex = idxPos;
                }
                //用紙トレイの表示
                if (MyClass.AdjustParam.Toray == "")
                {
                    if ((idxPos = cmbPaperSource.FindString(pd.DefaultPageSettings.PaperSource.SourceName)) != -1)
                    {
                        cmbPaperSource.SelectedIndex = idxPos;
                    }
                }
                else
                {
                    if ((idxPos = cmbPaperSource.FindString(MyClass.AdjustParam.Toray)) != -1)
                    {
                        cmbPaperSource.SelectedIndex = idxPos;
                    }
                }
                pd.Dispose();
            }
            catch (Exception excep)
            {
                // The failure is shown to the user and reported through the return value. Neither
                // caller checks that value.
                MyClass.ExceptionMessageBox(0, excep.Message, "frmPrintDlg.GetPrinterIzonData", "", MessageBoxIcon.Error);
                GetPrinterIzonDataRet = -1;
            }
			return GetPrinterIzonDataRet;
		}
		
		/// <summary>
		/// Prepares the shared print state and shows the preview. The counters are reset before
		/// each preview so that the page handlers start from the first record.
		/// </summary>
		private void LabelMojiPrint(System.Drawing.Printing.PrintDocument in_pd)
		{
			//印刷開始のinit
			My.MyPrinter.pub_iRecCnt = 0;
			MyClass.nowPageGroup1 = 0;
			
			//印刷点数
			My.MyPrinter.pub_iDataCnt = My.MyPrinterSub.PrintCount();
			
			//ﾌﾟﾚﾋﾞｭｰのｾｯﾄ
			if (radioPrintRange2.Checked)
			{
				// The range mode chosen by the radio buttons is stored on the settings, and the
				// loop below reads it back.
				in_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.SomePages;
				
			}
			else
			{
				in_pd.DefaultPageSettings.PrinterSettings.PrintRange = PrintRange.AllPages;
			}
			
			// -- 印刷の実行 --
			int i;
			if (in_pd.DefaultPageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
			{
				// For a page range, pd_PrintPage1 is called once for each page before FromPage, so
				// FromPage 3 makes two calls. Any nonzero result returns without showing the
				// preview.
				for (i = 0; i < in_pd.DefaultPageSettings.PrinterSettings.FromPage - 1; i++)
				{
					if (My.MyPrinterSub.pd_PrintPage1(in_pd.DefaultPageSettings.PrinterSettings.PrintRange, in_pd.DefaultPageSettings.PrinterSettings.FromPage, in_pd.DefaultPageSettings.PrinterSettings.ToPage) != 0)
					{
						return;
					}
				}
			}
			
			// pd_PrintPage is attached only after that loop. The preview dialog then drives it to
			// render the pages.
			in_pd.PrintPage += My.MyPrinterSub.pd_PrintPage;
			
			System.Windows.Forms.PrintPreviewDialog pd = new System.Windows.Forms.PrintPreviewDialog();
			pd.Document = in_pd;
			// ShowDialog blocks until the preview window is closed. Only after that are the
			// document and dialog disposed.
			pd.ShowDialog();
			pd.Document.Dispose();
			pd.Dispose();
			
		}
	}
}
