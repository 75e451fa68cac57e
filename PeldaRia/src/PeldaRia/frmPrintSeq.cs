/*
 * A modal-style dialog that lets the user pick one of three print orders, showing a preview
 * picture for the chosen one. On load it reads My.MyClass.MyProject.PrintSeq and checks the
 * matching radio button. Each radio button's CheckedChanged handler shows only the picture whose
 * button is checked, writes its own value (0, 1 or 2) back to PrintSeq, and calls
 * frmLabel.ToolUpdateButtonEnabled. OK only closes the form, because the setting is stored as soon
 * as a button changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
	public class frmPrintSeq : Form
	{

		public frmPrintSeq()
		{
			InitializeComponent();
		}

		// Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.Container components;

		private Button btnOk;
		/// <summary>
		/// All three pictures share location (0,0) and size 160x64, so they overlap and only the
		/// visible one is seen; each pairs with the radio button of the same number.
		/// </summary>
		private PictureBox picPrintSeq1;
		private PictureBox picPrintSeq2;
		private RadioButton radioPrintSeq1;
		private RadioButton radioPrintSeq2;
		private PictureBox picPrintSeq3;
		private RadioButton radioPrintSeq3;


		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintSeq));
			this.picPrintSeq1 = new System.Windows.Forms.PictureBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.picPrintSeq2 = new System.Windows.Forms.PictureBox();
			this.radioPrintSeq1 = new System.Windows.Forms.RadioButton();
			this.radioPrintSeq2 = new System.Windows.Forms.RadioButton();
			this.picPrintSeq3 = new System.Windows.Forms.PictureBox();
			this.radioPrintSeq3 = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq2).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq3).BeginInit();
			this.SuspendLayout();
			//
			//picPrintSeq1
			//
			this.picPrintSeq1.Image = (System.Drawing.Image)resources.GetObject("picPrintSeq1.Image");
			this.picPrintSeq1.Location = new System.Drawing.Point(0, 0);
			this.picPrintSeq1.Name = "picPrintSeq1";
			this.picPrintSeq1.Size = new System.Drawing.Size(160, 64);
			this.picPrintSeq1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPrintSeq1.TabIndex = 0;
			this.picPrintSeq1.TabStop = false;
			//
			//btnOk
			//
			this.btnOk.Location = new System.Drawing.Point(48, 132);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			//
			//picPrintSeq2
			//
			this.picPrintSeq2.Image = (System.Drawing.Image)resources.GetObject("picPrintSeq2.Image");
			this.picPrintSeq2.Location = new System.Drawing.Point(0, 0);
			this.picPrintSeq2.Name = "picPrintSeq2";
			this.picPrintSeq2.Size = new System.Drawing.Size(160, 64);
			this.picPrintSeq2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPrintSeq2.TabIndex = 2;
			this.picPrintSeq2.TabStop = false;
			//
			//radioPrintSeq1
			//
			this.radioPrintSeq1.Location = new System.Drawing.Point(24, 72);
			this.radioPrintSeq1.Name = "radioPrintSeq1";
			this.radioPrintSeq1.Size = new System.Drawing.Size(116, 16);
			this.radioPrintSeq1.TabIndex = 3;
			this.radioPrintSeq1.Text = "左上から右へ印刷";
			this.radioPrintSeq1.CheckedChanged += new System.EventHandler(this.radioPrintSeq1_CheckedChanged);
			//
			//radioPrintSeq2
			//
			this.radioPrintSeq2.Location = new System.Drawing.Point(24, 92);
			this.radioPrintSeq2.Name = "radioPrintSeq2";
			this.radioPrintSeq2.Size = new System.Drawing.Size(116, 16);
			this.radioPrintSeq2.TabIndex = 4;
			this.radioPrintSeq2.Text = "右上から下へ印刷";
			this.radioPrintSeq2.CheckedChanged += new System.EventHandler(this.radioPrintSeq2_CheckedChanged);
			//
			//picPrintSeq3
			//
			this.picPrintSeq3.Image = (System.Drawing.Image)resources.GetObject("picPrintSeq3.Image");
			this.picPrintSeq3.Location = new System.Drawing.Point(0, 0);
			this.picPrintSeq3.Name = "picPrintSeq3";
			this.picPrintSeq3.Size = new System.Drawing.Size(160, 64);
			this.picPrintSeq3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picPrintSeq3.TabIndex = 5;
			this.picPrintSeq3.TabStop = false;
			//
			//radioPrintSeq3
			//
			this.radioPrintSeq3.Location = new System.Drawing.Point(24, 112);
			this.radioPrintSeq3.Name = "radioPrintSeq3";
			this.radioPrintSeq3.Size = new System.Drawing.Size(116, 16);
			this.radioPrintSeq3.TabIndex = 6;
			this.radioPrintSeq3.Text = "左上から下へ印刷";
			this.radioPrintSeq3.CheckedChanged += new System.EventHandler(this.radioPrintSeq3_CheckedChanged);
			//
			//frmPrintSeq
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(160, 163);
			this.Controls.Add(this.radioPrintSeq3);
			this.Controls.Add(this.picPrintSeq3);
			this.Controls.Add(this.radioPrintSeq2);
			this.Controls.Add(this.radioPrintSeq1);
			this.Controls.Add(this.picPrintSeq2);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.picPrintSeq1);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPrintSeq";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "印刷順序";
			this.Load += new System.EventHandler(this.frmPrintSeq_Load);
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picPrintSeq3).EndInit();
			this.ResumeLayout(false);

		}

		private void frmPrintSeq_Load(object sender, System.EventArgs e)
		{
			frmPrintSeq_Load();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			btnOk_Click();
		}

		private void radioPrintSeq1_CheckedChanged(object sender, System.EventArgs e)
		{
			radioPrintSeq1_CheckedChanged();
		}

		private void radioPrintSeq2_CheckedChanged(object sender, System.EventArgs e)
		{
			radioPrintSeq2_CheckedChanged();
		}

		private void radioPrintSeq3_CheckedChanged(object sender, System.EventArgs e)
		{
			radioPrintSeq3_CheckedChanged();
		}

		private void frmPrintSeq_Load()
		{
			
			// Both -1 and 0 select the first order; any value outside -1 to 2 leaves the controls
			// as InitializeComponent built them, with no button checked.
			if (My.MyClass.MyProject.PrintSeq == -1 || My.MyClass.MyProject.PrintSeq == 0)
			{
				picPrintSeq1.Visible = true;
				picPrintSeq2.Visible = false;
				picPrintSeq3.Visible = false;
				// Setting Checked here raises the CheckedChanged handlers below, so loading also
				// writes PrintSeq and calls frmLabel.ToolUpdateButtonEnabled.
				radioPrintSeq1.Checked = true;
				radioPrintSeq2.Checked = false;
				radioPrintSeq3.Checked = false;
			}
			else if (My.MyClass.MyProject.PrintSeq == 1)
			{
				picPrintSeq1.Visible = false;
				picPrintSeq2.Visible = true;
				picPrintSeq3.Visible = false;
				radioPrintSeq1.Checked = false;
				radioPrintSeq2.Checked = true;
				radioPrintSeq3.Checked = false;
			}
			else if (My.MyClass.MyProject.PrintSeq == 2)
			{
				picPrintSeq1.Visible = false;
				picPrintSeq2.Visible = false;
				picPrintSeq3.Visible = true;
				radioPrintSeq1.Checked = false;
				radioPrintSeq2.Checked = false;
				radioPrintSeq3.Checked = true;
			
			}
		}

		private void btnOk_Click()
		{
			Close();
		}

		private void radioPrintSeq1_CheckedChanged()
		{
				// CheckedChanged fires on both checking and unchecking, so visibility is taken
				// from all three current states rather than assumed.
				picPrintSeq1.Visible = radioPrintSeq1.Checked;
				picPrintSeq2.Visible = radioPrintSeq2.Checked;
				picPrintSeq3.Visible = radioPrintSeq3.Checked;
			
				My.MyClass.MyProject.PrintSeq = 0;
				frmLabel.ToolUpdateButtonEnabled();
		}

		private void radioPrintSeq2_CheckedChanged()
		{
						
				picPrintSeq1.Visible = radioPrintSeq1.Checked;
				picPrintSeq2.Visible = radioPrintSeq2.Checked;
				picPrintSeq3.Visible = radioPrintSeq3.Checked;
			
				My.MyClass.MyProject.PrintSeq = 1;
				frmLabel.ToolUpdateButtonEnabled();
		}

		private void radioPrintSeq3_CheckedChanged()
		{						
				picPrintSeq1.Visible = radioPrintSeq1.Checked;
				picPrintSeq2.Visible = radioPrintSeq2.Checked;
				picPrintSeq3.Visible = radioPrintSeq3.Checked;
			
				My.MyClass.MyProject.PrintSeq = 2;
				frmLabel.ToolUpdateButtonEnabled();
		}
	}
	
}
