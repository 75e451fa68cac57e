/*
 * Lays out labels and business-card sheets in a WinForms form. Each control event arrives at a
 * thin (sender, e) wrapper that forwards to a same-named overload holding the logic. The logic
 * reads and writes the shared project settings in My.MyClass.MyProject: layout kind (KataFlag),
 * records per page, across/down counts and margins. Most actions end by refreshing toolbar state
 * with ToolUpdateButtonEnabled and redrawing with DrawBitmapImage. While Load fills controls,
 * pri_ini stays 1, so the TextChanged and CheckedChanged handlers that those assignments fire skip
 * the toolbar refresh. The constructor sizes the graphics from FrmDesignObj.pic, so the design
 * form must exist before this form is built.
 */
using Microsoft.VisualBasic;
// End of VB project level imports

using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
namespace PeldaRia
{
	public partial class frmLabel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each wrapper from here to the constructor drops EventArgs and calls the overload of the
		/// same name. Depending on the handler, that overload takes nothing, the sender only, or
		/// the sender, the event args and a literal 0.
		/// </summary>
		private void frmLabel_Load(object sender, EventArgs e)
		{
			frmLabel_Load();
		}
		private void frmLabel_Activated(object sender, EventArgs e)
		{
			frmLabel_Activated();
		}
		private void frmLabel_Closed(object sender, EventArgs e)
		{
			frmLabel_Closed();
		}
		private void btnEnd_Click(object sender, EventArgs e)
		{
			btnEnd_Click();
		}
		private void btnGrid_Click(object sender, EventArgs e)
		{
			btnGrid_Click();
		}
		private void btnRight_Click(object sender, EventArgs e)
		{
			btnRight_Click();
		}
		private void btnLeft_Click(object sender, EventArgs e)
		{
			btnLeft_Click();
		}
		private void btnUp_Click(object sender, EventArgs e)
		{
			btnUp_Click();
		}
		private void btnDown_Click(object sender, EventArgs e)
		{
			btnDown_Click();
		}
		private void btnBig_Click(object sender, EventArgs e)
		{
			btnBig_Click();
		}
		private void btnShort_Click(object sender, EventArgs e)
		{
			btnShort_Click();
		}
		private void btnBig1_Click(object sender, EventArgs e)
		{
			btnBig1_Click();
		}
		private void btnShort1_Click(object sender, EventArgs e)
		{
			btnShort1_Click();
		}
		private void txtRec_TextChanged(object sender, EventArgs e)
		{
			// The sender is passed on because the overload casts it back to the TextBox that
			// raised the event.
			txtRec_TextChanged(sender);
		}
		private void txtHRec_TextChanged(object sender, EventArgs e)
		{
			txtHRec_TextChanged(sender);
		}
		private void txtWRec_TextChanged(object sender, EventArgs e)
		{
			txtWRec_TextChanged(sender);
		}
		private void txtMarjinX_TextChanged(object sender, EventArgs e)
		{
			txtMarjinX_TextChanged();
		}
		private void txtMarjinY_TextChanged(object sender, EventArgs e)
		{
			txtMarjinY_TextChanged();
		}
		private void radioKind1_CheckedChanged(object sender, EventArgs e)
		{
			radioKind1_CheckedChanged(sender);
		}
		private void radioKind_CheckedChanged(object sender, EventArgs e)
		{
			radioKind_CheckedChanged(sender);
		}
		private void btnMeisiStart_Click(object sender, EventArgs e)
		{
			btnMeisiStart_Click();
		}
		private void txtMaisu_TextChanged(object sender, EventArgs e)
		{
			txtMaisu_TextChanged(sender);
		}
		private void btnPointSet_Click(object sender, EventArgs e)
		{
			btnPointSet_Click();
		}
		private void timer_Tick(object sender, EventArgs e)
		{
			timer_Tick();
		}
		private void btn_Db_Click(object sender, EventArgs e)
		{
			btn_Db_Click();
		}
		private void btnNext_Click(object sender, EventArgs e)
		{
			btnNext_Click();
		}
		private void btnBefore_Click(object sender, EventArgs e)
		{
			btnBefore_Click();
		}
		private void radioTextAlign_CheckedChanged(object sender, EventArgs e)
		{
			radioTextAlign_CheckedChanged(sender);
		}
		private void radioLineAlign_CheckedChanged(object sender, EventArgs e)
		{
			radioLineAlign_CheckedChanged(sender);
		}
		private void btnFontAllSet_Click(object sender, EventArgs e)
		{
			btnFontAllSet_Click();
		}
		private void btnFontCheckSet_Click(object sender, EventArgs e)
		{
			btnFontCheckSet_Click();
		}
		private void btnAllChk_Click(object sender, EventArgs e)
		{
			btnAllChk_Click(sender);
		}
		private void chkListKojin_MouseDown(object sender, MouseEventArgs e)
		{
			// The trailing 0 is handed unchanged to the overload for every list box MouseDown and
			// KeyDown below.
			chkListKojin_MouseDown(sender, e, 0);
		}
		private void chkListKojin_DoubleClick(object sender, EventArgs e)
		{
			chkListKojin_DoubleClick(sender);
		}
		private void chkListKojin_KeyDown(object sender, KeyEventArgs e)
		{
			chkListKojin_KeyDown(sender, e, 0);
		}
		private void chkListKojin_MouseUp(object sender, MouseEventArgs e)
		{
			chkListKojin_MouseUp(sender);
		}
		private void chkListCom_MouseDown(object sender, MouseEventArgs e)
		{
			chkListCom_MouseDown(sender, e, 0);
		}
		private void chkListCom_DoubleClick(object sender, EventArgs e)
		{
			chkListCom_DoubleClick(sender);
		}
		private void chkListCom_KeyDown(object sender, KeyEventArgs e)
		{
			chkListCom_KeyDown(sender, e, 0);
		}
		private void chkListCom_MouseUp(object sender, MouseEventArgs e)
		{
			chkListCom_MouseUp(sender);
		}
		private void chkListImage_MouseDown(object sender, MouseEventArgs e)
		{
			chkListImage_MouseDown(sender, e, 0);
		}
		private void chkListImage_DoubleClick(object sender, EventArgs e)
		{
			chkListImage_DoubleClick(sender);
		}
		private void chkListImage_KeyDown(object sender, KeyEventArgs e)
		{
			chkListImage_KeyDown(sender, e, 0);
		}
		private void chkListImage_MouseUp(object sender, MouseEventArgs e)
		{
			chkListImage_MouseUp(sender);
		}
		private void chkListKojinImage_MouseDown(object sender, MouseEventArgs e)
		{
			chkListKojinImage_MouseDown(sender, e, 0);
		}
		private void chkListKojinImage_DoubleClick(object sender, EventArgs e)
		{
			chkListKojinImage_DoubleClick(sender);
		}
		private void chkListKojinImage_KeyDown(object sender, KeyEventArgs e)
		{
			chkListKojinImage_KeyDown(sender, e, 0);
		}
		private void chkListKojinImage_MouseUp(object sender, MouseEventArgs e)
		{
			chkListKojinImage_MouseUp(sender);
		}
		private void chkListBarcode_MouseDown(object sender, MouseEventArgs e)
		{
			chkListBarcode_MouseDown(sender, e, 0);
		}
		private void chkListBarcode_DoubleClick(object sender, EventArgs e)
		{
			chkListBarcode_DoubleClick(sender);
		}
		private void chkListBarcode_KeyDown(object sender, KeyEventArgs e)
		{
			chkListBarcode_KeyDown(sender, e, 0);
		}
		private void chkListBarcode_MouseUp(object sender, MouseEventArgs e)
		{
			chkListBarcode_MouseUp(sender);
		}
		private void chkListKojinBarcode_MouseDown(object sender, MouseEventArgs e)
		{
			chkListKojinBarcode_MouseDown(sender, e, 0);
		}
		private void chkListKojinBarcode_DoubleClick(object sender, EventArgs e)
		{
			chkListKojinBarcode_DoubleClick(sender);
		}
		private void chkListKojinBarcode_KeyDown(object sender, KeyEventArgs e)
		{
			chkListKojinBarcode_KeyDown(sender, e, 0);
		}
		private void chkListKojinBarcode_MouseUp(object sender, MouseEventArgs e)
		{
			chkListKojinBarcode_MouseUp(sender);
		}
		private void chkHelpDsp_CheckedChanged(object sender, EventArgs e)
		{
			chkHelpDsp_CheckedChanged(sender);
		}
		private void chkImagePrint_CheckedChanged(object sender, EventArgs e)
		{
			chkImagePrint_CheckedChanged(sender);
		}
		private void chkStopMouse_CheckedChanged(object sender, EventArgs e)
		{
			chkStopMouse_CheckedChanged(sender);
		}
		private void chkMouseTrace_CheckedChanged(object sender, EventArgs e)
		{
			chkMouseTrace_CheckedChanged(sender);
		}
		private void chk1mm_CheckedChanged(object sender, EventArgs e)
		{
			chk1mm_CheckedChanged(sender);
		}
		private void txt_TextChanged(object sender, EventArgs e)
		{
			txt_TextChanged(sender);
		}
		private void btnPrintRecChoise_Click(object sender, EventArgs e)
		{
			btnPrintRecChoise_Click(sender);
		}
		private void btnPrintSeq_Click(object sender, EventArgs e)
		{
			btnPrintSeq_Click();
		}
		private void btnOn_Click(object sender, EventArgs e)
		{
			btnOn_Click();
		}
		private void btnOff_Click(object sender, EventArgs e)
		{
			btnOff_Click();
		}
		private void btnBackColor_Click(object sender, EventArgs e)
		{
			btnBackColor_Click();
		}
		private void btnSizeChg_Click(object sender, EventArgs e)
		{
			btnSizeChg_Click();
		}
		private void radioOnlyKojin_CheckedChanged(object sender, EventArgs e)
		{
			radioOnlyKojin_CheckedChanged(sender);
		}
		private void chkOnlyKojin_CheckedChanged(object sender, EventArgs e)
		{
			chkOnlyKojin_CheckedChanged(sender);
		}
		private void tbMarjin_Scroll(object sender, EventArgs e)
		{
			tbMarjin_Scroll(sender);
		}
		private void tbFontAdjust_Scroll(object sender, EventArgs e)
		{
			tbFontAdjust_Scroll(sender);
		}
		private void txtWidth_KeyUp(object sender, KeyEventArgs e)
		{
			txtWidth_KeyUp();
		}
		private void txtHeight_KeyUp(object sender, KeyEventArgs e)
		{
			txtHeight_KeyUp();
		}
		public frmLabel()
		{
			InitializeComponent();
			// The drawing surface gets the design picture box's pixel width and height.
			// pub_myGraph is given the same value so code outside this form can reach the
			// graphics.
			pri_myGraph = new My.MyGraphics(My.MyClass.FrmDesignObj.pic.Width, My.MyClass.FrmDesignObj.pic.Height);
			pub_myGraph = pri_myGraph;
		}
		private void frmLabel_Load()
		{
			try
			{
				// Setting pri_ini to 1 marks the loading phase; it goes back to 0 at the end of
				// the try block. Assignments below fire TextChanged and CheckedChanged handlers,
				// and those check pri_ini == 0 before calling ToolUpdateButtonEnabled.
				pri_ini = 1;
				// Registered first because frmLabel_Closed and other code reach this form through
				// My.MyClass.FrmLabelObj.
				My.MyClass.FrmLabelObj = this;
				Top = 0;
				Left = 0;

				// ラベル情報初期化
				lblPixelX.Text = ((int)My.MyClass.AppConfig.RealPaperSizeX).ToString();
				// The real paper size is cast to int, which truncates it. Resolution and paper
				// size use "#0.00", so 0.5 shows as "0.50" and 12 as "12.00".
				lblPixelY.Text = ((int)My.MyClass.AppConfig.RealPaperSizeY).ToString();
				lblKaizoX.Text = (My.MyClass.AppConfig.ResoX).ToString("#0.00");
				lblKaizoY.Text = (My.MyClass.AppConfig.ResoY).ToString("#0.00");
				txtWidth.Text = (My.MyClass.AppConfig.PaperSizeX).ToString("#0.00");
				txtHeight.Text = (My.MyClass.AppConfig.PaperSizeY).ToString("#0.00");
				chkRatioUni.Checked = true;
				lblDspX.Text = ((My.MyClass.FrmDesignObj.pic.Width)).ToString();
				lblDspY.Text = ((My.MyClass.FrmDesignObj.pic.Height)).ToString();

				// The X/Y boxes start at 1 before DataCtrlAutoSet runs.
				txtX.Text = "1";
				txtY.Text = "1";
				DataCtrlAutoSet();

				//Font
				cmbFont.Items.Add("");
				foreach (FontFamily ff in FontFamily.Families)
				{
					// The font combo gets an empty first entry, then the name of every family in
					// FontFamily.Families, so index 0 means no font chosen.
					cmbFont.Items.Add(ff.Name);
				}

				//Style
				cmbStyle.Items.Add("");
				// After the blank entry the style combo holds standard, italic, bold and
				// italic/bold, in that order.
				cmbStyle.Items.Add("標準");
				cmbStyle.Items.Add("斜体");
				cmbStyle.Items.Add("太字");
				cmbStyle.Items.Add("斜体/太字");

				//グリット描画します
				btnGrid.Text = "ｸﾞﾘｯﾄﾞ描画";
				// The grid starts hidden and the button reads "draw grid"; btnGrid_Click flips
				// both.
				pri_myGraph.setGrid(false);
				// Each public flag is set together with its check box. Setting Checked fires the
				// matching CheckedChanged handler.
				pub_bHelp = true;
				chkHelpDsp.Checked = true;
				chkImagePrint.Checked = My.MyClass.MyProject.IsPrint;
				pub_bStopMouse = true;
				chkStopMouse.Checked = true;
				pub_bTraceMouse = false;
				chkMouseTrace.Checked = false;
				pub_b1mm = true;
				chk1mm.Checked = true;
				My.MyClass.FrmObj.SetDbNoPageNo();
				//現在の形状を選択
				if (My.MyClass.MyProject.KataFlag == 0)
				{
					// KataFlag 0 checks radioKind1 and 1 checks radioKind; any other value leaves
					// both unchecked. Checking a radio runs its handler, which writes KataFlag
					// again and calls TyouhyouMeisiEnabled.
					this.radioKind1.Checked = true;
				}
				else if (My.MyClass.MyProject.KataFlag == 1)
				{
					this.radioKind.Checked = true;
				}

				// Each assignment fires that box's TextChanged handler, which parses the value
				// back into MyProject. Order matters: txtRec runs first, and when KataFlag is 1
				// the txtWRec and txtHRec handlers then overwrite PageRecordCnt with X*Y.
				txtRec.Text = ((My.MyClass.MyProject.PageRecordCnt)).ToString();
				txtWRec.Text = ((My.MyClass.MyProject.RecordCntX)).ToString();
				txtHRec.Text = ((My.MyClass.MyProject.RecordCntY)).ToString();

				// The margin handlers parse these two-decimal strings back into MarjinX/MarjinY.
				txtMarjinX.Text = (My.MyClass.MyProject.MarjinX).ToString("#0.00");
				txtMarjinY.Text = (My.MyClass.MyProject.MarjinY).ToString("#0.00");

				txtKankakuX.Text = "1";
				txtKankakuY.Text = "1";

				TyouhyouMeisiEnabled();

				btnOn.Enabled = false;
				btnOff.Enabled = false;

				// Print-record selection mode starts off. Later handlers rebuild McCheck's boxes
				// only while it is on.
				My.MyClass.dbKojinInput.meisiRecChoise = false;
				btnPrintRecChoise.Text = "印字ﾚｺｰﾄﾞ選択表示";
				//印字名刺個別選択用チェックボックス作成
				My.MyClass.McCheck = new MeisiChoiseCheck(pri_myGraph);
				chkOnlyKojin.Checked = My.MyClass.MyProject.MeisiOnlyKojin;

				//アドレス表現されているものの数を調べる、アドレス表現の数をレイアウト枠の数で割ります
				My.LabelOption.CalcLabelOption(My.MyClass.dbNum);
				txtMemo.Text = My.MyClass.MyProject.Memo;
				//スクロールバーセット
				My.LabelOption.SetPage();
				// nowPage is zero-based, so page 0 shows as "1" in the main form's page label.
				My.MyClass.FrmObj.tslPage1.Text = ((My.MyClass.nowPage + 1)).ToString();
				radioChg1.Checked = false;
				radioChg2.Checked = false;
				chkChg1.Enabled = false;
				chkRatioUni_.Enabled = false;
				chkLapel.Enabled = false;
				// Adds this form to the main window menu. frmLabel_Closed removes it again by
				// this.Text.
				My.MyClass.FrmObj.makeWindowMenu(this);
				pri_ini = 0;
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.frmLabel_Load", "", MessageBoxIcon.Error);
			}
		}
		private void frmLabel_Activated()
		{
			try
			{
				// Every activation disables items [1,1] to [1,7] of the main form's menu.
				My.MyClass.FrmObj.pub_menuItem[1, 1].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 2].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 3].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 4].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 6].Enabled = false;
				My.MyClass.FrmObj.pub_menuItem[1, 7].Enabled = false;
				// pri_bFirst makes the first activation draw the image once. Later redraws come
				// from the action handlers.
				if (pri_bFirst == false)
				{
					DrawBitmapImage();
					pri_bFirst = true;
				}
				My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.frmLabel_Activated", ex.Message, MessageBoxIcon.Error);
			}
		}
		private void frmLabel_Closed()
		{
			//確認ﾄﾞﾛｯﾌﾟﾀﾞｳﾝﾘｽﾄ先頭
			txtMoveNo.Text = "";
			My.MyClass.FrmObj.tstbNo.Text = "";
			My.MyClass.FrmObj.tslPage1.Text = "";
			My.MyClass.FrmObj.delWindowMenu(this.Text);
			// Dots are adjusted to the design form's base size before that form is closed, because
			// pub_BaseSize is read from it.
			My.MyClass.FrmLabelObj.pub_myGraph.AdjustDot(My.MyClass.FrmDesignObj.pub_BaseSize); //実ﾄﾞｯﾄ数に修正
			My.MyClass.FrmDesignObj.Close();
			// McCheck is created in Load; the null check covers a load that failed before then.
			// Setting it to null afterwards tells other code the boxes are gone.
			if (My.MyClass.McCheck != null)
			{
				My.MyClass.McCheck.DeleteCheckBox();
				My.MyClass.McCheck = null;
			}
		}
		private void btnEnd_Click()
		{
			this.Close();
		}
		private void btnGrid_Click()
		{
			// IsGrid decides the direction of the toggle, and the button text always names the
			// next action.
			if (pri_myGraph.IsGrid() == false)
			{
				btnGrid.Text = "ｸﾞﾘｯﾄﾞ消去";
				pri_myGraph.setGrid(true);
			}
			else
			{
				btnGrid.Text = "ｸﾞﾘｯﾄﾞ描画";
				pri_myGraph.setGrid(false);
			}
			DrawBitmapImage();
		}
		private void btnRight_Click()
		{
			// LabelMove takes a direction code: 0 right, 1 left, 2 up, 3 down, matching the four
			// buttons. After the move each button refreshes the toolbar, redraws and then records
			// a history entry, so the entry holds the moved state.
			LabelMove(0);
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
			My.HistoryManagement.MakeObjHistory();
		}
		private void btnLeft_Click()
		{
			LabelMove(1);
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
			My.HistoryManagement.MakeObjHistory();
		}
		private void btnUp_Click()
		{
			LabelMove(2);
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
			My.HistoryManagement.MakeObjHistory();
		}
		private void btnDown_Click()
		{
			LabelMove(3);
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
			My.HistoryManagement.MakeObjHistory();
		}
		private void btnBig_Click()
		{
			// Spacing goes to FukusuuRecordKankaku for KataFlag 0 and MeisiRecordKankaku for 1,
			// with codes 0 (big), 1 (short), 3 (big1), 2 (short1). Any other KataFlag only
			// refreshes and redraws. Unlike the move buttons, no history entry is made.
			if (My.MyClass.MyProject.KataFlag == 0)
			{
				FukusuuRecordKankaku(0);
			}
			else if (My.MyClass.MyProject.KataFlag == 1)
			{
				MeisiRecordKankaku(0);
			}
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
		}
		private void btnShort_Click()
		{
			if (My.MyClass.MyProject.KataFlag == 0)
			{
				FukusuuRecordKankaku(1);
			}
			else if (My.MyClass.MyProject.KataFlag == 1)
			{
				MeisiRecordKankaku(1);
			}
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
		}
		private void btnBig1_Click()
		{
			if (My.MyClass.MyProject.KataFlag == 0)
			{
				FukusuuRecordKankaku(3);
			}
			else if (My.MyClass.MyProject.KataFlag == 1)
			{
				MeisiRecordKankaku(3);
			}
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
		}
		private void btnShort1_Click()
		{
			if (My.MyClass.MyProject.KataFlag == 0)
			{
				FukusuuRecordKankaku(2);
			}
			else if (My.MyClass.MyProject.KataFlag == 1)
			{
				MeisiRecordKankaku(2);
			}
			ToolUpdateButtonEnabled();
			DrawBitmapImage();
		}
		private void txtRec_TextChanged(object sender)
		{
			System.Windows.Forms.TextBox all = (System.Windows.Forms.TextBox)sender;
			string str;
			try
			{
				// Non-numeric text such as "abc" makes Convert.ToInt32 throw; the catch then
				// stores 1 in PageRecordCnt but leaves the text as typed.
				My.MyClass.MyProject.PageRecordCnt = System.Convert.ToInt32(all.Text);
				// chkNot is enabled only when a page holds more than one record.
				if (My.MyClass.MyProject.PageRecordCnt > 1)
				{
					chkNot.Enabled = true;
				}
				else
				{
					chkNot.Enabled = false;
				}
				// Replacing "0" with "1" raises TextChanged again, and that pass stores 1.
				if ((all.Text.Trim() == "0"))
				{
					all.Text = "1";
				}
				// Requesting more records than exist resets both the value and the text to 1. For
				// example, AllRecCount 3 and input 5 give 1.
				if (My.MyClass.AllRecCount < My.MyClass.MyProject.PageRecordCnt)
				{
					My.MyClass.MyProject.PageRecordCnt = 1;
					all.Text = "1";
				}
				TyouhyouMeisiEnabled();
				if (pri_ini == 0)
				{
					ToolUpdateButtonEnabled();
				}
			}
			catch (Exception ex)
			{
				str = ex.Message;
				My.MyClass.MyProject.PageRecordCnt = 1;
			}
		}
		private void txtHRec_TextChanged(object sender)
		{
			System.Windows.Forms.TextBox all = (System.Windows.Forms.TextBox)sender;
			string str;
			try
			{
				// For KataFlag 0 the count is ignored. The return still runs the finally block, so
				// txtMaisu is rewritten with X*Y anyway.
				if (My.MyClass.MyProject.KataFlag == 0)
				{
					return;
				}
				My.MyClass.MyProject.RecordCntY = System.Convert.ToInt32(all.Text);
				// For input "0", Y is briefly 0 and PageRecordCnt becomes 0. Setting the text to
				// "1" re-enters this handler, which then stores 1.
				if ((all.Text.Trim() == "0"))
				{
					txtHRec.Text = "1";
				}
				// The page count comes from the grid, so 2 across by 5 down gives 10. The
				// business-card start point goes back to the origin because the old cell may no
				// longer exist.
				My.MyClass.MyProject.PageRecordCnt = (My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY);
				My.MyClass.MeisiStartPoint.X = 0;
				My.MyClass.MeisiStartPoint.Y = 0;
				if (pri_ini == 0)
				{
					// Outside loading, the check boxes are rebuilt only while selection mode is
					// on, so they match the new grid.
					if ((My.MyClass.dbKojinInput.meisiRecChoise == true))
					{
						My.MyClass.McCheck.DeleteCheckBox();
						My.MyClass.McCheck.MakeCheckBox();
					}
					ToolUpdateButtonEnabled();
				}
			}
			catch (Exception ex)
			{
				str = ex.Message;
				// On a parse failure Y falls back to 1 and the page count is recomputed; with X =
				// 2 it becomes 2.
				My.MyClass.MyProject.RecordCntY = 1;
				My.MyClass.MyProject.PageRecordCnt = (My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY);
			}
			finally
			{
				// Runs on every path. Changing txtMaisu fires txtMaisu_TextChanged, which rebuilds
				// the dummy data for the new total.
				txtMaisu.Text = ((My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY)).ToString();
			}
		}
		private void txtWRec_TextChanged(object sender)
		{
			System.Windows.Forms.TextBox all = (System.Windows.Forms.TextBox)sender;
			string str;
			try
			{
				if (My.MyClass.MyProject.KataFlag == 0)
				{
					return;
				}
				// Mirror of txtHRec_TextChanged for the across count, with the same 0 handling,
				// fallback to 1 and X*Y page count.
				My.MyClass.MyProject.RecordCntX = System.Convert.ToInt32(all.Text);
				if ((all.Text.Trim() == "0"))
				{
					txtWRec.Text = "1";
				}
				My.MyClass.MyProject.PageRecordCnt = (My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY);
				My.MyClass.MeisiStartPoint.X = 0;
				My.MyClass.MeisiStartPoint.Y = 0;
				if (pri_ini == 0)
				{
					if ((My.MyClass.dbKojinInput.meisiRecChoise == true))
					{
						My.MyClass.McCheck.DeleteCheckBox();
						My.MyClass.McCheck.MakeCheckBox();
					}
					ToolUpdateButtonEnabled();
				}
			}
			catch (Exception ex)
			{
				str = ex.Message;
				My.MyClass.MyProject.RecordCntX = 1;
				My.MyClass.MyProject.PageRecordCnt = (My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY);
			}
			finally
			{
				txtMaisu.Text = ((My.MyClass.MyProject.RecordCntX) * (My.MyClass.MyProject.RecordCntY)).ToString();
			}
		}
		private void txtMarjinX_TextChanged()
		{
			string str;
			try
			{
				My.MyClass.MyProject.MarjinX = System.Convert.ToDouble(txtMarjinX.Text);
				if (pri_ini == 0)
				{
					ToolUpdateButtonEnabled();
				}
			}
			catch (Exception ex)
			{
				str = ex.Message;
				My.MyClass.MyProject.MarjinX = 10.0;
			}
		}
		private void txtMarjinY_TextChanged()
		{
			string str;
			try
			{
				My.MyClass.MyProject.MarjinY = System.Convert.ToDouble(txtMarjinY.Text);
				if (pri_ini == 0)
				{
					ToolUpdateButtonEnabled();
				}
			}
			catch (Exception ex)
			{
				str = ex.Message;
				My.MyClass.MyProject.MarjinY = 10.0;
			}
		}
		private void radioKind1_CheckedChanged(object sender)
		{
			System.Windows.Forms.RadioButton all = (System.Windows.Forms.RadioButton)sender;
			// CheckedChanged fires on both check and uncheck, so only the button being checked
			// acts.
			if (all.Checked == true)
			{
				My.MyClass.MyProject.KataFlag = 0;
				TyouhyouMeisiEnabled();
				if (pri_ini == 0)
				{
					ToolUpdateButtonEnabled();
				}
				// When switching to kind 0 while selection mode is on, the print-record selection
				// button handler is run with that button as sender. radioKind_CheckedChanged does
				// not do this.
				if ((My.MyClass.dbKojinInput.meisiRecChoise == true))
				{
					btnPrintRecChoise_Click(this.btnPrintRecChoise);
				}
			}
		}
		private void radioKind_CheckedChanged(object sender)
		{
			System.Windows.Forms.RadioButton all = (System.Windows.Forms.RadioButton)sender;
			if (all.Checked == true)
			{
				My.MyClass.MyProject.KataFlag = 1;
				TyouhyouMeisiEnabled();
				if (pri_ini == 0)
				{
					ToolUpdateButtonEnabled();
				}
			}
		}
		/// <summary>
		/// Opens the start-point dialog using the current across/down text. Non-numeric text is
		/// reported in a message box and the dialog is not opened. The check boxes are then
		/// re-synced to the new start point.
		/// </summary>
		private void btnMeisiStart_Click()
		{
			try
			{
				// The dialog gets the shared graphics and the across/down counts, parsed from the
				// text boxes. A parse error throws before the dialog is created.
				My.MyClass.CreateChildForm(new frmPaperPoint {
					pub_myGraph = pri_myGraph,
					pub_X = System.Convert.ToInt32(txtWRec.Text.Trim()),
					pub_Y = System.Convert.ToInt32(txtHRec.Text.Trim())
				}, true, 0);
				// The toolbar refresh runs only when McCheck exists, but the redraw always runs.
				if ((My.MyClass.McCheck != null))
				{
					My.MyClass.McCheck.SetMeisiChkBox();
					ToolUpdateButtonEnabled();
				}
				DrawBitmapImage();
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnMeisiStart_Click", "", MessageBoxIcon.Error);
			}
		}
		private void txtMaisu_TextChanged(object sender)
		{
			try
			{
				System.Windows.Forms.TextBox all = (System.Windows.Forms.TextBox)sender;
				// Any nonzero result from MeisiMakeDummyData counts as failure and is rethrown as
				// the "dummy data creation failed" message. Non-numeric text reaches the same
				// catch, and both are shown in a message box rather than silently reset.
				if ((My.MyGraphics.MeisiMakeDummyData(System.Convert.ToInt32(all.Text.Trim())) != 0))
				{
					throw new Exception("ﾀﾞﾐｰﾃﾞｰﾀ作成失敗");
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.txtMaisu_TextChanged", "", MessageBoxIcon.Error);
			}
		}
	}
}
