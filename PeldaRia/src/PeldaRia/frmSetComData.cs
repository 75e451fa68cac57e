/*
 * The form shows each entry of My.MyClass.objSetDataKotei as a column: a label with its str and a
 * text box with its sData. The user edits the boxes and writes the trimmed text back into that
 * shared array. The constructor clones the designer's lbl0/txt0 once per extra entry, sizes the
 * form to fit, and fills the font list. The font box restyles every text box. The set button
 * copies the text back after a confirmation. Load, Activated and Closed pass the form to
 * My.MyClass.FrmObj for its window menu handling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace PeldaRia
{
	public class frmSetComData : System.Windows.Forms.Form
	{


		#region " Windows フォーム デザイナで生成されたコード "
		
        /// <summary>
        /// pri_txt and pri_lbl run parallel to objSetDataKotei: index i holds the controls for
        /// entry i, and index 0 reuses the designer's txt0/lbl0. Both arrays stay null when the
        /// data array is null or empty.
        /// </summary>
        private System.Windows.Forms.TextBox[] pri_txt;
        private System.Windows.Forms.Label[] pri_lbl;
		private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ComboBox cmbFont;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt0;
        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;
		public frmSetComData()
		{
			InitializeComponent();
            try
            {
                My.MyClass.FrmCenterSet(this);

                // In the null or empty case no arrays are built and the font list is not filled,
                // so the form shows only the font box and buttons.
                if (My.MyClass.objSetDataKotei == null || My.MyClass.objSetDataKotei.Length == 0)
                {
                    lbl0.Visible = false;
                    txt0.Visible = false;
                }
                else
                {

                    //ﾃﾞｰﾀﾃｰﾌﾞﾙ入力欄表示
                    lbl0.Visible = true;
                    txt0.Visible = true;

                    //ﾃｷｽﾄ領域配列初期化
                    pri_txt = new TextBox[My.MyClass.objSetDataKotei.Length];

                    pri_txt[0] = txt0;
                    pri_txt[0].Text = My.MyClass.objSetDataKotei[0].sData;

                    //ﾗﾍﾞﾙ領域配列初期化
                    pri_lbl = new Label[My.MyClass.objSetDataKotei.Length];


                    pri_lbl[0] = lbl0;
                    lbl0.Text = My.MyClass.objSetDataKotei[0].str;

                    int i;
                    // フィールド情報画面領域の初期化
                    int ivLeft = lbl0.Left + (lbl0.Width - 1);
                    for (i = 1; i < My.MyClass.objSetDataKotei.Length; i++)
                    {
                        //ラベルの配置
                        pri_lbl[i] = new System.Windows.Forms.Label();
                        Controls.Add(pri_lbl[i]);
                        pri_lbl[i].Name = "lbl" + i.ToString();
                        pri_lbl[i].Top = lbl0.Top;
                        pri_lbl[i].BorderStyle = BorderStyle.FixedSingle;
                        pri_lbl[i].TextAlign = ContentAlignment.MiddleCenter;
                        pri_lbl[i].Left = ivLeft;
                        pri_lbl[i].Width = lbl0.Width;
                        pri_lbl[i].Height = lbl0.Height;
                        pri_lbl[i].Text = My.MyClass.objSetDataKotei[i].str;

                        //テキストボックスの配置
                        pri_txt[i] = new System.Windows.Forms.TextBox();
                        Controls.Add(pri_txt[i]);
                        pri_txt[i].Name = "txt" + i.ToString();
                        pri_txt[i].Top = txt0.Top;
                        pri_txt[i].BorderStyle = BorderStyle.FixedSingle;
                        pri_txt[i].Left = ivLeft;
                        pri_txt[i].Width = txt0.Width;
                        pri_txt[i].Height = txt0.Height;
                        pri_txt[i].Multiline = txt0.Multiline;
                        // Tab order follows column order. The font box and buttons use TabIndex
                        // 100 to 102, so they come after the columns.
                        pri_txt[i].TabIndex = i;

                        pri_txt[i].Text = My.MyClass.objSetDataKotei[i].sData;

                        ivLeft += lbl0.Width - 1;
                    }

                    //ﾌｫｰﾑ幅を決定
                    int iWidth;
                    // The width allows a full txt0 width per entry plus the left margin on both
                    // sides, with a floor of 250. For example, 3 entries give 60*3+13*2 = 206, so
                    // the width becomes 250; 5 entries give 326.
                    iWidth = txt0.Width * My.MyClass.objSetDataKotei.Length + txt0.Left * 2;
                    if (iWidth < 250)
                    {
                        this.Width = 250;
                    }
                    else
                    {
                        this.Width = iWidth;
                    }

                    //ｼｽﾃﾑ情報のﾌｫﾝﾄ取得
                    foreach (System.Drawing.FontFamily objff in System.Drawing.FontFamily.Families)
                    {
                        this.cmbFont.Items.Add(objff.Name);
                    }
                    // With DropDownList style this only takes effect if a family of that name was
                    // added above.
                    this.cmbFont.Text = "MS UI Gothic";

                }
            }
            catch (Exception ex)
            {
                // Any failure while building the columns is reported and the form closes.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmSetComData.frmSetComData", "", MessageBoxIcon.Error);
                Close();
            }
		}
			
		//Form は、Dispose をオーバーライドしてコンポーネント一覧後始末を行います。
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when called from Dispose(); the base class then
			// finishes.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSetComData));
            this.btnEnd = new System.Windows.Forms.Button();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl0 = new System.Windows.Forms.Label();
            this.txt0 = new System.Windows.Forms.TextBox();
            this.btnSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(88, 178);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(62, 22);
            this.btnEnd.TabIndex = 102;
            this.btnEnd.Text = "終了";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFont.Location = new System.Drawing.Point(79, 138);
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.Size = new System.Drawing.Size(124, 20);
            this.cmbFont.TabIndex = 100;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(13, 142);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 14);
            this.label6.TabIndex = 17;
            this.label6.Text = "表示フォント";
            // 
            // lbl0
            // 
            this.lbl0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl0.Location = new System.Drawing.Point(13, 18);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(60, 19);
            this.lbl0.TabIndex = 19;
            this.lbl0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl0.Visible = false;
            // 
            // txt0
            // 
            this.txt0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt0.Location = new System.Drawing.Point(13, 36);
            this.txt0.Multiline = true;
            this.txt0.Name = "txt0";
            this.txt0.Size = new System.Drawing.Size(60, 90);
            this.txt0.TabIndex = 0;
            this.txt0.Text = "";
            this.txt0.Visible = false;
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(12, 178);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(62, 22);
            this.btnSet.TabIndex = 101;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // frmSetComData
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(212, 209);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.txt0);
            this.Controls.Add(this.lbl0);
            this.Controls.Add(this.cmbFont);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnEnd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetComData";
            this.Text = "共通ﾗﾍﾞﾙﾃﾞｰﾀ一括登録";
            this.Load += new System.EventHandler(this.frmSetComData_Load);
            this.Closed += new System.EventHandler(this.frmSetComData_Closed);
            this.Activated += new System.EventHandler(this.frmSetComData_Activated);
            this.ResumeLayout(false);

        }
        #endregion

        //ﾌｫｰﾑﾛｰﾄﾞ時
		private void frmSetComData_Load(System.Object sender, System.EventArgs e)
		{
			// Each event handler forwards to a parameterless overload that holds the actual logic.
			frmSetComData_Load();
		}
        private void frmSetComData_Load()
        {
            //ｳｨﾝﾄﾞｳﾒﾆｭｰ作成
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        //ﾌｫｰﾑｱｸﾃｨﾌﾞ時
		private void frmSetComData_Activated(System.Object sender, System.EventArgs e)
		{
			frmSetComData_Activated();
		}
        private void frmSetComData_Activated()
        {
            //現在起動中のｳｨﾝﾄﾞｳにﾁｪｯｸ
            My.MyClass.FrmObj.chkWindow(this.Text, null,1);
        }

        //ﾌｫｰﾑ閉じた時
        private void frmSetComData_Closed(System.Object sender, System.EventArgs e)
        {
            frmSetComData_Closed();
        }
        private void frmSetComData_Closed()
        {
            //ｳｨﾝﾄﾞｳﾒﾆｭｰから削除
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        //終了ﾎﾞﾀﾝ
        private void btnEnd_Click(System.Object sender, System.EventArgs e)
        {
            btnEnd_Click();
        }
        private void btnEnd_Click()
        {
            //画面終了
            Close();
        }
        private void cmbFont_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            cmbFont_SelectedIndexChanged();
        }
        private void cmbFont_SelectedIndexChanged()
        {
            //必要項目内のﾌｫﾝﾄ変更
            for (int i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
            {
                // Each box gets its own new 9-point regular Font built from the name currently in
                // the combo box.
                pri_txt[i].Font = new System.Drawing.Font(cmbFont.Text, 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
                pri_txt[i].Update();
            }

        }

        //設定ﾎﾞﾀﾝ
        private void btnSet_Click(System.Object sender, System.EventArgs e)
        {
            btnSet_Click();
        }
        private void btnSet_Click()
        {
            try
            {
                // Answering No returns from inside the try, so the finally block still resets the
                // cursor.
                if (MessageBox.Show("ﾃﾞｰﾀを更新しますが宜しいですか?", "frmDB.btnRebuild_Click", MessageBoxButtons.YesNo,
                  MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    return ;

                this.Cursor = Cursors.WaitCursor;

                //編集画面の項目を変数に取り込み
                for (int i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
                {
                    // Writes the trimmed text back into the shared entries in place. This relies
                    // on pri_txt having one box per entry, as built in the constructor.
                    My.MyClass.objSetDataKotei[i].sData = pri_txt[i].Text.Trim();
                }

                // Called only after every entry has been copied back.
                frmLabel.ToolUpdateButtonEnabled();

            }
            catch (Exception ex)
            {
                // A failure mid-loop leaves earlier entries already updated and later ones
                // unchanged.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmSetComData.btnSet_Click", "", MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }


    }
}
