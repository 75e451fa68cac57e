/*
 * Lets the user pick one or more files in an open-file dialog and copies them into an Image or
 * DataFile subfolder under My.MyClass.PersonalFolder. Both choice buttons share one Click handler
 * and are told apart by their Tag: "0" means the image filter and the Image folder, "1" means the
 * data filter and the DataFile folder. Load, Activated and Closed pass the form or its Text to
 * My.MyClass.FrmObj. When a copy throws IOException, the user is asked whether to overwrite.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PeldaRia
{
	/// <summary>
	/// frmBaseImageCopy の概要の説明です。
	/// </summary>
	public class frmBaseImageCopy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnEnd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Tag "0" on btnChoise1 and Tag "1" on btnChoise2 drive every branch in btnChoise_Click.
		/// </summary>
		private System.Windows.Forms.Button btnChoise1;
		private System.Windows.Forms.Button btnChoise2;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBaseImageCopy()
		{
			//
			// Windows フォーム デザイナの動作には必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaseImageCopy));
			this.btnChoise1 = new System.Windows.Forms.Button();
			this.btnEnd = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btnChoise2 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnChoise1
			// 
			this.btnChoise1.Location = new System.Drawing.Point(10, 110);
			this.btnChoise1.Name = "btnChoise1";
			this.btnChoise1.Size = new System.Drawing.Size(94, 26);
			this.btnChoise1.TabIndex = 0;
			this.btnChoise1.Tag = "0";
			this.btnChoise1.Text = "画像ﾌｧｲﾙ選択";
			this.btnChoise1.Click += new System.EventHandler(this.btnChoise_Click);
			// 
			// btnEnd
			// 
			this.btnEnd.Location = new System.Drawing.Point(212, 110);
			this.btnEnd.Name = "btnEnd";
			this.btnEnd.Size = new System.Drawing.Size(56, 26);
			this.btnEnd.TabIndex = 2;
			this.btnEnd.Text = "終了";
			this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 38);
			this.label1.TabIndex = 2;
			this.label1.Text = "画像ﾌｧｲﾙ選択又はﾃﾞｰﾀﾌｧｲﾙ選択ﾎﾞﾀﾝを押してｺﾋﾟｰしたいﾌｧｲﾙを選択して" +
				"下さい。ﾀﾞｲｱﾛｸﾞの開くﾎﾞﾀﾝでｺﾋﾟｰが完了します。";
			// 
			// btnChoise2
			// 
			this.btnChoise2.Location = new System.Drawing.Point(110, 110);
			this.btnChoise2.Name = "btnChoise2";
			this.btnChoise2.Size = new System.Drawing.Size(94, 26);
			this.btnChoise2.TabIndex = 1;
			this.btnChoise2.Tag = "1";
			this.btnChoise2.Text = "ﾃﾞｰﾀﾌｧｲﾙ選択";
			this.btnChoise2.Click += new System.EventHandler(this.btnChoise_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(11, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(256, 52);
			this.label2.TabIndex = 4;
			this.label2.Text = "この処理で画像ﾌｧｲﾙ又はﾃﾞｰﾀﾌｧｲﾙを既定の場所に置いておくと各ﾌｧｲﾙの選択時、ﾃﾞ" +
				"ﾌｫﾙﾄで開くﾌｫﾙﾀﾞでこれらのﾌｧｲﾙが見えるようになります。但し、この作業は必須で" +
				"はありません。";
			// 
			// frmBaseImageCopy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(276, 145);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnChoise2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnEnd);
			this.Controls.Add(this.btnChoise1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBaseImageCopy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "画像・ﾃﾞｰﾀﾌｧｲﾙｺﾋﾟｰ";
			this.Load += new System.EventHandler(this.frmBaseImageCopy_Load);
			this.Closed += new System.EventHandler(this.frmBaseImageCopy_Closed);
			this.Activated += new System.EventHandler(this.frmBaseImageCopy_Activated);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmBaseImageCopy_Load(object sender, System.EventArgs e)
		{
			My.MyClass.FrmCenterSet(this);
			My.MyClass.FrmObj.makeWindowMenu(this);
		}

		private void frmBaseImageCopy_Activated(object sender, System.EventArgs e)
		{
			My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
		}

		private void frmBaseImageCopy_Closed(object sender, System.EventArgs e)
		{
			My.MyClass.FrmObj.delWindowMenu(this.Text);
		}

		private void btnChoise_Click(object sender, System.EventArgs e)
		{
			Button cb = (Button)sender;
			try
			{
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.InitialDirectory = @"C:\";
				// The same Tag test is repeated inside the copy loop, so the filter and the
				// destination folder always agree.
				if (cb.Tag.ToString() == "0")
				{
					dlg.Filter = "image files (*.bmp;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.wmf;*.emf)|*.bmp;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.wmf;*.emf|All files (*.*)|*.*";
				}
				else if (cb.Tag.ToString() == "1")
				{
					dlg.Filter = "data files (*.xls;*.xlsx;*.csv;*.dat;*.xml;*.mdb;*.accdb)|*.xls;*.xlsx;*.csv;*.dat;*.xml;*.mdb;*.accdb|All files (*.*)|*.*";
				}
				dlg.RestoreDirectory = false;
				dlg.Multiselect = true; //複数選択する場合はtrue、しない場合はfalse
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					this.Update();
					this.Cursor = Cursors.WaitCursor;
					for (int i = 0; i < dlg.FileNames.Length; i++)
					{
						string fn;
						// A nonzero result skips this file with a failure message and moves on to
						// the next selected file.
						if (My.MyClass.GetAfterMarkString(dlg.FileNames[i], "\\", out fn) == 0)
						{
							string tfn = "";
							try
							{
								if (cb.Tag.ToString() == "0")
								{
									// PersonalFolder is joined by plain concatenation, so it must
									// already end with a path separator.
									tfn = My.MyClass.PersonalFolder + @"Image\" + fn;
									// Without an overwrite flag, File.Copy throws IOException if
									// the target exists, which leads to the overwrite prompt
									// below.
									File.Copy(dlg.FileNames[i], tfn);
								}
								else if (cb.Tag.ToString() == "1")
								{
									tfn = My.MyClass.PersonalFolder + @"DataFile\" + fn;
									File.Copy(dlg.FileNames[i], tfn);
								}
								My.MyClass.ExceptionMessageBox(0, fn + " ｺﾋﾟｰ終了", "frmBaseImageCopy.btnChoise_Click", "", MessageBoxIcon.Information);
							}
							catch (IOException ex)
							{
								// Button2 (No) is the default, so pressing Enter keeps the
								// existing file.
								if (MessageBox.Show(ex.Message + "上書きしても良いですか?", "frmBaseImageCopy.btnChoise_Click", 
									MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
								{
									// An exception here is not caught per file, so it reaches the
									// outer catch and stops the remaining files.
									File.Copy(dlg.FileNames[i], tfn, true);
									My.MyClass.ExceptionMessageBox(0, fn + " ｺﾋﾟｰ終了", "frmBaseImageCopy.btnChoise_Click", "", MessageBoxIcon.Information);
								}
							}
						}
						else
						{
							My.MyClass.ExceptionMessageBox(0, "ｺﾋﾟｰ失敗", "frmBaseImageCopy.btnChoise_Click", "", MessageBoxIcon.Error);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any non-IO exception also ends the loop, so files after the failing one are not
				// copied.
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmBaseImageCopy.btnChoise_Click", ex.Message, MessageBoxIcon.Error);
			}
			finally
			{
				// Restores the cursor on every path, including a cancelled dialog.
				this.Cursor = Cursors.Default;
			}
		}

		private void btnEnd_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
