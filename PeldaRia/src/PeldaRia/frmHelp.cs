using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Diagnostics;

using System.Xml.XPath;
using System.Xml.Serialization;

using System.Reflection;

using System.Security.Cryptography;

namespace PeldaRia
{
	public class frmHelp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container for non-control components; released in Dispose.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblCopyRight;
		private System.Windows.Forms.Button button;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblSoftName;
		private System.Windows.Forms.LinkLabel lblLink;
		private System.Windows.Forms.Label lblSoftName1;
		private System.Windows.Forms.GroupBox grpUser;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// txtID1 and txtID2 hold the two halves of the user ID, rejoined with a hyphen wherever
		/// the ID is hashed or stored; txtKeycode holds the key compared against those hashes.
		/// </summary>
		private System.Windows.Forms.TextBox txtKeycode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtID2;
		private System.Windows.Forms.TextBox txtID1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.LinkLabel lblLink1;

		public frmHelp()
		{
			//
			// ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄに必要です。
			//
			InitializeComponent();
		}


		private void Form_Load()
		{
            int iTop;
            int iLeft;

            // Positions the form from a base position computed against the shared main form object
            // for this form's height and width.
            My.MyClass.GetBasePosition(My.MyClass.FrmObj, this.Height, this.Width, out iTop, out iLeft);
			this.Top = iTop;
			this.Left = iLeft;

			lblVersion.Text = "Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			lblSoftName.Text = GetAssemblyAssemblyTitle();

			// Lineup values 0, 1 and 2 map to the three edition labels; any other value, such as
			// -1, leaves the label empty as the designer created it.
			if(My.MyClass.Lineup == 0)
			{
				lblSoftName1.Text = "(Standard)";
			}
			else if(My.MyClass.Lineup == 1)
			{
				lblSoftName1.Text = "(Professional)";
			}
			else if(My.MyClass.Lineup == 2)
			{
				lblSoftName1.Text = "(Developer)";
			}

			lblCopyRight.Text = GetAssemblyCopyright();


			// A stored ID is shown only when it is exactly 12 characters: "123-45678901" splits
			// into "123" and, skipping index 3, "45678901", matching the 3- and 8-character limits
			// of the two ID boxes.
			string wUser = "";
			string wKeycode = "";
			UserKey.GetUserIDAndKeycode(ref wUser, ref wKeycode);

			if(wUser.Length == 12)
			{
				txtID1.Text = wUser.Substring(0,3);
				txtID2.Text = wUser.Substring(4);
				txtKeycode.Text = wKeycode;
			}

            // Registers this window with the main form's window menu; the Closed handler removes
            // it again by the form's title.
            My.MyClass.FrmObj.makeWindowMenu(this);
		}
        
        private void frmHelp_Activated()
		{
            // Reports activation to the main form, identifying this window by its title.
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
		}

        private void frmHelp_Closed()
		{
            My.MyClass.FrmObj.delWindowMenu(this.Text);
		}

        private void button_Click()
		{
			Close();
		}


		/// <summary>
		/// Starts Internet Explorer from a fixed install path, passing the trimmed link text as its
		/// argument.
		/// </summary>
		private void lblLink_Clicked(string in_link)
		{
			// IEの場所を取得する
			string processToStart = @"C:\Program Files\Internet Explorer\IEXPLORE.EXE";
				
			// 実行したいファイルまたは URL を取得
			string urlToOpen = in_link.Trim();
				
			// 新しいプロセスを生成する
			Process process = new Process();

			// プロセスの開始情報を作成する
			process.StartInfo.FileName = processToStart;
			process.StartInfo.Arguments = urlToOpen;
			
			// プロセスを起動する
			process.Start();
		}

		/// <summary>
		/// Returns the Title of the first AssemblyTitleAttribute on the entry assembly, or an empty
		/// string when none is declared.
		/// </summary>
		private string GetAssemblyAssemblyTitle()
		{
			System.Reflection.Assembly asm;
			string sTitle;

			asm = System.Reflection.Assembly.GetEntryAssembly();

			sTitle = "";
			object[] objAryAttribute = asm.GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
			if (objAryAttribute != null && objAryAttribute.Length > 0)
			{
				sTitle = ((System.Reflection.AssemblyTitleAttribute)objAryAttribute[0]).Title;
			}

			return sTitle;
		}

		private string GetAssemblyCopyright()
		{
			System.Reflection.Assembly asm;
			string sCopyright;

			asm = System.Reflection.Assembly.GetEntryAssembly();

			sCopyright = "";
			object[] objAryAttribute = asm.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
			if (objAryAttribute != null && objAryAttribute.Length > 0)
			{
				sCopyright = ((System.Reflection.AssemblyCopyrightAttribute)objAryAttribute[0]).Copyright;
			}

			return sCopyright;
		}

        

