using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace PeldaRia
{
    using My;

    public class frmProSet : System.Windows.Forms.Form
    {
        //プロジェクト

        public string pub_sLblText;
        /// <summary>
        /// Full path of the project file that was deserialized on load.
        /// </summary>
        private string pri_proFile;

        private System.ComponentModel.Container components;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Label lblSet;
        private System.Windows.Forms.ListBox list;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnCopy;

        public frmProSet()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Window Form Designer generated code 
        /// <summary> 
        /// ﾃﾞｻﾞｲﾅｰ ｻﾎﾟｰﾄに必要なﾒｿｯﾄﾞです｡
        /// Editorで変更しないで下さい。 
        /// </summary> 
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PeldaRia.frmProSet));
            this.btnEnd = new System.Windows.Forms.Button();
            this.lblSet = new System.Windows.Forms.Label();
            this.list = new System.Windows.Forms.ListBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(288, 146);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(68, 28);
            this.btnEnd.TabIndex = 11;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // lblSet
            // 
            this.lblSet.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSet.Location = new System.Drawing.Point(6, 5);
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(348, 23);
            this.lblSet.TabIndex = 12;
            this.lblSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // list
            // 
            this.list.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.list.HorizontalScrollbar = true;
            this.list.ItemHeight = 12;
            this.list.Items.AddRange(new object[] {
            "あ",
            "あ",
            "あ",
            "あ",
            "あ"});
            this.list.Location = new System.Drawing.Point(6, 38);
            this.list.Name = "list";
            this.list.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.list.Size = new System.Drawing.Size(348, 100);
            this.list.TabIndex = 13;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(192, 146);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(84, 28);
            this.btnDel.TabIndex = 14;
            this.btnDel.Text = "ﾌﾟﾛｼﾞｪｸﾄ削除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(96, 146);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(84, 28);
            this.btnCopy.TabIndex = 15;
            this.btnCopy.Text = "ﾌﾟﾛｼﾞｪｸﾄｺﾋﾟｰ";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // frmProSet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(364, 181);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.list);
            this.Controls.Add(this.lblSet);
            this.Controls.Add(this.btnEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProSet";
            this.Text = "ﾌﾟﾛｼﾞｪｸﾄ詳細";
            this.Load += new System.EventHandler(this.frmProSet_Load);
            this.Closed += new System.EventHandler(this.frmProSet_Closed);
            this.Activated += new System.EventHandler(this.frmProSet_Activated);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmProSet_Load(object sender, System.EventArgs e)
        {
            frmProSet_Load();
        }

        private void frmProSet_Activated(object sender, System.EventArgs e)
        {
            frmProSet_Activated();
        }

        private void frmProSet_Closed(object sender, System.EventArgs e)
        {
            frmProSet_Closed();
        }

        private void btnEnd_Click(object sender, System.EventArgs e)
        {
            btnEnd_Click();
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            btnDel_Click();
        }

        private void btnCopy_Click(object sender, System.EventArgs e)
        {
            btnCopy_Click();
        }

        void frmProSet_Load()
        {
            list.Items.Clear();
            // A leading "@" marks a name inside the current project's data folder; copy and delete
            // stay disabled for it. An empty pub_sLblText throws here.
            if (pub_sLblText.Substring(0, 1) == "@")
            {
                lblSet.Text = pub_sLblText.Substring(1) + "のプロパティ";
                btnCopy.Enabled = false;
                btnDel.Enabled = false;
                pri_proFile = MyClass.MyProject.dataFile  + pub_sLblText.Substring(1);
            }
            else
            {
                string wkString;
                MyClass.GetAfterMarkString(pub_sLblText, "\\", out wkString);
                pri_proFile = pub_sLblText;
                lblSet.Text = wkString + "のプロパティ";
            }

            if (System.IO.File.Exists(pri_proFile))
            {
                // Another project that opens replaces the shared project object; the current one
                // ("@") is shown as it stands, unsaved changes included. btnDel_Click later
                // deletes the dataFile of whatever project was loaded here.
                myProject wProject;
                if (Serialize.MyDeSerialize(out wProject, pri_proFile) != 0)
                {
                    MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙの展開に失敗しました", "frmProSet.frmProSet_Load", "",
                        System.Windows.Forms.MessageBoxIcon.Error );
                    return;
                }
                if (pub_sLblText.Substring(0, 1) != "@")
                {
                    MyClass.MyProject = wProject;
                }
            }
            else
            {
                MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙが有りません", "frmProSet.frmProSet_Load", "",
                    System.Windows.Forms.MessageBoxIcon.Information );
                return;
            }

            string wkMes;
            list.Items.Add("プロジェクトファイル名　　　　：　" + pri_proFile);
            list.Items.Add("データファイルフォルダ名　　　：　" + MyClass.MyProject.dataFile);
            // "@" plus two 4-digit fields gives a blank sheet in mm: "@02100297" shows "210mm ×
            // 297mm".
            if (MyClass.MyProject.imageFile.Substring(0, 1) == "@")
            {
                wkMes = Convert.ToInt16(MyClass.MyProject.imageFile.Substring(1, 4)).ToString() + "mm";
                wkMes = wkMes + " × " + Convert.ToInt16(MyClass.MyProject.imageFile.Substring(5, 4)).ToString() + "mm";
                list.Items.Add("メイン画像ファイル名　　　　　：　白紙 " + wkMes);
            }
            else
            {
                list.Items.Add("メイン画像ファイル名　　　　　：　" + MyClass.MyProject.imageFile);
            }
            if (MyClass.MyProject.IsPrint)
            {
                wkMes = "有り";
            }
            else
            {
                wkMes = "無し";
            }
            list.Items.Add("メイン画像ファイル印刷　　　　：　" + wkMes);

            // A bare "@" as the merge file means the source is the database.
            if (MyClass.MyProject.ExcelFile == "@")
            {
                wkMes = "データベース";
            }
            else
            {
                wkMes = MyClass.MyProject.ExcelFile;
            }
            list.Items.Add("差込みファイル名　　　　　　　：　" + wkMes);

            if (MyClass.MyProject.Memo == "")
            {
                wkMes = "";
            }
            else
            {
                wkMes = MyClass.MyProject.Memo;
            }
            list.Items.Add("メモ　　　　　　　　　　　　　：　" + wkMes);

            // KataFlag 0 is a plain page layout; any other value is a card grid with counts and
            // margins per axis.
            if (MyClass.MyProject.KataFlag == 0)
            {
                list.Items.Add("１ページのデータレコード数　　：　" + MyClass.MyProject.PageRecordCnt.ToString());
            }
            else
            {
                list.Items.Add("名刺型の場合の横側レコード数　：　" + MyClass.MyProject.RecordCntX.ToString());
                list.Items.Add("名刺型の場合の縦側レコード数　：　" + MyClass.MyProject.RecordCntY.ToString());
                list.Items.Add("名刺型の場合の横側マージン　　：　" + MyClass.MyProject.MarjinX.ToString());
                list.Items.Add("名刺型の場合の縦側マージン　　：　" + MyClass.MyProject.MarjinY.ToString());
            }

            MyClass.FrmObj.makeWindowMenu(this);
        }

        void frmProSet_Activated()
        {
            MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        void frmProSet_Closed()
        {
            // The window menu entry is found by title, so Text must not change while the form is
            // open.
            MyClass.FrmObj.delWindowMenu(this.Text);
        }

        void btnEnd_Click()
        {
            this.Close();
        }

        void btnDel_Click()
        {
            try
            {
                // Button2 makes "No" the default for this irreversible step.
                if (MessageBox.Show("削除すると元に戻せませんが実行しますか?",
                     "frmProSet.btnDel_Click", MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;

                // A folder that is already gone only shows a notice; the project is still removed
                // from the list.
                if (!System.IO.Directory.Exists(MyClass.MyProject.dataFile ))
                    MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄのﾃﾞｰﾀﾌｫﾙﾀﾞは削除されています", "frmProSet.btnDel_Click", "",
                        System.Windows.Forms.MessageBoxIcon.Information );
                else
                    System.IO.Directory.Delete(MyClass.MyProject.dataFile , true);

                string[] rtStrs;

                // If ProjectList.xml cannot be read, the list is left unchanged without a message.
                if (Serialize.MyDeSerialize(out rtStrs,MyClass.AppDataFolder  + "File\\ProjectList.xml") == 0)
                {
                    if (rtStrs.Length > 0)
                    {
                        // The new list is one shorter, so exactly one entry must equal
                        // pri_proFile.
                        string[] wkStrs = new string[rtStrs.Length - 1];
                        int k = 0;
                        for (int i = 0; i < rtStrs.Length; i++)
                        {
                            if (String.Compare(rtStrs[i], pri_proFile) != 0)
                            {
                                wkStrs[k] = rtStrs[i];
                                k++;
                            }
                        }
                        Serialize.MySerialize(wkStrs, MyClass.AppDataFolder +"File\\ProjectList.xml");
                    }
                }
            }
            catch (System.Exception er)
            {
                // A failure here may come after the folder is already deleted, so the user is told
                // to finish by hand.
                MyClass.ExceptionMessageBox(0, er.Message + " 手動による削除が必要です", "frmProSet.btnDel_Click", "",
                    System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        void btnCopy_Click()
        {
            frmProCopy tForm = new frmProCopy();
            string wkBase;
            MyClass.GetAfterMarkString(this.pub_sLblText, "\\", out wkBase);
            tForm.pub_sProFullPath = wkBase;
            MyClass.CreateChildForm(tForm, true, 0);
        }
    }
}
