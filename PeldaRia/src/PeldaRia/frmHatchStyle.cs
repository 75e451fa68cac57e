/*
 * Shows every name of the HatchStyle enumeration as a button in a four-column grid, with a
 * read-only text box under each button holding the name, and returns the clicked style through the
 * static pub_HatchStyle before closing. The Load handler builds the controls and then sets
 * pri_Init, and until then OnPaint only does the base painting. After that, each OnPaint call
 * draws the hatch preview for one button and advances a wrapping counter, so the previews fill in
 * over successive repaints. A button and its text box share one index, kept in Tag, which the
 * click handler uses to find the name.
 */
using System;
using System.Windows.Forms;
//================================================================================
//  ﾊｯﾁｽﾀｲﾙを書き出すプロシージャ
//================================================================================
namespace PeldaRia
{
	public class frmHatchStyle : Form
	{
		private System.ComponentModel.IContainer				components;
		/// <summary>
		/// Foreground colour of every preview brush. Each button reads it when its preview is
		/// drawn, so set it and pub_Color2 before the form is shown.
		/// </summary>
		public System.Drawing.Color 							pub_Color1;
		/// <summary>
		/// Background colour of every preview brush.
		/// </summary>
		public System.Drawing.Color 							pub_Color2;

		/// <summary>
		/// This field is static, so the chosen style outlives the form and is shared by all
		/// instances. If the form closes without a button click, it keeps whatever value it already
		/// held.
		/// </summary>
		public static System.Drawing.Drawing2D.HatchStyle		pub_HatchStyle;		//  選ばれたハッチスタイル
		/////////////////////////////////////////////////////////////////////////
		private System.Windows.Forms.Button[]					pri_Button;
		private System.Windows.Forms.TextBox[]					pri_TextBox;
		/// <summary>
		/// Names are stored in GetNames order, and index i here matches pri_Button[i] and
		/// pri_TextBox[i].
		/// </summary>
		private System.String[]									pri_HatchStyleName;
		/////////////////////////////////////////////////////////////////////////
		private int												pri_PaintCount;												//  ｵｰﾊﾞｰﾗｲﾄﾞされた回数
		/// <summary>
		/// Stays zero until the Load handler has created the controls. OnPaint tests it because the
		/// arrays are still null before then.
		/// </summary>
		private int												pri_Init;

		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑ破棄処理
		/////////////////////////////////////////////////////////////////////////
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑ構築処理
		/////////////////////////////////////////////////////////////////////////
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHatchStyle));
			this.SuspendLayout();
			// 
			// frmHatchStyle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(406, 303);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmHatchStyle";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ﾊｯﾁｽﾀｲﾙ";
			this.Load += new System.EventHandler(this.frmHatchStyle_Load);
			this.ResumeLayout(false);
		}
		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑロード処理
		/////////////////////////////////////////////////////////////////////////
		private void frmHatchStyle_Load(object sender, EventArgs e)
		{
			frmHatchStyle_Load();
		}
		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑ表示処理
		/////////////////////////////////////////////////////////////////////////
		protected override void OnPaint(PaintEventArgs e)
		{
			if (pri_Init == 0)
			{
				base.OnPaint(e);
				return;
			}
			//  ﾎﾞﾀﾝにﾊｯﾁｽﾀｲﾙを書き出す
			DspHatchStyle(pri_HatchStyleName[pri_PaintCount], pri_PaintCount);
			// With N names, N repaints are needed before every button shows a preview. After that
			// the cycle starts again and redraws the previews with the current colours.
			pri_PaintCount++;
			if (pri_HatchStyleName.Length == pri_PaintCount)
			{
				pri_PaintCount = 0;
			}
			base.OnPaint(e);
		}


		/////////////////////////////////////////////////////////////////////////
		//      ｺﾝｽﾄﾗｸﾀ処理
		/////////////////////////////////////////////////////////////////////////
		public frmHatchStyle()
		{
			InitializeComponent();
		}

		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑﾛｰﾄﾞ処理
		/////////////////////////////////////////////////////////////////////////
		private void frmHatchStyle_Load()
		{
			System.Int32 i = 0;
//
//  ﾊｯﾁｽﾀｲﾙ項目数だけﾎﾞﾀﾝを生成して導入する
//
			//   ﾊｯﾁｽﾀｲﾙのたくさんのｻﾝﾌﾟﾙ文字列と表示用ｺﾝﾄﾛｰﾙを生成する
			pri_HatchStyleName = new System.String[System.Enum.GetNames(typeof(System.Drawing.Drawing2D.HatchStyle)).Length];    //  ﾊｯﾁｽﾀｲﾙの名称を参照する配列数を設定する
			pri_Button = new System.Windows.Forms.Button[System.Enum.GetNames(typeof(System.Drawing.Drawing2D.HatchStyle)).Length];       //  表示用ｺﾝﾄﾛｰﾙを生成する
			pri_TextBox = new System.Windows.Forms.TextBox[System.Enum.GetNames(typeof(System.Drawing.Drawing2D.HatchStyle)).Length];       //  表示用ｺﾝﾄﾛｰﾙを生成する

			int xpos;
			int ypos;
			foreach (System.String HatchStyleName in System.Enum.GetNames(typeof(System.Drawing.Drawing2D.HatchStyle)))
			{
				// For column c = i % 4, x = 10(c+1) + 80c, which puts a 10-pixel gap before each
				// 80-pixel button. For example, i = 5 gives c = 1 and x = 100.
				xpos = 10 * (i % 4 + 1) + 80 * (i % 4);
				// Rows are 46 pixels apart: 30 for the button and 16 for its label. For example, i
				// = 5 is in row 1, so y = 56, and its text box sits at (102, 88).
				ypos = 10 + (30 + 16) * (i / 4);
				pri_HatchStyleName[i] = HatchStyleName;
				//
				//	ﾎﾞﾀﾝ準備
				//
				pri_Button[i] = new System.Windows.Forms.Button();       //  表示用ｺﾝﾄﾛｰﾙを生成する
				pri_Button[i].Size = new System.Drawing.Size(80, 30);					//  表示用ｺﾝﾄﾛｰﾙのｻｲｽﾞ設定
				pri_Button[i].Location = new System.Drawing.Point(10, 10);				//  表示用ｺﾝﾄﾛｰﾙの配置設定
				pri_Button[i].Text = "";
				pri_Button[i].Location = new System.Drawing.Point(xpos, ypos);
				// Tag carries the index so the click handler can reach the matching text box.
				pri_Button[i].Tag = i;
				pri_Button[i].Click += new System.EventHandler(this.frmHatchStyle_Click);

				pri_TextBox[i] = new System.Windows.Forms.TextBox();       //  表示用ｺﾝﾄﾛｰﾙを生成する
				pri_TextBox[i].AutoSize = true;
				pri_TextBox[i].BorderStyle = System.Windows.Forms.BorderStyle.None;					//  表示用ｺﾝﾄﾛｰﾙの枠線設定
				pri_TextBox[i].BorderStyle = System.Windows.Forms.BorderStyle.None;				//  表示用ｺﾝﾄﾛｰﾙの枠線設定
				pri_TextBox[i].Font = new System.Drawing.Font("MS UI Gothic", 7, System.Drawing.FontStyle.Regular);
				pri_TextBox[i].Text = HatchStyleName;					//  表示用ｺﾝﾄﾛｰﾙの文字列設定
				pri_TextBox[i].Location = new System.Drawing.Point(xpos + 2, ypos + 30 + 2);				//  表示用ｺﾝﾄﾛｰﾙの配置設定
				pri_TextBox[i].ReadOnly = true;
				pri_TextBox[i].Tag = i;
				this.Controls.Add(pri_Button[i]);											//  表示用ｺﾝﾄﾛｰﾙをﾌｫｰﾑへ登録する
				this.Controls.Add(pri_TextBox[i]);											//  表示用ｺﾝﾄﾛｰﾙをﾌｫｰﾑへ登録する
				pri_TextBox[i].BringToFront();													//   ｺﾝﾄﾛｰﾙをたくさん配置すると、対象となる文字列をﾎﾞﾀﾝ下に隠されるので最前面に重ねる
				i = i + 1;
			}
//
//  初期化完了
//
			pri_Init = 1;
		}
		/////////////////////////////////////////////////////////////////////////
		//      ﾌｫｰﾑｸﾘｯｸ処理
		/////////////////////////////////////////////////////////////////////////
		private void frmHatchStyle_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.Button Item = (System.Windows.Forms.Button)sender;

			// The text box's text is parsed instead of the button's because the button text is
			// empty. Since the box is read-only, it still holds the exact enum name.
			pub_HatchStyle = (System.Drawing.Drawing2D.HatchStyle)System.Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), pri_TextBox[System.Convert.ToInt32(Item.Tag)].Text);	//  ハッチスタイル名からハッチスタイルを特定し、保存する
			Close();
		}

		/////////////////////////////////////////////////////////////////////////
		//      ﾊｯﾁﾌﾞﾗｼを使った塗りつぶしﾒｿｯﾄﾞ
		/////////////////////////////////////////////////////////////////////////
		private void DspHatchStyle(System.String in_Name, System.Int32 in_No)
		{
			//  描画の矩形を作成する
			System.Drawing.Rectangle wk_Rectangle;

			//  描画の準備をする
			System.Drawing.Bitmap wk_Graphics_Bitmap = new System.Drawing.Bitmap(pri_Button[in_No].Width, pri_Button[in_No].Height);
			// The bitmap matches the button's size, so the fill below covers the whole button
			// face.
			System.Drawing.Graphics wk_Graphics = System.Drawing.Graphics.FromImage(wk_Graphics_Bitmap);

			//  指定したﾊｯﾁｽﾀｲﾙ、前景色、背景色でﾌﾞﾗｼを作成する
			System.Drawing.Drawing2D.HatchStyle wk_HatchStyle = (System.Drawing.Drawing2D.HatchStyle)System.Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), in_Name);
			System.Drawing.Drawing2D.HatchBrush hatchControl = new System.Drawing.Drawing2D.HatchBrush(wk_HatchStyle, pub_Color1, pub_Color2);

			//  上記矩形を指定したﾌﾞﾗｼで塗りつぶす
			wk_Rectangle = new System.Drawing.Rectangle(0, 0, pri_Button[in_No].Width, pri_Button[in_No].Height);      //  ｺﾝﾄﾛｰﾙのｻｲｽﾞを設定する
			wk_Graphics.FillRectangle(hatchControl, wk_Rectangle);								//  ﾊｯﾁﾌﾞﾗｼで塗りつぶす
			// The bitmap is not disposed here because the button keeps displaying it. Only the
			// brush and the Graphics are released below.
			pri_Button[in_No].Image = wk_Graphics_Bitmap;									//  ﾊｯﾁｽﾀｲﾙを表示する

			//  後処理をする
			hatchControl.Dispose();
			wk_Graphics.Dispose();
		}
	}
}