		/// <summary>
		/// Tries each variant index 0 to 5 against the entered key. Indexes 0 to 2 are full
		/// licenses whose index becomes Lineup directly. Indexes 3 to 5 are upgrades that first
		/// need UserKey.CheckPeldaRiaIDKeycode to accept the existing license. An empty box ends
		/// the method at once, but the finally block still runs and resyncs the menu item and
		/// edition label.
		/// </summary>
		private void btnSet_Click()
		{
            try
            {

                if (txtID1.Text == "" || txtID2.Text == "" || txtKeycode.Text == "")
                {
                    return;
                }

                for (int i = 0; i < 6; i++)
                {
                    // The hash input is the ID rejoined as "ID1-ID2", the same form SetRegLicense
                    // stores.
                    string wInKeycode = UserKey.CalcMD5Hash(txtID1.Text + "-" + txtID2.Text, i);

                    if (wInKeycode == txtKeycode.Text)
                    {
                        if (i < 3)
                        {
                            try
                            {
                                // The registry is written before Lineup changes, so a failed write
                                // leaves the current edition in place.
                                if (SetRegLicense(wInKeycode) == -1)
                                {
                                    My.MyClass.ExceptionMessageBox(0, "ﾕｰｻﾞ登録に失敗しました", "frmHelp.btnSet_Click", "", MessageBoxIcon.Information); ;
                                    return;
                                }

                                My.MyClass.ExceptionMessageBox(0, "ﾕｰｻﾞ登録されました", "frmHelp.btnSet_Click", "", MessageBoxIcon.Information); ;

                                My.MyClass.Lineup = i;

                                // The ID 000-00000000 sets bTaiken; every other full-license ID
                                // clears it.
                                if ((txtID1.Text + "-" + txtID2.Text) == "000-00000000")
                                {
                                    My.MyClass.bTaiken = true;
                                }
                                else
                                {
                                    My.MyClass.bTaiken = false;
                                }

                                My.MyClass.FrmObj.LineupDspTitle();
                                My.MyClass.ExceptionMessageBox(0, "ﾗｲｾﾝｽがｾｯﾄされました", "frmHelp.btnSet_Click", "", MessageBoxIcon.Information); ;
                                return;
                            }
                            catch (Exception ex)
                            {
                                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmHelp.btnSet_Click-0", "", MessageBoxIcon.Stop); ;
                                return;
                            }
                        }
                        else
                        {

                            int wRedLicense;
                            // A -1 result rejects the upgrade and sets Lineup to -1, which
                            // disables menu item [4, 7] and leaves the edition label unchanged in
                            // the finally block.
                            wRedLicense = UserKey.CheckPeldaRiaIDKeycode();

                            if (wRedLicense == -1)
                            {
                                My.MyClass.Lineup = -1;
                                My.MyClass.ExceptionMessageBox(0, "ｸﾞﾚｰﾄﾞｱｯﾌﾟﾗｲｾﾝｽのｾｯﾄに失敗しました。元のﾗｲｾﾝｽを確認して下さい", "frmHelp.btnSet_Click-1", "", MessageBoxIcon.Stop);
                                return;
                            }
                            

                            // Index 3 yields Lineup 1 and index 4 yields Lineup 2; index 5 also
                            // yields 2, but only when the existing-license check returned a
                            // positive value, so a result of 0 fails.
                            if (i == 3)
                            {
                                My.MyClass.Lineup = 1;

                            }
                            else if (i == 4)	//ﾌﾟﾛﾌｪｯｼｮﾅﾙからﾃﾞﾍﾞﾛｯﾊﾟｰ
                            {
                                My.MyClass.Lineup = 2;
                            }
                            else if (i == 5)	//赤ﾗｲｾﾝｽ
                            {
                                if (wRedLicense > 0)
                                {
                                    My.MyClass.Lineup = 2;
                                }
                                else
                                {
                                    My.MyClass.Lineup = -1;
                                    My.MyClass.ExceptionMessageBox(0, "ｸﾞﾚｰﾄﾞｱｯﾌﾟﾗｲｾﾝｽのｾｯﾄに失敗しました。元のﾗｲｾﾝｽを確認して下さい", "frmHelp.btnSet_Click-2", "", MessageBoxIcon.Stop);
                                    return;
                                }
                            }

                            // Here Lineup is set before this write, so if the write fails the new
                            // value stays in memory without being stored.
                            if (SetRegLicense(wInKeycode) == -1)
                            {
                                My.MyClass.ExceptionMessageBox(0, "ﾕｰｻﾞ登録に失敗しました", "frmHelp.btnSet_Click", "", MessageBoxIcon.Information); ;
                                return;
                            }

                            My.MyClass.FrmObj.LineupDspTitle();

                            My.MyClass.ExceptionMessageBox(0, "ｸﾞﾚｰﾄﾞｱｯﾌﾟ用ﾗｲｾﾝｽがｾｯﾄされました", "frmHelp.btnSet_Click", "", MessageBoxIcon.Information); ;
                        }
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the empty-field return. Menu item [4, 7] is
                // enabled only for Lineup 2: a matching index 4 key gives Lineup 2, enables the
                // item and shows "(Developer)".
                if (My.MyClass.Lineup == 2)
                {
                    My.MyClass.FrmObj.pub_menuItem[4, 7].Enabled = true;
                }
                else
                {
                    My.MyClass.FrmObj.pub_menuItem[4, 7].Enabled = false;
                }

                if (My.MyClass.Lineup == 0)
                {
                    lblSoftName1.Text = "(Standard)";
                }
                else if (My.MyClass.Lineup == 1)
                {
                    lblSoftName1.Text = "(Professional)";
                }
                else if (My.MyClass.Lineup == 2)
                {
                    lblSoftName1.Text = "(Developer)";
                }
            }
		}



        /// <summary>
        /// Writes the entered ID as "UserID", and the key transformed by UserKey.MakeRegKeycode as
        /// "Keycode", under a fixed subkey of HKEY_LOCAL_MACHINE. Returns 0 on success and -1 if
        /// any step throws, for example when the process cannot write to that hive.
        /// </summary>
        private int SetRegLicense(string in_key)
		{
			Microsoft.Win32.RegistryKey subkey = null;

			try
			{
				subkey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("Software\\ZENRAVIO\\ぴったりプリント");

				subkey.SetValue("UserID", txtID1.Text + "-" + txtID2.Text);

				in_key = UserKey.MakeRegKeycode(in_key);

				subkey.SetValue("Keycode", in_key);

				subkey.Close();

				return 0;
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Disposes the designer container only when called from Dispose rather than from a
		/// finalizer, then lets the base form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows ﾌｫｰﾑ ﾃﾞｻﾞｲﾅ で生成されたｺｰﾄﾞ 
		/// <summary>
		/// ﾃﾞｻﾞｲﾅ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞです。このﾒｿｯﾄﾞの内容をｺｰﾄﾞ ｴﾃﾞｨﾀで変更しないで 
		/// ください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblSoftName1 = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblSoftName = new System.Windows.Forms.Label();
			this.lblCopyRight = new System.Windows.Forms.Label();
			this.button = new System.Windows.Forms.Button();
			this.lblLink = new System.Windows.Forms.LinkLabel();
			this.grpUser = new System.Windows.Forms.GroupBox();
			this.btnSet = new System.Windows.Forms.Button();
			this.txtKeycode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtID2 = new System.Windows.Forms.TextBox();
			this.txtID1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblLink1 = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.grpUser.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(6, 14);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(66, 66);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblSoftName1);
			this.groupBox1.Controls.Add(this.lblVersion);
			this.groupBox1.Controls.Add(this.lblSoftName);
			this.groupBox1.Location = new System.Drawing.Point(86, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 68);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// lblSoftName1
			// 
			this.lblSoftName1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSoftName1.Location = new System.Drawing.Point(10, 42);
			this.lblSoftName1.Name = "lblSoftName1";
			this.lblSoftName1.Size = new System.Drawing.Size(172, 20);
			this.lblSoftName1.TabIndex = 2;
			this.lblSoftName1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblVersion.Location = new System.Drawing.Point(188, 34);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(82, 12);
			this.lblVersion.TabIndex = 1;
			// 
			// lblSoftName
			// 
			this.lblSoftName.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblSoftName.Location = new System.Drawing.Point(10, 20);
			this.lblSoftName.Name = "lblSoftName";
			this.lblSoftName.Size = new System.Drawing.Size(172, 20);
			this.lblSoftName.TabIndex = 0;
			this.lblSoftName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCopyRight
			// 
			this.lblCopyRight.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblCopyRight.Location = new System.Drawing.Point(2, 86);
			this.lblCopyRight.Name = "lblCopyRight";
			this.lblCopyRight.Size = new System.Drawing.Size(364, 16);
			this.lblCopyRight.TabIndex = 2;
			// 
			// button
			// 
			this.button.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button.Location = new System.Drawing.Point(270, 184);
			this.button.Name = "button";
			this.button.Size = new System.Drawing.Size(96, 28);
			this.button.TabIndex = 3;
			this.button.Text = "終了";
			this.button.Click += new System.EventHandler(this.button_Click);
			// 
			// lblLink
			// 
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(6, 128);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(115, 12);
			this.lblLink.TabIndex = 4;
			this.lblLink.TabStop = true;
			this.lblLink.Text = "http://www.vendor.example";
			this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_Clicked);
			// 
			// grpUser
			// 
			this.grpUser.Controls.Add(this.btnSet);
			this.grpUser.Controls.Add(this.txtKeycode);
			this.grpUser.Controls.Add(this.label3);
			this.grpUser.Controls.Add(this.txtID2);
			this.grpUser.Controls.Add(this.txtID1);
			this.grpUser.Controls.Add(this.label2);
			this.grpUser.Controls.Add(this.label1);
			this.grpUser.Location = new System.Drawing.Point(6, 150);
			this.grpUser.Name = "grpUser";
			this.grpUser.Size = new System.Drawing.Size(232, 62);
			this.grpUser.TabIndex = 5;
			this.grpUser.TabStop = false;
			this.grpUser.Text = "ﾕｰｻﾞ情報";
			// 
			// btnSet
			// 
			this.btnSet.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnSet.Location = new System.Drawing.Point(170, 22);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new System.Drawing.Size(52, 28);
			this.btnSet.TabIndex = 6;
			this.btnSet.Text = "設定";
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// txtKeycode
			// 
			this.txtKeycode.AllowDrop = true;
			this.txtKeycode.Location = new System.Drawing.Point(56, 38);
			this.txtKeycode.MaxLength = 16;
			this.txtKeycode.Name = "txtKeycode";
			this.txtKeycode.Size = new System.Drawing.Size(104, 19);
			this.txtKeycode.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(88, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(11, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "-";
			// 
			// txtID2
			// 
			this.txtID2.AllowDrop = true;
			this.txtID2.Location = new System.Drawing.Point(104, 16);
			this.txtID2.MaxLength = 8;
			this.txtID2.Name = "txtID2";
			this.txtID2.Size = new System.Drawing.Size(56, 19);
			this.txtID2.TabIndex = 3;
			// 
			// txtID1
			// 
			this.txtID1.AllowDrop = true;
			this.txtID1.Location = new System.Drawing.Point(56, 16);
			this.txtID1.MaxLength = 3;
			this.txtID1.Name = "txtID1";
			this.txtID1.Size = new System.Drawing.Size(28, 19);
			this.txtID1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "ｷｰｺｰﾄﾞ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(43, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "ﾕｰｻﾞID";
			// 
			// lblLink1
			// 
			this.lblLink1.AutoSize = true;
			this.lblLink1.Location = new System.Drawing.Point(6, 110);
			this.lblLink1.Name = "lblLink1";
			this.lblLink1.Size = new System.Drawing.Size(181, 12);
			this.lblLink1.TabIndex = 6;
			this.lblLink1.TabStop = true;
			this.lblLink1.Text = "http://www.vendor.example/main.htm";
			this.lblLink1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_Clicked);
			// 
			// frmHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(374, 222);
			this.Controls.Add(this.lblLink1);
			this.Controls.Add(this.grpUser);
			this.Controls.Add(this.lblLink);
			this.Controls.Add(this.button);
			this.Controls.Add(this.lblCopyRight);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pictureBox1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ﾊﾞｰｼﾞｮﾝ情報";
			this.Load += new System.EventHandler(this.Form_Load);
			this.Closed += new System.EventHandler(this.frmHelp_Closed);
			this.Activated += new System.EventHandler(this.frmHelp_Activated);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.grpUser.ResumeLayout(false);
			this.grpUser.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void Form_Load(object sender, System.EventArgs e)
		{
			Form_Load();
		}


		private void frmHelp_Activated(object sender, System.EventArgs e)
		{
			frmHelp_Activated();
		}
		
		private void frmHelp_Closed(object sender, System.EventArgs e)
		{
			frmHelp_Closed();
		}


		private void button_Click(object sender, System.EventArgs e)
		{
			button_Click();
		}


		private void lblLink_Clicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Both link labels share this handler; the clicked label's own text is used as the
			// URL.
			LinkLabel lbl = (LinkLabel)sender;

			lblLink_Clicked(lbl.Text);
		}

		private void btnSet_Click(object sender, System.EventArgs e)
		{
			btnSet_Click();
		}

	}
}
