/*
 * Copies the loaded project's folder into a new subfolder, named after the new project, under a
 * chosen parent folder. The copied project file and database file take the new name, and the
 * copied project file is rewritten to point at the new folder and database. It is then added to
 * the project list. Load fills the source label and a default parent folder, and the Browse button
 * can replace that folder. The Copy button runs ProCopy and closes the dialog only when it returns
 * 0.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// ﾌﾟﾛｼﾞｪｸﾄのｺﾋﾟｰ。frmProSet が読み込んだ MyClass.MyProject のﾌｫﾙﾀﾞを新しい名前のﾌｫﾙﾀﾞへ写し、
    /// ﾌﾟﾛｼﾞｪｸﾄﾘｽﾄに加える。pub_sProFullPath は元の .yrz ﾌｧｲﾙ名。
    /// </summary>
    public class frmProCopy : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMoto;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.TextBox txtPro;
        private System.Windows.Forms.Button btn1;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;

        /// <summary>
        /// Must be set before the form is shown, because Load and ProCopy both read it; it may be a
        /// bare name or contain a backslash path.
        /// </summary>
        public string pub_sProFullPath = "";

        public frmProCopy()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMoto = new System.Windows.Forms.Label();
            this.txt = new System.Windows.Forms.TextBox();
            this.txtPro = new System.Windows.Forms.TextBox();
            this.btn1 = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnEnd = new System.Windows.Forms.Button();
            this.folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.Text = "ｺﾋﾟｰ元";
            this.lblMoto.Location = new System.Drawing.Point(104, 14);
            this.lblMoto.Name = "lblMoto";
            this.lblMoto.Size = new System.Drawing.Size(300, 16);
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.Text = "ｺﾋﾟｰ先ﾌｫﾙﾀﾞ";
            this.txt.Location = new System.Drawing.Point(104, 40);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(250, 19);
            this.btn1.Location = new System.Drawing.Point(360, 38);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(44, 24);
            this.btn1.Text = "参照";
            this.btn1.Click += new System.EventHandler(this.btn1_Click);
            this.label3.Location = new System.Drawing.Point(12, 70);
            this.label3.Size = new System.Drawing.Size(90, 16);
            this.label3.Text = "新ﾌﾟﾛｼﾞｪｸﾄ名";
            this.txtPro.Location = new System.Drawing.Point(104, 68);
            this.txtPro.Name = "txtPro";
            this.txtPro.Size = new System.Drawing.Size(250, 19);
            this.btnSet.Location = new System.Drawing.Point(248, 100);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(75, 24);
            this.btnSet.Text = "ｺﾋﾟｰ";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.btnEnd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEnd.Location = new System.Drawing.Point(329, 100);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(75, 24);
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            this.CancelButton = this.btnEnd;
            this.ClientSize = new System.Drawing.Size(416, 134);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label1, this.lblMoto, this.label2, this.txt, this.btn1, this.label3, this.txtPro, this.btnSet, this.btnEnd});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProCopy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾌﾟﾛｼﾞｪｸﾄｺﾋﾟｰ";
            this.Load += new System.EventHandler(this.frmProCopy_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmProCopy_Load(object sender, EventArgs e)
        {
            // dataFile is joined straight to the file name, so it is expected to end with a
            // separator, as the new folder written at 282 does.
            this.lblMoto.Text = My.MyClass.MyProject.dataFile + ProFileName();
            this.txt.Text = My.MyClass.PersonalFolder + "Pdata" + Path.DirectorySeparatorChar;
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            folderBrowserDlg.SelectedPath = this.txt.Text;
            if (folderBrowserDlg.ShowDialog() == DialogResult.OK)
            {
                this.txt.Text = folderBrowserDlg.SelectedPath;
            }
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // On -1 a message has already been shown and the dialog stays open so the input can be
            // corrected.
            if (ProCopy() == 0)
            {
                this.Close();
            }
        }

        private string ProFileName()
        {
            string sName = this.pub_sProFullPath;
            // Only a backslash is checked, so a name with no backslash is returned unchanged.
            if (sName.IndexOf("\\") >= 0)
            {
                My.MyClass.GetAfterMarkString(sName, "\\", out sName);
            }
            return sName;
        }

        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾌｫﾙﾀﾞをｺﾋﾟｰする
        /// </summary>
        private int ProCopy()
        {
            try
            {
                string sPro = this.txtPro.Text.Trim();
                string sFolder = this.txt.Text.Trim();
                if (sPro.Length == 0 || sFolder.Length == 0)
                {
                    My.MyClass.ExceptionMessageBox(0, "ｺﾋﾟｰ先ﾌｫﾙﾀﾞとﾌﾟﾛｼﾞｪｸﾄ名を入力して下さい", "frmProCopy.btnSet_Click", "", MessageBoxIcon.Information);
                    return -1;
                }
                // Adds a missing separator, e.g. "C:\Work" with project "Sales" gives folder
                // "C:\Work\Sales\" and file "C:\Work\Sales\Sales.yrz".
                if (!sFolder.EndsWith("\\") && !sFolder.EndsWith("/"))
                {
                    sFolder = sFolder + Path.DirectorySeparatorChar;
                }
                string sOldDir = My.MyClass.MyProject.dataFile;
                string sOldPro = ProFileName();
                string sNewDir = sFolder + sPro + Path.DirectorySeparatorChar;
                string sNewPro = sNewDir + sPro + ".yrz";
                // An existing target folder is refused, so no other project's files are mixed in
                // or hit by File.Copy, which does not overwrite.
                if (Directory.Exists(sNewDir))
                {
                    My.MyClass.ExceptionMessageBox(0, "同じ名前のﾌｫﾙﾀﾞがあります。名前を変えて下さい", "frmProCopy.btnSet_Click", "", MessageBoxIcon.Information);
                    return -1;
                }
                // Checked before CreateDirectory, so a missing source file leaves no empty new
                // folder behind.
                if (!File.Exists(sOldDir + sOldPro))
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙが有りません", "frmProCopy.btnSet_Click", "", MessageBoxIcon.Information);
                    return -1;
                }
                Directory.CreateDirectory(sNewDir);
                // .yrz と .mdb は新しい名前、他のﾌｧｲﾙ(*.xml 等)はそのまま
                foreach (string sFile in Directory.GetFiles(sOldDir))
                {
                    // If there is no separator, LastIndexOfAny returns -1 and the +1 keeps the
                    // whole string.
                    string sName = sFile.Substring(sFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                    if (String.Compare(sName, sOldPro, true) == 0)
                    {
                        sName = sPro + ".yrz";
                    }
                    else if (String.Compare(sName, My.MyClass.MyProject.mdbFile, true) == 0)
                    {
                        sName = sPro + ".mdb";
                    }
                    File.Copy(sFile, sNewDir + sName);
                }

                My.myProject objPro;
                // The copied project file still holds the old folder and database name, so it is
                // read back, repointed and saved; any nonzero return counts as failure.
                if (My.Serialize.MyDeSerialize(out objPro, sNewPro) != 0)
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙの展開に失敗しました", "frmProCopy.btnSet_Click", "", MessageBoxIcon.Error);
                    return -1;
                }
                objPro.dataFile = sNewDir;
                objPro.mdbFile = sPro + ".mdb";
                if (My.Serialize.MySerialize(objPro, sNewPro) != 0)
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙの書込みに失敗しました", "frmProCopy.btnSet_Click", "", MessageBoxIcon.Error);
                    return -1;
                }
                // Reached only after the rewritten project file is saved.
                My.MyClass.MakeProjectList(sNewPro);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmProCopy.btnSet_Click", "", MessageBoxIcon.Error);
                return -1;
            }
            return 0;
        }
    }
}
