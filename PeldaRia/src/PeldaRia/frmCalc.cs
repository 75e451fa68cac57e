/*
 * Implements a Windows Forms dialog that edits the calculation definition (Calc) of the item
 * passed in pub_SetData, either as an arithmetic formula or as a chain of if / else if / else
 * rows. Load deep-copies the item's Calc into CalcData, which every handler edits, and into
 * CalcDataTmp, the last validated snapshot. The validate buttons (btnEnt, btnIfSet) copy CalcData
 * into CalcDataTmp, and btnSet copies CalcDataTmp back to the item only when Compile is set.
 * Formulas are held as a token array (OpeAnal) that the buttons and list double-clicks append to,
 * one token per action. Condition rows are held in ConStr, and their comparison clauses are edited
 * one page at a time through ConIf and ConIfPage. Evaluation goes through CalculationMutex, which
 * holds a shared mutex while the static CalcDataReal and OpeAnal are reduced in passes by
 * CalcMain.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace PeldaRia
{
	public class frmCalc : Form
	{
		/// <summary>
		/// Working copy that every handler edits. Throughout the class an array whose element 0 is
		/// null, such as a fresh OpeAnal or ConStr, means "no entries".
		/// </summary>
		public frmCalc.Calc CalcData = new frmCalc.Calc();

		/// <summary>
		/// Snapshot taken at each successful validation; btnSet writes the rounding settings into
		/// this copy and commits it, so edits made after the last validation are not committed.
		/// </summary>
		private frmCalc.Calc CalcDataTmp = new frmCalc.Calc();

		/// <summary>
		/// Must be set by the caller before the form loads, since Load reads it at once. A
		/// non-empty kata limits the dialog to condition mode, and str is the item's own name, used
		/// for the self-reference check and in the rendered condition rows.
		/// </summary>
		public My.setData pub_SetData;

		/// <summary>
		/// The Calc being evaluated. Only CalculationMutex assigns it, while it holds the formula
		/// mutex.
		/// </summary>
		public static frmCalc.Calc CalcDataReal = new frmCalc.Calc();

		/// <summary>
		/// Clauses of the condition row being edited. ConIfPage is the clause shown in the editor;
		/// a page equal to ConIf.Length means a new clause that btnIfNext will append.
		/// </summary>
		private frmCalc.ConditionIf[] ConIf = new frmCalc.ConditionIf[0];

		private int ConIfPage;

		/// <summary>
		/// Maps each cmbData index to its objSetDataKotei index while the formula data source is
		/// shown; filled by SetCmbIf("2") and null before that.
		/// </summary>
		private int[] ConditionFomulaData;

		/// <summary>
		/// Scratch token list that CalcMain reduces; Calculation replaces it on every run.
		/// </summary>
		public static frmCalc.OperatorAnaly[] OpeAnal;

		private IContainer components;

		private ListBox listKojin;

		private ListBox listKotei;

		private GroupBox grpAllRec;

		private TextBox txtExpression;

		private Label lblKojin;

		private Label lblKotei;

		private RadioButton radioRec;

		private RadioButton radioAllRec;

		private Button btnClr;

		private Button btnDot;

		private Button btnNum0;

		private Button btnNum9;

		private Button btnNum8;

		private Button btnNum7;

		private Button btnNum6;

		private Button btnNum5;

		private Button btnNum4;

		private Button btnNum3;

		private Button btnNum2;

		private Button btnNum1;

		private Button btnEnt;

		private Button btnLeft;

		private Button btnRight;

		private Button btnDiv;

		private Button btnMul;

		private Button btnSub;

		private Button btnAdd;

		private GroupBox grpRec;

		private Button btnAllClr;

		private Button btnNumInput;

		private TextBox txtNum;

		private Button btnSet;

		private GroupBox grpDecimal;

		private RadioButton radioOff;

		private RadioButton radioOn;

		private RadioButton radioRound;

		private Label label2;

		private TextBox txtDecimal;

		private ListBox listFunc;

		private ListBox listFuncTmp;

		private Button btnNumDel;

		private RadioButton radioShoukei;

		private RadioButton radioUsualy;

		private RadioButton radioIf;

		private GroupBox grpCondition;

		private ListBox listCondition;

		private ComboBox cmbIf;

		private ComboBox cmbSign;

		private TextBox txtObj;

		private Button btnIfDel;

		private Button btnIfInsert;

		private ComboBox cmbAndOr;

		private ComboBox cmbData;

		private TextBox txtData;

		private Button btnIfSet;

		private Button btnIfAdd;

		private Button btnIfUpdate;

		private GroupBox grpConditionSub;

		private Button btnIfNext;

		private Button btnIfBefore;

		private Button btnIfDelete;

		private ToolTip toolTip;

		private RadioButton radioIfFomula;

		private RadioButton radioIfKotei;

		private RadioButton radioIfKojin;

		private Button btnReference;

		public frmCalc()
		{
			this.InitializeComponent();
		}

		private void frmCalc_Load()
		{
			// Two separate copies are needed so CalcData can be edited freely while CalcDataTmp
			// keeps what was last validated.
			this.CalcObjectDeepCopy(this.pub_SetData.CalcData, this.CalcData);
			this.CalcObjectDeepCopy(this.pub_SetData.CalcData, this.CalcDataTmp);
			// Everything starts disabled; checking a mode radio below raises
			// radioRec_CheckedChanged, which enables the groups for that mode and sets
			// CalcData.Kind.
			this.grpRec.Enabled = false;
			this.grpAllRec.Enabled = false;
			this.listKojin.Enabled = false;
			this.listKotei.Enabled = false;
			this.lblKojin.Enabled = false;
			this.lblKotei.Enabled = false;
			this.grpDecimal.Enabled = false;
			this.radioRound.Checked = true;
			this.txtDecimal.Text = "0";
			this.grpCondition.Enabled = false;
			// A non-null first token means a saved formula; its text goes back into txtExpression,
			// because token StartPoint values are offsets into that text.
			if (this.CalcData.OpeAnal[0] != null)
			{
				this.txtExpression.Text = this.CalcData.Formula;
				if (this.CalcData.Kind == OpeKind.Usually)
				{
					this.radioUsualy.Checked = true;
				}
				else if (this.CalcData.Kind == OpeKind.Record1)
				{
					this.radioRec.Checked = true;
				}
				else if (this.CalcData.Kind == OpeKind.SubTotal)
				{
					this.radioShoukei.Checked = true;
				}
				else if (this.CalcData.Kind == OpeKind.RecordAll)
				{
					this.radioAllRec.Checked = true;
				}
				this.txtDecimal.Text = this.CalcData.DecimalLength.ToString();
				// Method codes 0, 1 and 2 follow the Tag values of radioRound, radioOn and
				// radioOff.
				if (this.CalcData.Method == 0)
				{
					this.radioRound.Checked = true;
				}
				else if (this.CalcData.Method == 1)
				{
					this.radioOn.Checked = true;
				}
				else if (this.CalcData.Method == 2)
				{
					this.radioOff.Checked = true;
				}
				this.listKojin.Enabled = true;
				this.listKotei.Enabled = true;
				this.lblKojin.Enabled = true;
				this.lblKotei.Enabled = true;
				this.grpDecimal.Enabled = true;
			}
			else if (this.CalcData.ConStr[0] != null && this.CalcData.Kind == OpeKind.Condition)
			{
				this.radioIf.Checked = true;
			}
			// With a non-empty kata only the condition mode may be chosen.
			if (this.pub_SetData.kata != "")
			{
				this.radioUsualy.Enabled = false;
				this.radioRec.Enabled = false;
				this.radioShoukei.Enabled = false;
				this.radioAllRec.Enabled = false;
				this.radioIf.Enabled = true;
			}
			// The list positions equal the positions in objSetDataKojin and objSetDataKotei; the
			// double-click handlers use SelectedIndex directly as an index into those arrays.
			int i = 0;
			while (i < My.MyClass.objSetDataKojin.Length)
			{
				this.listKojin.Items.Add(My.MyClass.objSetDataKojin[i].str);
				i++;
			}
			i = 0;
			while (i < My.MyClass.objSetDataKotei.Length)
			{
				this.listKotei.Items.Add(My.MyClass.objSetDataKotei[i].str);
				i++;
			}
		}

		private void frmCalc_Closed()
		{
		}

		/// <summary>
		/// Bound to all five mode radios. It runs for every change, including a radio being
		/// unchecked, and branches on whichever radio is checked at that moment, so the result does
		/// not depend on which radio raised the event.
		/// </summary>
		private void radioRec_CheckedChanged()
		{
			// Defaults for the formula modes; the condition branch turns some of these off again.
			this.listKojin.Enabled = true;
			this.listKotei.Enabled = true;
			this.lblKojin.Enabled = true;
			this.lblKotei.Enabled = true;
			this.grpDecimal.Enabled = true;
			if (this.radioUsualy.Checked)
			{
				this.grpRec.Enabled = true;
				this.grpAllRec.Enabled = false;
				this.grpCondition.Enabled = false;
				this.CalcData.Kind = OpeKind.Usually;
				return;
			}
			if (this.radioRec.Checked)
			{
				this.grpRec.Enabled = true;
				this.grpAllRec.Enabled = false;
				this.grpCondition.Enabled = false;
				this.CalcData.Kind = OpeKind.Record1;
				return;
			}
			// Subtotal mode disables the keypad group, so a subtotal is built only from
			// double-clicked data items.
			if (this.radioShoukei.Checked)
			{
				this.grpRec.Enabled = false;
				this.grpAllRec.Enabled = false;
				this.grpCondition.Enabled = false;
				this.CalcData.Kind = OpeKind.SubTotal;
				return;
			}
			if (this.radioAllRec.Checked)
			{
				this.grpRec.Enabled = true;
				this.grpAllRec.Enabled = true;
				this.grpCondition.Enabled = false;
				this.CalcData.Kind = OpeKind.RecordAll;
				return;
			}
			// Condition mode hides the formula controls and the rounding group, and the data lists
			// stay usable only when kata is empty.
			if (this.radioIf.Checked)
			{
				this.grpRec.Enabled = false;
				this.grpAllRec.Enabled = false;
				this.grpDecimal.Enabled = false;
				this.grpCondition.Enabled = true;
				if (this.pub_SetData.kata != "")
				{
					this.lblKojin.Enabled = false;
					this.listKojin.Enabled = false;
					this.lblKotei.Enabled = false;
					this.listKotei.Enabled = false;
					this.radioUsualy.Enabled = false;
					this.radioRec.Enabled = false;
					this.radioShoukei.Enabled = false;
					this.radioAllRec.Enabled = false;
				}
				else
				{
					this.lblKojin.Enabled = true;
					this.listKojin.Enabled = true;
					this.lblKotei.Enabled = true;
					this.listKotei.Enabled = true;
					this.radioUsualy.Enabled = true;
					this.radioRec.Enabled = true;
					this.radioShoukei.Enabled = true;
					this.radioAllRec.Enabled = true;
				}
				// Checking radioIfKotei raises radioIf_CheckedChanged, which refills cmbData with
				// the fixed-value choice.
				this.radioIfKotei.Checked = true;
				this.radioIfKojin.Checked = false;
				this.radioIfFomula.Checked = false;
				this.CalcData.Kind = OpeKind.Condition;
				// SelectedIndex is -1 when nothing is selected; DspListIf then leaves the list
				// unselected.
				this.DspListIf(this.CalcData.ConStr, this.listCondition.SelectedIndex);
				this.btnIfBefore.Enabled = false;
			}
		}

		/// <summary>
		/// Shared by the digit, dot, operator and parenthesis buttons, and the button's Text
		/// decides the action. Digits and the dot only build the txtNum buffer; they become a token
		/// when btnNumInput is pressed.
		/// </summary>
		private void btn_Click(object sender)
		{
			Button button = (Button)sender;
			if (button.Text == "0" || button.Text == "1" || button.Text == "2" || button.Text == "3" || button.Text == "4" || button.Text == "5" || button.Text == "6" || button.Text == "7" || button.Text == "8" || button.Text == "9" || button.Text == ".")
			{
				this.txtNum.Text += button.Text;
				return;
			}
			if (button.Text == "÷" || button.Text == "×" || button.Text == "-" || button.Text == "+" || button.Text == "(" || button.Text == ")")
			{
				string lastChar;
				// An empty expression is treated as if it ended in "÷", so it may start with "("
				// but not with an operator or ")".
				if (this.txtExpression.Text.Length == 0)
				{
					lastChar = "÷";
				}
				else
				{
					lastChar = this.txtExpression.Text.Substring(this.txtExpression.Text.Length - 1, 1);
				}
				switch (button.Text)
				{
				case "÷":
				case "×":
				case "-":
				case "+":
				case ")":
					// Operators and ")" need an operand or ")" before them. The last character of
					// a number token is a digit, and of a data or function token it is "]" or ")",
					// so those count as operands.
					if (lastChar == "÷" || lastChar == "×" || lastChar == "-" || lastChar == "+" || lastChar == "(")
					{
						return;
					}
					// ")" is allowed only while there are more "(" tokens than ")" tokens. For
					// "(1+2" that is 1 against 0, so it is accepted; after it the counts are 1 and
					// 1, so another ")" is refused.
					if (button.Text == ")" && this.CalcRPar() >= this.CalcLPar())
					{
						return;
					}
					break;
				case "(":
					// "(" is allowed only at the start or after an operator or "(", so "2(" and
					// ")(" are refused.
					if (lastChar != "÷" && lastChar != "×" && lastChar != "-" && lastChar != "+" && lastChar != "(")
					{
						return;
					}
					break;
				}
				// The reducers rely on this mapping: "×" and "÷" are MulDiv, "+" and "-" are
				// AddSub.
				OperatorKind opeKind = OperatorKind.AddSub;
				if (button.Text == "÷" || button.Text == "×")
				{
					opeKind = OperatorKind.MulDiv;
				}
				else if (button.Text == "-" || button.Text == "+")
				{
					opeKind = OperatorKind.AddSub;
				}
				else if (button.Text == "(")
				{
					opeKind = OperatorKind.LPar;
				}
				else if (button.Text == ")")
				{
					opeKind = OperatorKind.RPar;
				}
				// StartPoint is the current text length, which lets btnClr cut the text back to
				// just before this token. Non-data tokens carry ObjKind and Index -1.
				this.SetOperatorAnaly(button.Text, opeKind, this.txtExpression.Text.Length, button.Text.Length, -1, -1, "");
				// SetOperatorAnaly has already set Formula to the old text plus this token, so
				// appending the token here keeps txtExpression and Formula equal.
				this.txtExpression.Text += this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1].Operator;
			}
		}

		/// <summary>
		/// Validates the formula: parentheses must balance, and a trial evaluation must reduce it
		/// to one value. On success Compile is set, condition rows are dropped and the snapshot is
		/// updated.
		/// </summary>
		private void btnEnt_Click()
		{
			if (this.txtExpression.Text == "")
			{
				return;
			}
			int i = 0;
			int leftCount = 0;
			int rightCount = 0;
			while (i < this.CalcData.OpeAnal.Length)
			{
				if (this.CalcData.OpeAnal[i].OpeKind == OperatorKind.LPar)
				{
					leftCount++;
				}
				else if (this.CalcData.OpeAnal[i].OpeKind == OperatorKind.RPar)
				{
					rightCount++;
				}
				i++;
			}
			if (leftCount != rightCount)
			{
				My.MyClass.ExceptionMessageBox(0, "()の数を確認して下さい", "frmCalc.btnEnt_Click", "", MessageBoxIcon.Hand);
				return;
			}
			double answer;
			// Only Num tokens get a parsed Data in SetOperatorAnaly, so data and function tokens
			// evaluate as 0 here and this run checks structure rather than producing a real
			// result. Division of doubles by zero gives infinity or NaN, not an exception, so it
			// does not fail this test.
			if (frmCalc.CalculationMutex(this.CalcData, out answer) == -1)
			{
				My.MyClass.ExceptionMessageBox(0, "計算式の見直しをして下さい", "frmCalc.btnEnt_Click", "", MessageBoxIcon.Hand);
				return;
			}
			My.MyClass.ExceptionMessageBox(0, "式が有効となりました", "frmCalc.btnEnt_Click", "", MessageBoxIcon.Asterisk);
			this.CalcData.Compile = true;
			// A Calc holds either a formula or condition rows; validating a formula resets ConStr
			// to the empty state, and btnIfSet does the reverse.
			this.CalcData.ConStr = new frmCalc.ConditionStrings[1];
			this.listCondition.Items.Clear();
			this.CalcObjectDeepCopy(this.CalcData, this.CalcDataTmp);
		}

		/// <summary>
		/// Turns the typed buffer into a Num token. A buffer that does not parse, such as "1.2.3",
		/// is reported and cleared. A buffer that parses but may not follow the expression's last
		/// character is left as it is.
		/// </summary>
		private void btnNumInput_Click()
		{
			if (this.txtNum.Text == "")
			{
				return;
			}
			double number;
			if (double.TryParse(this.txtNum.Text, out number))
			{
				// Two operands may not be adjacent, so a number is accepted only at the start or
				// after an operator or "(".
				if (this.NumAndDataCheck())
				{
					this.SetOperatorAnaly(this.txtNum.Text, OperatorKind.Num, this.txtExpression.Text.Length, this.txtNum.Text.Length, -1, -1, "");
					this.txtExpression.Text += this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1].Operator;
					this.txtNum.Text = "";
					return;
				}
			}
			else
			{
				My.MyClass.ExceptionMessageBox(0, "数値ではありません", "frmCalc.btnNumInput_Click", "", MessageBoxIcon.Hand);
				this.txtNum.Text = "";
			}
		}

		private void btnNumDel_Click()
		{
			this.txtNum.Text = "";
		}

		private void btnAllClr_Click()
		{
			this.txtExpression.Text = "";
			// Back to the one-null-slot state that OpeAnal[0] == null tests elsewhere treat as
			// empty.
			this.CalcData.OpeAnal = new frmCalc.OperatorAnaly[1];
		}

		/// <summary>
		/// Removes the last token by cutting the text back to its StartPoint. With tokens "12" at
		/// 0, "+" at 2 and "[a]" at 3, the text "12+[a]" becomes "12+". The data-list handlers also
		/// call this in subtotal mode to replace the previous item.
		/// </summary>
		private void btnClr_Click()
		{
			if (this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1] == null)
			{
				return;
			}
			frmCalc.OperatorAnaly operatorAnaly = this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1];
			this.txtExpression.Text = this.txtExpression.Text.Substring(0, operatorAnaly.StartPoint);
			this.CalcData.Formula = this.txtExpression.Text;
			// Removing the only token leaves a zero-length array, which is turned back into the
			// single null slot below.
			Array.Resize<frmCalc.OperatorAnaly>(ref this.CalcData.OpeAnal, this.CalcData.OpeAnal.Length - 1);
			if (this.CalcData.OpeAnal.Length == 0)
			{
				this.CalcData.OpeAnal = new frmCalc.OperatorAnaly[1];
			}
		}

		/// <summary>
		/// In condition mode (when kata is empty) the item becomes the comparison target in txtObj.
		/// Otherwise it is appended as a SetData token with ObjKind 0 and the list index.
		/// </summary>
		private void listKojin_DoubleClick()
		{
			if (this.listKojin.SelectedIndex == -1)
			{
				return;
			}
			if (this.radioIf.Checked)
			{
				if (this.pub_SetData.kata == "")
				{
					this.txtObj.Text = "[" + this.listKojin.Items[this.listKojin.SelectedIndex].ToString() + "]";
					return;
				}
			}
			else
			{
				// In function mode a raw data item is refused; it has to be wrapped through the
				// function list.
				if (this.radioAllRec.Checked)
				{
					My.MyClass.ExceptionMessageBox(0, "関数をﾀﾞﾌﾞﾙｸﾘｯｸして下さい", "frmCalc.listKojin_DoubleClick", "", MessageBoxIcon.Hand);
					return;
				}
				// A subtotal holds a single data item, so the previous token is removed before the
				// new one is added. It is then snapshotted at once, because btnSet treats any
				// non-empty subtotal as valid without btnEnt.
				if (this.radioShoukei.Checked)
				{
					this.btnClr_Click();
				}
				if (this.NumAndDataCheck())
				{
					// The token text is the item name in square brackets, and its Length is taken
					// from that same string.
					this.SetOperatorAnaly("[" + this.listKojin.Items[this.listKojin.SelectedIndex] + "]", OperatorKind.SetData, this.txtExpression.Text.Length, ("[" + this.listKojin.Items[this.listKojin.SelectedIndex] + "]").ToString().Length, 0, this.listKojin.SelectedIndex, "");
					this.txtExpression.Text += this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1].Operator;
					if (this.radioShoukei.Checked)
					{
						this.CalcObjectDeepCopy(this.CalcData, this.CalcDataTmp);
					}
				}
			}
		}

		/// <summary>
		/// In condition mode only entries of Kind 5 whose formula is Record1 or Condition can be
		/// comparison targets, and they are shown in angle brackets.
		/// </summary>
		private void listKotei_DoubleClick()
		{
			if (this.listKotei.SelectedIndex == -1)
			{
				return;
			}
			if (this.radioIf.Checked)
			{
				if (this.pub_SetData.kata == "")
				{
					if (My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].Kind == 5 && (My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind == OpeKind.Record1 || My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind == OpeKind.Condition))
					{
						this.txtObj.Text = "<" + this.listKotei.Items[this.listKotei.SelectedIndex].ToString() + ">";
						return;
					}
					My.MyClass.ExceptionMessageBox(0, "条件文において共通ﾃﾞｰﾀから選択する条件ﾃﾞｰﾀは、式であり1ﾚｺｰﾄﾞ内における計算ﾗﾍﾞﾙ又は条件ﾃﾞｰﾀしか選択できません", "frmCalc.listKotei_DoubleClick-0", "", MessageBoxIcon.Hand);
					return;
				}
			}
			else
			{
				// Entries of Kind 0 and 5 are refused if they are the edited item itself, if
				// subtotal mode is active and their formula is not Record1, or if they are Kind 5
				// in Record1 mode.
				if (My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].Kind == 0 || My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].Kind == 5)
				{
					if (this.pub_SetData.str == this.listKotei.Items[this.listKotei.SelectedIndex].ToString())
					{
						My.MyClass.ExceptionMessageBox(0, "選択ﾃﾞｰﾀは自分自身のﾃﾞｰﾀなので循環ｴﾗｰとなります", "frmCalc.listKotei_DoubleClick-1", "", MessageBoxIcon.Hand);
						return;
					}
					if (this.radioShoukei.Checked && My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind != OpeKind.Record1)
					{
						My.MyClass.ExceptionMessageBox(0, "小計では式選択の場合、1ﾚｺｰﾄﾞ毎の計算ﾗﾍﾞﾙ以外は選択できません", "frmCalc.listKotei_DoubleClick-2", "", MessageBoxIcon.Hand);
						return;
					}
					if (this.radioRec.Checked && My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].Kind == 5)
					{
						My.MyClass.ExceptionMessageBox(0, "1ﾚｺｰﾄﾞ内における計算ﾗﾍﾞﾙでは式は選択できません", "frmCalc.listKotei_DoubleClick-3", "", MessageBoxIcon.Hand);
						return;
					}
				}
				else
				{
					if (this.pub_SetData.str == this.listKotei.Items[this.listKotei.SelectedIndex].ToString())
					{
						My.MyClass.ExceptionMessageBox(0, "選択ﾃﾞｰﾀは自分自身のﾃﾞｰﾀなので循環ｴﾗｰとなります", "frmCalc.listKotei_DoubleClick-4", "", MessageBoxIcon.Hand);
						return;
					}
					if (this.radioShoukei.Checked)
					{
						if (My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind != OpeKind.Record1)
						{
							My.MyClass.ExceptionMessageBox(0, "小計では式選択の場合、1ﾚｺｰﾄﾞ毎の計算ﾗﾍﾞﾙ以外は選択できません", "frmCalc.listKotei_DoubleClick-5", "", MessageBoxIcon.Hand);
							return;
						}
					}
					else
					{
						My.MyClass.ExceptionMessageBox(0, "通常ﾗﾍﾞﾙ・式以外は選択できません", "frmCalc.listKotei_DoubleClick-6", "", MessageBoxIcon.Hand);
						return;
					}
				}
				if (this.radioShoukei.Checked)
				{
					this.btnClr_Click();
				}
				if (this.NumAndDataCheck())
				{
					// Shared items also use square brackets in the text; ObjKind 1 is what marks
					// them as coming from the shared list.
					this.SetOperatorAnaly("[" + this.listKotei.Items[this.listKotei.SelectedIndex] + "]", OperatorKind.SetData, this.txtExpression.Text.Length, ("[" + this.listKotei.Items[this.listKotei.SelectedIndex] + "]").ToString().Length, 1, this.listKotei.SelectedIndex, "");
					this.txtExpression.Text += this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1].Operator;
					if (this.radioShoukei.Checked)
					{
						this.CalcObjectDeepCopy(this.CalcData, this.CalcDataTmp);
					}
				}
			}
		}

		/// <summary>
		/// Builds a function token from the selected function and the data item selected in either
		/// list. The click handlers clear the other list's selection, so at most one list has a
		/// selection.
		/// </summary>
		private void listFunc_DoubleClick()
		{
			if (this.listKojin.SelectedIndex == -1 && this.listKotei.SelectedIndex == -1)
			{
				return;
			}
			// A shared item inside a function must be a Record1 formula.
			if (this.listKotei.SelectedIndex != -1 && My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind != OpeKind.Record1)
			{
				My.MyClass.ExceptionMessageBox(0, "関数では式選択の場合、1ﾚｺｰﾄﾞ毎の計算ﾗﾍﾞﾙ以外は選択できません", "frmCalc.listKotei_DoubleClick-1", "", MessageBoxIcon.Hand);
				return;
			}
			if (this.NumAndDataCheck())
			{
				string token;
				int index;
				int objKind;
				if (this.listKojin.SelectedIndex != -1)
				{
					token = this.listKojin.Items[this.listKojin.SelectedIndex].ToString();
					index = this.listKojin.SelectedIndex;
					objKind = 0;
				}
				else
				{
					token = this.listKotei.Items[this.listKotei.SelectedIndex].ToString();
					index = this.listKotei.SelectedIndex;
					objKind = 1;
				}
				// listFuncTmp holds the function codes in the same order as listFunc's display
				// names, so listFunc's index reads the code. Picking the first function with item
				// "a" gives "SUM([a])" with FuncString "SUM".
				token = this.listFuncTmp.Items[this.listFunc.SelectedIndex].ToString() + "(" + "[" + token + "]" + ")";
				this.SetOperatorAnaly(token, OperatorKind.Func, this.txtExpression.Text.Length, token.Length, objKind, index, this.listFuncTmp.Items[this.listFunc.SelectedIndex].ToString());
				this.txtExpression.Text += this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1].Operator;
			}
		}

		/// <summary>
		/// Clears the database list's selection, and enables the reference button only for a
		/// selected shared item whose formula kind is not Usually.
		/// </summary>
		private void listKotei_Click()
		{
			this.listKojin.SelectedIndex = -1;
			if (this.listKotei.SelectedIndex == -1)
			{
				this.btnReference.Enabled = false;
				return;
			}
			if (My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData.Kind == OpeKind.Usually)
			{
				this.btnReference.Enabled = false;
				return;
			}
			this.btnReference.Enabled = true;
		}

		private void listKojin_Click()
		{
			this.listKotei.SelectedIndex = -1;
			this.btnReference.Enabled = false;
		}

		/// <summary>
		/// Writes the rounding settings into the snapshot and commits it to the item if it is
		/// valid. If it is not valid, OK keeps the dialog open and Cancel closes it without
		/// committing.
		/// </summary>
		private void btnSet_Click()
		{
			// int.TryParse sets the value to 0 when the text is not a number.
			int.TryParse(this.txtDecimal.Text.Trim(), out this.CalcDataTmp.DecimalLength);
			if (this.radioRound.Checked)
			{
				this.CalcDataTmp.Method = 0;
			}
			else if (this.radioOn.Checked)
			{
				this.CalcDataTmp.Method = 1;
			}
			else if (this.radioOff.Checked)
			{
				this.CalcDataTmp.Method = 2;
			}
			// A subtotal never passes through btnEnt, so having at least one token is enough for
			// it to count as valid.
			if (this.CalcDataTmp.Kind == OpeKind.SubTotal && !(this.CalcDataTmp.OpeAnal[0] == null))
			{
				this.CalcDataTmp.Compile = true;
			}
			if (!this.CalcDataTmp.Compile)
			{
				if (MessageBox.Show("式は有効となっておりません。確定ﾎﾞﾀﾝでﾁｪｯｸして下さい", "frmCalc.btnSet_Click", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
				{
					this.Close();
					return;
				}
			}
			else
			{
				// The deep copy keeps later edits in this dialog from reaching the item's Calc.
				this.CalcObjectDeepCopy(this.CalcDataTmp, this.pub_SetData.CalcData);
				frmLabel.ToolUpdateButtonEnabled();
				this.Close();
			}
		}

		/// <summary>
		/// Appends one token. Filling the single null slot of an empty array takes no resize: the
		/// first call writes index 0 and the length stays 1, and the second call grows the array to
		/// 2. Callers append the token text to txtExpression only after this call, because Formula
		/// is computed from the text before the append.
		/// </summary>
		private void SetOperatorAnaly(string in_Operator, OperatorKind in_OpeKind, int in_StartPoint, int in_Length, int in_ObjKind, int in_Index, string in_Func)
		{
			if (this.CalcData.OpeAnal[0] != null)
			{
				Array.Resize<frmCalc.OperatorAnaly>(ref this.CalcData.OpeAnal, this.CalcData.OpeAnal.Length + 1);
			}
			frmCalc.OperatorAnaly operatorAnaly = new frmCalc.OperatorAnaly();
			// Checked must start true, because OpeAnalCompact keeps only entries whose Checked
			// flag is set.
			operatorAnaly.Checked = true;
			operatorAnaly.Operator = in_Operator;
			operatorAnaly.OpeKind = in_OpeKind;
			operatorAnaly.StartPoint = in_StartPoint;
			operatorAnaly.Length = in_Length;
			operatorAnaly.ObjKind = in_ObjKind;
			operatorAnaly.Index = in_Index;
			operatorAnaly.FuncString = in_Func;
			if (in_OpeKind == OperatorKind.Num)
			{
				// Only Num tokens get a parsed value; the other kinds keep Data 0.
				double.TryParse(in_Operator, out operatorAnaly.Data);
			}
			this.CalcData.OpeAnal[this.CalcData.OpeAnal.Length - 1] = operatorAnaly;
			this.CalcData.Formula = this.txtExpression.Text + in_Operator;
		}

		/// <summary>
		/// Counts "(" tokens, not characters; btn_Click compares it with CalcRPar to decide whether
		/// ")" may be added.
		/// </summary>
		private int CalcLPar()
		{
			int i = 0;
			int count = 0;
			while (i < this.CalcData.OpeAnal.Length)
			{
				if (this.CalcData.OpeAnal[i].OpeKind == OperatorKind.LPar)
				{
					count++;
				}
				i++;
			}
			return count;
		}

		private int CalcRPar()
		{
			int i = 0;
			int count = 0;
			while (i < this.CalcData.OpeAnal.Length)
			{
				if (this.CalcData.OpeAnal[i].OpeKind == OperatorKind.RPar)
				{
					count++;
				}
				i++;
			}
			return count;
		}

		/// <summary>
		/// Returns true when an operand may come next: "3+" ends in "+" and passes, "3" and "[a]"
		/// end in a digit or "]" and fail, and an empty expression passes.
		/// </summary>
		private bool NumAndDataCheck()
		{
			string lastChar;
			if (this.txtExpression.Text.Length == 0)
			{
				lastChar = "÷";
			}
			else
			{
				lastChar = this.txtExpression.Text.Substring(this.txtExpression.Text.Length - 1, 1);
			}
			return lastChar == "÷" || lastChar == "×" || lastChar == "-" || lastChar == "+" || lastChar == "(";
		}

		/// <summary>
		/// Serialises use of the static CalcDataReal and OpeAnal through MutexFormula. It returns 0
		/// with the rounded result in in_ans, or -1 when the formula does not reduce.
		/// </summary>
		public static int CalculationMutex(frmCalc.Calc in_Calc, out double in_ans)
		{
			int result = 0;
			in_ans = 0.0;
			try
			{
				if (My.MyClass.MutexFormula.WaitOne())
				{
					// This stores a reference to the caller's object. Calculation works on copies
					// of its tokens, so the reductions do not change the caller's OpeAnal.
					frmCalc.CalcDataReal = in_Calc;
					result = frmCalc.Calculation(out in_ans);
					My.MyClass.MutexFormula.ReleaseMutex();
				}
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Reads CalcDataReal, so a caller must set it and hold the mutex first, as
		/// CalculationMutex does.
		/// </summary>
		public static int Calculation(out double in_ans)
		{
			in_ans = 0.0;
			frmCalc.OpeAnal = new frmCalc.OperatorAnaly[frmCalc.CalcDataReal.OpeAnal.Length];
			// The reducers overwrite operand Data, clear Checked flags and shrink the array, so
			// they run on fresh copies of every token.
			for (int i = 0; i < frmCalc.OpeAnal.Length; i++)
			{
				frmCalc.OperatorAnaly operatorAnaly = frmCalc.CalcDataReal.OpeAnal[i];
				frmCalc.OpeAnal[i] = new frmCalc.OperatorAnaly();
				frmCalc.OperatorAnaly operatorAnaly2 = frmCalc.OpeAnal[i];
				operatorAnaly2.Checked = operatorAnaly.Checked;
				operatorAnaly2.Operator = operatorAnaly.Operator;
				operatorAnaly2.OpeKind = operatorAnaly.OpeKind;
				operatorAnaly2.StartPoint = operatorAnaly.StartPoint;
				operatorAnaly2.Length = operatorAnaly.Length;
				operatorAnaly2.ObjKind = operatorAnaly.ObjKind;
				operatorAnaly2.Index = operatorAnaly.Index;
				operatorAnaly2.FuncString = operatorAnaly.FuncString;
				operatorAnaly2.Data = operatorAnaly.Data;
			}
			if (frmCalc.CalcMain(ref in_ans) == -1)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// This reduces the token list in rounds of multiply/divide, then add/subtract, then
		/// parenthesis removal, until one operand is left. A round that does not shrink the list
		/// means the formula cannot be reduced, and -1 is returned. The first round can never fail
		/// that test because prevLength starts at -1.
		/// </summary>
		private static int CalcMain(ref double in_ans)
		{
			int prevLength = -1;
			int status;
			while (true)
			{
				// Each reduction pass only marks entries; OpeAnalCompact compacts them out. It
				// must run before the next pass, because the passes find neighbours by array
				// position.
				status = frmCalc.MulDiv();
				// Example trace for 2+3×4: the multiply pass finds "×" between 3 and 4, writes 12
				// into the right operand and clears "×" and 3, leaving 2,+,12. The add pass then
				// writes 14 into the last operand, leaving one entry.
				if (status == 1)
				{
					frmCalc.OpeAnalCompact();
				}
				if (status == -1)
				{
					return -1;
				}
				status = frmCalc.AddSub();
				if (status == 1)
				{
					frmCalc.OpeAnalCompact();
				}
				if (status == -1)
				{
					return -1;
				}
				// Example for (1+2)×3: "×" is skipped in the first round because ")" is on its
				// left. The add pass gives (,3,), and parenthesis removal leaves 3,×,3, so the
				// second round ends with 9.
				if (frmCalc.DeleteKakkoMain() == -1)
				{
					return -1;
				}
				if (frmCalc.OpeAnal.Length == 1)
				{
					break;
				}
				// A full round that left the length unchanged cannot make further progress.
				if (prevLength == frmCalc.OpeAnal.Length)
				{
					return -1;
				}
				prevLength = frmCalc.OpeAnal.Length;
			}
			// The single remaining entry carries the result in Data, whatever its kind.
			in_ans = frmCalc.OpeAnal[0].Data;
			My.MyClass.RoundingOff(ref in_ans, frmCalc.CalcDataReal.DecimalLength, frmCalc.CalcDataReal.Method);
			return 0;
		}

		/// <summary>
		/// Repeatedly removes a pair of parentheses that encloses a single operand. It stops when
		/// none are left, or when a pass changes nothing, because the inside still needs arithmetic
		/// in the next CalcMain round. Both cases return 0; only an exception in DeleteKakko gives
		/// -1. For ((5)) the first pass leaves (5) and the second leaves 5.
		/// </summary>
		private static int DeleteKakkoMain()
		{
			int prevCount = -1;
			while (true)
			{
				int status = frmCalc.DeleteKakko();
				if (status == 1)
				{
					frmCalc.OpeAnalCompact();
				}
				if (status == -1)
				{
					return -1;
				}
				int i = 0;
				int parenCount = 0;
				while (i < frmCalc.OpeAnal.Length)
				{
					if (frmCalc.OpeAnal[i].OpeKind == OperatorKind.LPar || frmCalc.OpeAnal[i].OpeKind == OperatorKind.RPar)
					{
						parenCount++;
					}
					i++;
				}
				if (parenCount == 0)
				{
					return 0;
				}
				if (prevCount == parenCount)
				{
					return 0;
				}
				prevCount = parenCount;
			}
		}

		/// <summary>
		/// Only marks entries; operands at either end are skipped because they cannot be enclosed.
		/// Several pairs can be marked in one pass, as in (1)+(2). Returns 1 if any pair was
		/// marked, 0 if none was, and -1 on exception.
		/// </summary>
		private static int DeleteKakko()
		{
			int result = 0;
			try
			{
				for (int i = 0; i < frmCalc.OpeAnal.Length; i++)
				{
					frmCalc.OperatorAnaly operatorAnaly = frmCalc.OpeAnal[i];
					if (operatorAnaly.OpeKind == OperatorKind.Num || operatorAnaly.OpeKind == OperatorKind.SetData || operatorAnaly.OpeKind == OperatorKind.Func)
					{
						if (i != 0 && i != frmCalc.OpeAnal.Length - 1)
						{
							frmCalc.OperatorAnaly operatorAnaly2 = frmCalc.OpeAnal[i - 1];
							frmCalc.OperatorAnaly operatorAnaly3 = frmCalc.OpeAnal[i + 1];
							if (operatorAnaly2.OpeKind == OperatorKind.LPar && operatorAnaly3.OpeKind == OperatorKind.RPar)
							{
								result = 1;
								operatorAnaly2.Checked = false;
								operatorAnaly3.Checked = false;
							}
						}
					}
				}
			}
			catch
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Scans left to right and merges each "a ± b" whose neighbours are both operands. The
		/// result goes into b, and the operator and a are unmarked, so b can act as the left
		/// operand of the next operator in the same pass. For 1+2+3, 3 is stored at index 2, then
		/// 3+3 gives 6. Returns 1 if anything merged, 0 if nothing did, and -1 on exception.
		/// </summary>
		private static int AddSub()
		{
			int result = 0;
			try
			{
				for (int i = 0; i < frmCalc.OpeAnal.Length; i++)
				{
					frmCalc.OperatorAnaly operatorAnaly = frmCalc.OpeAnal[i];
					if (operatorAnaly.OpeKind == OperatorKind.AddSub && i != 0 && i != frmCalc.OpeAnal.Length - 1)
					{
						frmCalc.OperatorAnaly operatorAnaly2 = frmCalc.OpeAnal[i - 1];
						frmCalc.OperatorAnaly operatorAnaly3 = frmCalc.OpeAnal[i + 1];
						if (operatorAnaly2.OpeKind == OperatorKind.Num || operatorAnaly2.OpeKind == OperatorKind.SetData || operatorAnaly2.OpeKind == OperatorKind.Func)
						{
							if (operatorAnaly3.OpeKind == OperatorKind.Num || operatorAnaly3.OpeKind == OperatorKind.SetData || operatorAnaly3.OpeKind == OperatorKind.Func)
							{
								if (i > 1)
								{
									// Entries already merged in this pass are skipped, so the
									// pending operator is found even after earlier merges.
									int k = i - 2;
									while (k > 0 && !frmCalc.OpeAnal[k].Checked)
									{
										k--;
									}
									frmCalc.OperatorAnaly operatorAnaly4 = frmCalc.OpeAnal[k];
									// An addition must not take an operand that a pending × or ÷
									// still needs. In (1+2)×3+4 the second "+" waits until the
									// next round has reduced 3×3 to 9.
									if (operatorAnaly4.OpeKind == OperatorKind.MulDiv)
									{
										continue;
									}
									// If the pending operator before the left operand is "-", the merge
									// flips the sign so that X-b+c becomes X-(b-c) and X-b-c
									// becomes X-(b+c). Example: (1+2)-5+4 merges 5 and 4 into 1,
									// giving 3-1 = 2.
									if (operatorAnaly4.Checked && operatorAnaly4.OpeKind == OperatorKind.AddSub)
									{
										if (operatorAnaly4.Operator == "+")
										{
											if (operatorAnaly.Operator == "+")
											{
												operatorAnaly3.Data = operatorAnaly2.Data + operatorAnaly3.Data;
											}
											else if (operatorAnaly.Operator == "-")
											{
												operatorAnaly3.Data = operatorAnaly2.Data - operatorAnaly3.Data;
											}
										}
										else if (operatorAnaly4.Operator == "-")
										{
											if (operatorAnaly.Operator == "+")
											{
												operatorAnaly3.Data = operatorAnaly2.Data - operatorAnaly3.Data;
											}
											else if (operatorAnaly.Operator == "-")
											{
												operatorAnaly3.Data = operatorAnaly2.Data + operatorAnaly3.Data;
											}
										}
									}
									else if (operatorAnaly.Operator == "+")
									{
										operatorAnaly3.Data = operatorAnaly2.Data + operatorAnaly3.Data;
									}
									else if (operatorAnaly.Operator == "-")
									{
										operatorAnaly3.Data = operatorAnaly2.Data - operatorAnaly3.Data;
									}
								}
								else if (operatorAnaly.Operator == "+")
								{
									operatorAnaly3.Data = operatorAnaly2.Data + operatorAnaly3.Data;
								}
								else if (operatorAnaly.Operator == "-")
								{
									operatorAnaly3.Data = operatorAnaly2.Data - operatorAnaly3.Data;
								}
								result = 1;
								operatorAnaly.Checked = false;
								operatorAnaly2.Checked = false;
							}
						}
					}
				}
			}
			catch
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Same scan as AddSub for "×" and "÷"; CalcMain runs it first so these bind tighter. For
		/// 2×3÷4, 6 is stored at index 2, and the "÷" then finds only the unmarked operand 2 as its
		/// pending entry, so it divides plainly, giving 1.5. Returns 1, 0 or -1 as AddSub does.
		/// </summary>
		private static int MulDiv()
		{
			int result = 0;
			try
			{
				for (int i = 0; i < frmCalc.OpeAnal.Length; i++)
				{
					frmCalc.OperatorAnaly operatorAnaly = frmCalc.OpeAnal[i];
					if (operatorAnaly.OpeKind == OperatorKind.MulDiv && i != 0 && i != frmCalc.OpeAnal.Length - 1)
					{
						frmCalc.OperatorAnaly operatorAnaly2 = frmCalc.OpeAnal[i - 1];
						frmCalc.OperatorAnaly operatorAnaly3 = frmCalc.OpeAnal[i + 1];
						if (operatorAnaly2.OpeKind == OperatorKind.Num || operatorAnaly2.OpeKind == OperatorKind.SetData || operatorAnaly2.OpeKind == OperatorKind.Func)
						{
							if (operatorAnaly3.OpeKind == OperatorKind.Num || operatorAnaly3.OpeKind == OperatorKind.SetData || operatorAnaly3.OpeKind == OperatorKind.Func)
							{
								if (i > 1)
								{
									// Entries already merged in this pass are skipped, so the
									// pending operator is found even after earlier merges.
									int k = i - 2;
									while (k > 0 && !frmCalc.OpeAnal[k].Checked)
									{
										k--;
									}
									frmCalc.OperatorAnaly operatorAnaly4 = frmCalc.OpeAnal[k];
									// A multiply or divide before the left operand that is still Checked was left
									// unreduced because its own left side was not an operand, for
									// example ")". The two operands here are then merged so that
									// the pending operator stays correct: X÷b×c becomes X÷(b÷c),
									// X÷b÷c becomes X÷(b×c), and X×b÷c becomes X×(b÷c). Example:
									// (1+2)÷6×3 merges 6 and 3 into 2, and (1+2)÷2 = 1.5, which
									// matches 3÷6×3.
									if (operatorAnaly4.Checked && operatorAnaly4.OpeKind == OperatorKind.MulDiv)
									{
										if (operatorAnaly4.Operator == "×")
										{
											if (operatorAnaly.Operator == "×")
											{
												operatorAnaly3.Data = operatorAnaly2.Data * operatorAnaly3.Data;
											}
											else if (operatorAnaly.Operator == "÷")
											{
												operatorAnaly3.Data = operatorAnaly2.Data / operatorAnaly3.Data;
											}
										}
										else if (operatorAnaly4.Operator == "÷")
										{
											if (operatorAnaly.Operator == "×")
											{
												operatorAnaly3.Data = operatorAnaly2.Data / operatorAnaly3.Data;
											}
											else if (operatorAnaly.Operator == "÷")
											{
												operatorAnaly3.Data = operatorAnaly2.Data * operatorAnaly3.Data;
											}
										}
									}
									else if (operatorAnaly.Operator == "×")
									{
										operatorAnaly3.Data = operatorAnaly2.Data * operatorAnaly3.Data;
									}
									else if (operatorAnaly.Operator == "÷")
									{
										operatorAnaly3.Data = operatorAnaly2.Data / operatorAnaly3.Data;
									}
								}
								else if (operatorAnaly.Operator == "×")
								{
									operatorAnaly3.Data = operatorAnaly2.Data * operatorAnaly3.Data;
								}
								else if (operatorAnaly.Operator == "÷")
								{
									operatorAnaly3.Data = operatorAnaly2.Data / operatorAnaly3.Data;
								}
								result = 1;
								operatorAnaly.Checked = false;
								operatorAnaly2.Checked = false;
							}
						}
					}
				}
			}
			catch
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Keeps only the entries whose Checked flag is set, reusing the same instances.
		/// </summary>
		private static int OpeAnalCompact()
		{
			try
			{
				int i = 0;
				int count = 0;
				while (i < frmCalc.OpeAnal.Length)
				{
					if (frmCalc.OpeAnal[i].Checked)
					{
						count++;
					}
					i++;
				}
				// Surviving entries keep their Data, so the merged results move into the compacted
				// array.
				frmCalc.OperatorAnaly[] compacted = new frmCalc.OperatorAnaly[count];
				i = 0;
				count = 0;
				while (i < frmCalc.OpeAnal.Length)
				{
					if (frmCalc.OpeAnal[i].Checked)
					{
						compacted[count] = frmCalc.OpeAnal[i];
						count++;
					}
					i++;
				}
				frmCalc.OpeAnal = compacted;
			}
			catch
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Copies every field into new objects so that the source and destination share no token or
		/// condition object. An empty source gives the one-null-slot empty state.
		/// </summary>
		public void CalcObjectDeepCopy(frmCalc.Calc in_src, frmCalc.Calc in_dest)
		{
			in_dest.Kind = in_src.Kind;
			in_dest.Compile = in_src.Compile;
			if (in_src.OpeAnal[0] == null)
			{
				in_dest.OpeAnal = new frmCalc.OperatorAnaly[1];
			}
			else
			{
				in_dest.OpeAnal = new frmCalc.OperatorAnaly[in_src.OpeAnal.Length];
				for (int i = 0; i < in_src.OpeAnal.Length; i++)
				{
					frmCalc.OperatorAnaly operatorAnaly = in_src.OpeAnal[i];
					in_dest.OpeAnal[i] = new frmCalc.OperatorAnaly();
					frmCalc.OperatorAnaly operatorAnaly2 = in_dest.OpeAnal[i];
					operatorAnaly2.Checked = operatorAnaly.Checked;
					operatorAnaly2.Operator = operatorAnaly.Operator;
					operatorAnaly2.OpeKind = operatorAnaly.OpeKind;
					operatorAnaly2.StartPoint = operatorAnaly.StartPoint;
					operatorAnaly2.Length = operatorAnaly.Length;
					operatorAnaly2.ObjKind = operatorAnaly.ObjKind;
					operatorAnaly2.Index = operatorAnaly.Index;
					operatorAnaly2.FuncString = operatorAnaly.FuncString;
					operatorAnaly2.Data = operatorAnaly.Data;
				}
			}
			in_dest.DecimalLength = in_src.DecimalLength;
			in_dest.Method = in_src.Method;
			in_dest.Formula = in_src.Formula;
			// ConStr is rebuilt by ConStrObjectDeepCopy, which replaces the destination array.
			frmCalc.ConStrObjectDeepCopy(in_src.ConStr, out in_dest.ConStr);
		}

		private void btnIfAdd_Click()
		{
			this.ConStrAddInsert(0);
		}

		private void btnIfInsert_Click()
		{
			this.ConStrAddInsert(1);
		}

		private void btnIfUpdate_Click()
		{
			this.ConStrUpdate(this.listCondition.SelectedIndex / 2);
		}

		private void btnIfDel_Click()
		{
			// Same two-lines-per-row mapping as btnIfUpdate; ConStrDelete does nothing when
			// nothing is selected.
			this.ConStrDelete(this.listCondition.SelectedIndex / 2);
		}

		/// <summary>
		/// Validates the row chain. The If codes follow cmbIf's item order: 0 for "if", 1 for "else
		/// if", 2 for "else". The first row must be "if", "else if" and "else" must come after an
		/// "if", "else" must be last, and there may be exactly one "if" and at most one "else".
		/// </summary>
		private void btnIfSet_Click()
		{
			try
			{
				if (this.CalcData.ConStr[0] == null)
				{
					My.MyClass.ExceptionMessageBox(0, "最低1行は追加して下さい", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
				}
				else
				{
					if (this.CalcData.ConStr[0].If != 0)
					{
						My.MyClass.ExceptionMessageBox(0, "\"if\"文を先頭にして下さい", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
					}
					else
					{
						int i = 0;
						int ifFound = 0;
						while (i < this.CalcData.ConStr.Length)
						{
							if (this.CalcData.ConStr[i].If == 0)
							{
								ifFound = 1;
							}
							else
							{
								if (this.CalcData.ConStr[i].If == 1)
								{
									if (ifFound == 0)
									{
										My.MyClass.ExceptionMessageBox(0, "\"if\"文が有りません", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
										return;
									}
								}
								else if (this.CalcData.ConStr[i].If == 2)
								{
									if (ifFound == 0)
									{
										My.MyClass.ExceptionMessageBox(0, "\"if\"文が有りません", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
										return;
									}
									if (i != this.CalcData.ConStr.Length - 1)
									{
										My.MyClass.ExceptionMessageBox(0, "\"else\"文は最後にして下さい", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
										return;
									}
								}
							}
							i++;
						}
						// The structure loop passes a chain such as "if, if", so the counts below
						// enforce the one-if and one-else limits.
						int ifCount = 0;
						int elseCount = 0;
						for (i = 0; i < this.CalcData.ConStr.Length; i++)
						{
							if (this.CalcData.ConStr[i].If == 0)
							{
								ifCount++;
							}
							else if (this.CalcData.ConStr[i].If == 2)
							{
								elseCount++;
							}
						}
						if (ifCount > 1)
						{
							My.MyClass.ExceptionMessageBox(0, "\"if\"文は1度しか使えません", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
						}
						else if (ifCount == 0)
						{
							My.MyClass.ExceptionMessageBox(0, "\"if\"文は1度は必要です", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
						}
						else if (elseCount > 1)
						{
							My.MyClass.ExceptionMessageBox(0, "\"else\"文は1度しか使えません", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
						}
						else
						{
							My.MyClass.ExceptionMessageBox(0, "式が有効となりました", "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Asterisk);
							// Condition rows and a formula are exclusive, so the formula is
							// cleared before the snapshot is taken.
							this.CalcData.Compile = true;
							this.CalcData.OpeAnal = new frmCalc.OperatorAnaly[1];
							this.txtExpression.Text = "";
							this.CalcObjectDeepCopy(this.CalcData, this.CalcDataTmp);
						}
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.btnIfSet_Click", "", MessageBoxIcon.Hand);
			}
		}

		private void listCondition_Click()
		{
			try
			{
				// Loads the selected row into the editor.
				int selectedIndex = this.listCondition.SelectedIndex / 2;
				frmCalc.ConditionStrings conditionStrings = this.CalcData.ConStr[selectedIndex];
				// This must come first: if the index changes, cmbIf_SelectedIndexChanged clears
				// every editor field and ConIf, and the fields are filled after that.
				this.cmbIf.SelectedIndex = conditionStrings.If;
				if (conditionStrings.If == 2)
				{
					this.txtObj.Text = "";
					this.cmbSign.SelectedIndex = -1;
					this.txtData.Text = "";
					this.cmbAndOr.SelectedIndex = -1;
				}
				else
				{
					if (conditionStrings.ConIf[0].objIndex != -1)
					{
						if (conditionStrings.ConIf[0].Kind == 0)
						{
							this.txtObj.Text = "[" + My.MyClass.objSetDataKojin[conditionStrings.ConIf[0].objIndex].str + "]";
						}
						else
						{
							this.txtObj.Text = "<" + My.MyClass.objSetDataKotei[conditionStrings.ConIf[0].objIndex].str + ">";
						}
					}
					// Only the first clause is shown; btnIfNext pages through the others.
					this.cmbSign.SelectedIndex = conditionStrings.ConIf[0].Sign;
					this.txtData.Text = conditionStrings.ConIf[0].CmpData;
					if (conditionStrings.ConIf[0].AndOr == -1)
					{
						this.cmbAndOr.SelectedIndex = -1;
					}
					else
					{
						this.cmbAndOr.SelectedIndex = this.SetcmbAndOrSelectedIndexToAddAndOr(conditionStrings.ConIf[0].AndOr);
					}
					this.btnIfBefore.Enabled = false;
				}
				// Checking the matching data-source radio raises radioIf_CheckedChanged, which
				// refills cmbData before its SelectedIndex is set here.
				if (conditionStrings.Kind == 0)
				{
					this.radioIfKotei.Checked = true;
					this.cmbData.SelectedIndex = conditionStrings.SetDataIndex;
					this.cmbData.Text = conditionStrings.SetData;
				}
				else if (conditionStrings.Kind == 1)
				{
					this.radioIfKojin.Checked = true;
					this.cmbData.SelectedIndex = conditionStrings.SetDataIndex;
				}
				else if (conditionStrings.Kind == 2)
				{
					this.radioIfFomula.Checked = true;
					// For the formula source, SetDataIndex is an objSetDataKotei index, so it is
					// mapped back to the cmbData position through ConditionFomulaData.
					for (int i = 0; i < this.ConditionFomulaData.Length; i++)
					{
						if (this.ConditionFomulaData[i] == conditionStrings.SetDataIndex)
						{
							this.cmbData.SelectedIndex = i;
						}
					}
				}
				// The editor works on its own copy of the clauses until the row is updated.
				frmCalc.ConIfDeepCopy(conditionStrings.ConIf, out this.ConIf);
				this.ConIfPage = 0;
				this.DspListIf(this.CalcData.ConStr, this.listCondition.SelectedIndex);
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.listCondition_Click", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Raised whenever the row type changes, including the programmatic resets in the other
		/// handlers. An "else" row has no comparison, so those inputs and Next are disabled. With a
		/// non-empty kata the target is fixed to the edited item itself.
		/// </summary>
		private void cmbIf_SelectedIndexChanged()
		{
			this.txtObj.Text = "";
			this.cmbSign.SelectedIndex = -1;
			this.txtData.Text = "";
			this.cmbAndOr.SelectedIndex = -1;
			this.cmbData.SelectedIndex = -1;
			this.cmbData.Text = "";
			if (this.cmbIf.SelectedIndex == 2)
			{
				this.cmbSign.Enabled = false;
				this.txtData.Enabled = false;
				this.cmbAndOr.Enabled = false;
				this.btnIfNext.Enabled = false;
			}
			else
			{
				this.cmbSign.Enabled = true;
				this.txtData.Enabled = true;
				this.cmbAndOr.Enabled = true;
				if (this.pub_SetData.kata != "")
				{
					this.txtObj.Text = "[" + this.pub_SetData.str + "]";
				}
			}
			this.ConIf = new frmCalc.ConditionIf[0];
			this.ConIfPage = 0;
		}

		/// <summary>
		/// Saves the clause in the editor at ConIfPage and moves to the next page.
		/// </summary>
		private void btnIfNext_Click()
		{
			try
			{
				if (this.txtObj.Text.Trim() == "")
				{
					My.MyClass.ExceptionMessageBox(0, "比較対象ﾃﾞｰﾀﾍﾞｰｽ列を選択して下さい", "frmCalc.btnNext_Click", "", MessageBoxIcon.Hand);
				}
				else
				{
					// The target must be a name of at least one character wrapped in "[ ]" or "<
					// >", the forms the list double-clicks produce.
					if (this.txtObj.Text.Trim().Length >= 3 && ((this.txtObj.Text.Trim()[0] == '[' && this.txtObj.Text.Trim()[this.txtObj.Text.Trim().Length - 1] == ']') || (this.txtObj.Text.Trim()[0] == '<' && this.txtObj.Text.Trim()[this.txtObj.Text.Trim().Length - 1] == '>')))
					{
						if (this.cmbSign.SelectedIndex == -1)
						{
							My.MyClass.ExceptionMessageBox(0, "比較演算記号を選択して下さい", "frmCalc.btnNext_Click", "", MessageBoxIcon.Hand);
						}
						else
						{
							// Sign indexes 1 to 4 are the ordering comparisons in cmbSign and need
							// numeric compare data; indexes 0 and 5 accept any text.
							if (this.cmbSign.SelectedIndex == 1 || this.cmbSign.SelectedIndex == 2 || this.cmbSign.SelectedIndex == 3 || this.cmbSign.SelectedIndex == 4)
							{
								double number;
								if (!double.TryParse(this.txtData.Text.Trim(), out number))
								{
									My.MyClass.ExceptionMessageBox(0, "比較ﾃﾞｰﾀは数値のみ有効です", "frmCalc.btnNext_Click", "", MessageBoxIcon.Hand);
									return;
								}
							}
							int clauseCount = this.ConIf.Length;
							frmCalc.ConditionIf conditionIf;
							// Appending a new clause is allowed only after the previous clause was
							// joined with AND or OR.
							if (this.ConIfPage == this.ConIf.Length)
							{
								if (this.ConIf.Length > 0 && this.ConIf[this.ConIf.Length - 1].AndOr == -1)
								{
									My.MyClass.ExceptionMessageBox(0, "前条件にAND又はORが選択されていません", "frmCalc.btnNext_Click", "", MessageBoxIcon.Hand);
									return;
								}
								frmCalc.ConditionIf[] newConIf = new frmCalc.ConditionIf[this.ConIf.Length + 1];
								Array.Copy(this.ConIf, newConIf, this.ConIf.Length);
								this.ConIf = newConIf;
								this.ConIf[this.ConIf.Length - 1] = new frmCalc.ConditionIf();
								conditionIf = this.ConIf[this.ConIf.Length - 1];
							}
							else
							{
								this.ConIf[this.ConIfPage] = new frmCalc.ConditionIf();
								conditionIf = this.ConIf[this.ConIfPage];
							}
							// The bracket marks the source list: "[" is the database list (Kind 0)
							// and "<" is the shared list (Kind 1).
							if (this.txtObj.Text.Substring(0, 1) == "[")
							{
								conditionIf.Kind = 0;
							}
							else
							{
								conditionIf.Kind = 1;
							}
							// The brackets are stripped before the lookup, so "[abc]" searches for
							// "abc".
							conditionIf.objIndex = this.GetObjSetDataIndex(this.txtObj.Text.Substring(1, this.txtObj.Text.Length - 2), conditionIf.Kind);
							conditionIf.Sign = this.cmbSign.SelectedIndex;
							conditionIf.CmpData = this.txtData.Text.Trim();
							if (this.cmbAndOr.SelectedIndex == -1)
							{
								conditionIf.AndOr = -1;
							}
							else
							{
								conditionIf.AndOr = this.SetAndOrToSubcmbAndOrSelectedIndex();
							}
							// clauseCount is the length before any append. When the new or the
							// last stored clause was saved, the editor is cleared for a new clause
							// and the page moves to ConIf.Length. Otherwise the next stored clause
							// is shown.
							if (this.ConIfPage == clauseCount || this.ConIfPage == clauseCount - 1)
							{
								if (this.pub_SetData.kata != "")
								{
									this.txtObj.Text = "[" + this.pub_SetData.str + "]";
								}
								else
								{
									this.txtObj.Text = "";
								}
								this.cmbSign.SelectedIndex = -1;
								this.txtData.Text = "";
								this.cmbAndOr.SelectedIndex = -1;
								this.ConIfPage++;
							}
							else
							{
								this.ConIfPage++;
								if (this.ConIf[this.ConIfPage].Kind == 0)
								{
									this.txtObj.Text = "[" + My.MyClass.objSetDataKojin[this.ConIf[this.ConIfPage].objIndex].str + "]";
								}
								else
								{
									this.txtObj.Text = "<" + My.MyClass.objSetDataKotei[this.ConIf[this.ConIfPage].objIndex].str + ">";
								}
								this.cmbSign.SelectedIndex = this.ConIf[this.ConIfPage].Sign;
								this.txtData.Text = this.ConIf[this.ConIfPage].CmpData;
								if (this.ConIf[this.ConIfPage].AndOr == -1)
								{
									this.cmbAndOr.SelectedIndex = -1;
								}
								else
								{
									this.cmbAndOr.SelectedIndex = this.SetcmbAndOrSelectedIndexToAddAndOr(this.ConIf[this.ConIfPage].AndOr);
								}
							}
							this.btnIfBefore.Enabled = true;
						}
					}
					else
					{
						My.MyClass.ExceptionMessageBox(0, "比較対象ﾃﾞｰﾀﾍﾞｰｽ列を選択して下さい", "frmCalc.btnNext_Click", "", MessageBoxIcon.Hand);
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.btnIfNext_Click", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Steps back one page and shows that clause. Whatever is typed for a new, unsaved clause
		/// is replaced, and the button is disabled on page 0.
		/// </summary>
		private void btnIfBefore_Click()
		{
			try
			{
				this.ConIfPage--;
				if (this.ConIfPage == 0)
				{
					this.btnIfBefore.Enabled = false;
				}
				if (this.ConIf[this.ConIfPage].Kind == 0)
				{
					this.txtObj.Text = "[" + My.MyClass.objSetDataKojin[this.ConIf[this.ConIfPage].objIndex].str + "]";
				}
				else
				{
					this.txtObj.Text = "<" + My.MyClass.objSetDataKotei[this.ConIf[this.ConIfPage].objIndex].str + ">";
				}
				this.cmbSign.SelectedIndex = this.ConIf[this.ConIfPage].Sign;
				this.txtData.Text = this.ConIf[this.ConIfPage].CmpData;
				if (this.ConIf[this.ConIfPage].AndOr == -1)
				{
					this.cmbAndOr.SelectedIndex = -1;
				}
				else
				{
					this.cmbAndOr.SelectedIndex = this.SetcmbAndOrSelectedIndexToAddAndOr(this.ConIf[this.ConIfPage].AndOr);
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.btnIfBefore_Click", "", MessageBoxIcon.Hand);
			}
		}

		private void btnIfDelete_Click()
		{
			try
			{
				// Only a stored clause can be deleted; a page equal to ConIf.Length is still
				// unsaved.
				if (this.ConIfPage < this.ConIf.Length)
				{
					this.ConIfDeleteDeepCopy(ref this.ConIf, this.ConIfPage);
					if (this.ConIf.Length == 0)
					{
						this.ConIfPage = 0;
						this.txtObj.Text = "";
						this.cmbSign.SelectedIndex = -1;
						this.txtData.Text = "";
						this.cmbAndOr.SelectedIndex = -1;
					}
					else
					{
						// Deleting the last page moves the page back. With three clauses, deleting
						// page 2 leaves two and shows page 1.
						if (this.ConIfPage >= this.ConIf.Length)
						{
							this.ConIfPage = this.ConIf.Length - 1;
						}
						if (this.ConIf[this.ConIfPage].Kind == 0)
						{
							this.txtObj.Text = "[" + My.MyClass.objSetDataKojin[this.ConIf[this.ConIfPage].objIndex].str + "]";
						}
						else
						{
							this.txtObj.Text = "<" + My.MyClass.objSetDataKotei[this.ConIf[this.ConIfPage].objIndex].str + ">";
						}
						this.cmbSign.SelectedIndex = this.ConIf[this.ConIfPage].Sign;
						this.txtData.Text = this.ConIf[this.ConIfPage].CmpData;
						this.cmbAndOr.SelectedIndex = this.SetcmbAndOrSelectedIndexToAddAndOr(this.ConIf[this.ConIfPage].AndOr);
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.btnIfDelete_Click", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Bound to the three data-source radios, whose Tags "0", "1" and "2" choose the cmbData
		/// contents. Only the radio that becomes checked acts.
		/// </summary>
		private void radioIf_CheckedChanged(object sender)
		{
			RadioButton radioButton = (RadioButton)sender;
			if (radioButton.Checked)
			{
				this.SetCmbIf(radioButton.Tag.ToString());
			}
		}

		/// <summary>
		/// Loads the selected shared item's Calc into both working copies, replacing the definition
		/// being edited.
		/// </summary>
		private void btnReference_Click()
		{
			My.MyClass.ExceptionMessageBox(0, "現在作成中の式が消えますが宜しいですか?", "frmCalc.btnReference_Click", "", MessageBoxIcon.Asterisk);
			this.txtExpression.Text = "";
			this.listCondition.Items.Clear();
			this.CalcObjectDeepCopy(My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData, this.CalcData);
			this.CalcObjectDeepCopy(My.MyClass.objSetDataKotei[this.listKotei.SelectedIndex].CalcData, this.CalcDataTmp);
			if (this.CalcData.OpeAnal[0] != null)
			{
				this.txtExpression.Text = this.CalcData.Formula;
			}
			// Every mode radio is unchecked first, so checking the matching one always raises
			// CheckedChanged, which sets Kind and enables the right groups.
			this.radioUsualy.Checked = false;
			this.radioRec.Checked = false;
			this.radioShoukei.Checked = false;
			this.radioAllRec.Checked = false;
			this.radioIf.Checked = false;
			if (this.CalcData.Kind == OpeKind.Usually)
			{
				this.radioUsualy.Checked = true;
				return;
			}
			if (this.CalcData.Kind == OpeKind.Record1)
			{
				this.radioRec.Checked = true;
				return;
			}
			if (this.CalcData.Kind == OpeKind.SubTotal)
			{
				this.radioShoukei.Checked = true;
				return;
			}
			if (this.CalcData.Kind == OpeKind.RecordAll)
			{
				this.radioAllRec.Checked = true;
				return;
			}
			if (this.CalcData.Kind == OpeKind.Condition)
			{
				this.radioIf.Checked = true;
				return;
			}
		}

		/// <summary>
		/// Fills cmbData for one data source. "0" makes it an editable box with a single suggestion
		/// for a fixed value. "1" lists the database names by objSetDataKojin index. "2" lists the
		/// shared items whose formula kind is neither Usually nor RecordAll.
		/// </summary>
		private void SetCmbIf(string in_pat)
		{
			try
			{
				if (in_pat == "0")
				{
					this.cmbData.Items.Clear();
					this.cmbData.DropDownStyle = ComboBoxStyle.DropDown;
					this.cmbData.Items.Add("そのまま");
				}
				else if (in_pat == "1")
				{
					this.cmbData.Items.Clear();
					this.cmbData.DropDownStyle = ComboBoxStyle.DropDownList;
					for (int i = 0; i < My.MyClass.objSetDataKojin.Length; i++)
					{
						this.cmbData.Items.Add(My.MyClass.objSetDataKojin[i].str);
					}
				}
				else if (in_pat == "2")
				{
					this.cmbData.Items.Clear();
					this.cmbData.DropDownStyle = ComboBoxStyle.DropDownList;
					int i;
					int count = 0;
					for (i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
					{
						My.setData setData = My.MyClass.objSetDataKotei[i];
						if (setData.CalcData.Kind != OpeKind.Usually && setData.CalcData.Kind != OpeKind.RecordAll)
						{
							this.cmbData.Items.Add(setData.str);
							count++;
						}
					}
					// The second pass uses the same filter, so ConditionFomulaData[n] is the
					// objSetDataKotei index of cmbData item n. If only shared items 0 and 2
					// qualify, item 1 maps to 2.
					this.ConditionFomulaData = new int[count];
					i = 0;
					count = 0;
					while (i < My.MyClass.objSetDataKotei.Length)
					{
						My.setData setData = My.MyClass.objSetDataKotei[i];
						if (setData.CalcData.Kind != OpeKind.Usually && setData.CalcData.Kind != OpeKind.RecordAll)
						{
							this.ConditionFomulaData[count] = i;
							count++;
						}
						i++;
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.SetCmbIf", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// in_pat 0 appends a row and 1 inserts it at the selected row. A new non-else row needs at
		/// least one clause saved with Next.
		/// </summary>
		private void ConStrAddInsert(int in_pat)
		{
			try
			{
				if (this.listCondition.SelectedIndex < 0 && in_pat == 1)
				{
					My.MyClass.ExceptionMessageBox(0, "挿入箇所を選択して下さい", "frmCalc.btnIfInsert_Click", "", MessageBoxIcon.Hand);
				}
				else if (this.cmbIf.SelectedIndex == -1)
				{
					My.MyClass.ExceptionMessageBox(0, "\"if\"、\"else if\"、\"else\"を選択して下さい", "frmCalc.btnIfInsert_Click", "", MessageBoxIcon.Hand);
				}
				else
				{
					if (this.cmbIf.SelectedIndex != 2 && (this.ConIf.Length == 0 || this.ConIf[0] == null))
					{
						My.MyClass.ExceptionMessageBox(0, "if条件文ができていません。if条件文作成で次へﾎﾞﾀﾝを押して確定させたか確認して下さい", "frmCalc.btnIfInsert_Click", "", MessageBoxIcon.Hand);
					}
					else
					{
						// The row count comes from the list, which shows two lines per row. With
						// an empty list and ConStr still holding its single null slot, row is 0
						// and the new array has length 1.
						int row = this.listCondition.Items.Count / 2;
						frmCalc.ConditionStrings[] newConStr = new frmCalc.ConditionStrings[row + 1];
						// ConStr is expected to have no more rows than the list shows; otherwise
						// Array.Copy below would not fit.
						if (row + 1 < this.CalcData.ConStr.Length)
						{
							My.MyClass.ExceptionMessageBox(0, "LabelXXXXX.xmlの<ConStr>句に不整合が有ります", "frmCalc.btnIfInsert_Click", "", MessageBoxIcon.Hand);
						}
						else
						{
							Array.Copy(this.CalcData.ConStr, newConStr, this.CalcData.ConStr.Length);
							this.CalcData.ConStr = newConStr;
							// The new last slot gets its own object, so that the shift copy can
							// write into it.
							this.CalcData.ConStr[this.CalcData.ConStr.Length - 1] = new frmCalc.ConditionStrings();
							if (in_pat == 0)
							{
								row = this.CalcData.ConStr.Length - 1;
							}
							else
							{
								row = this.listCondition.SelectedIndex / 2;
								// The rows from row onward move down one slot, and the object at
								// row is then overwritten with the new row.
								this.ConStrShiftCopy(this.CalcData.ConStr, row);
							}
							frmCalc.ConditionStrings conditionStrings = this.CalcData.ConStr[row];
							conditionStrings.If = this.cmbIf.SelectedIndex;
							if (conditionStrings.If == 2)
							{
								// An "else" row stores a single blank clause.
								conditionStrings.ConIf[0] = new frmCalc.ConditionIf();
							}
							else
							{
								frmCalc.ConIfDeepCopy(this.ConIf, out conditionStrings.ConIf);
							}
							if (this.radioIfKotei.Checked)
							{
								conditionStrings.Kind = 0;
								conditionStrings.SetData = this.cmbData.Text;
								conditionStrings.SetDataIndex = this.cmbData.SelectedIndex;
							}
							else if (this.radioIfKojin.Checked)
							{
								conditionStrings.Kind = 1;
								conditionStrings.SetDataIndex = this.cmbData.SelectedIndex;
							}
							else if (this.radioIfFomula.Checked)
							{
								conditionStrings.Kind = 2;
								conditionStrings.SetDataIndex = this.ConditionFomulaData[this.cmbData.SelectedIndex];
							}
							this.DspListIf(this.CalcData.ConStr, this.listCondition.SelectedIndex);
							this.cmbIf.SelectedIndex = -1;
							this.txtObj.Text = "";
							this.cmbSign.SelectedIndex = -1;
							this.txtData.Text = "";
							this.cmbAndOr.SelectedIndex = -1;
							this.cmbData.SelectedIndex = -1;
							this.cmbData.Text = "";
							this.cmbSign.Enabled = true;
							this.txtData.Enabled = true;
							this.cmbAndOr.Enabled = true;
							this.btnIfBefore.Enabled = false;
						}
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConStrAddInsert", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Overwrites the selected row in place with the editor contents. It needs a selection, a
		/// row type and at least one saved clause.
		/// </summary>
		private void ConStrUpdate(int in_no)
		{
			try
			{
				if (this.listCondition.SelectedIndex == -1 || this.cmbIf.SelectedIndex == -1 || this.ConIf.Length <= 0)
				{
					return;
				}
				frmCalc.ConditionStrings conditionStrings = this.CalcData.ConStr[in_no];
				conditionStrings.If = this.cmbIf.SelectedIndex;
				frmCalc.ConIfDeepCopy(this.ConIf, out conditionStrings.ConIf);
				if (this.radioIfKotei.Checked)
				{
					conditionStrings.Kind = 0;
					conditionStrings.SetData = this.cmbData.Text;
					conditionStrings.SetDataIndex = this.cmbData.SelectedIndex;
				}
				else if (this.radioIfKojin.Checked)
				{
					conditionStrings.Kind = 1;
					conditionStrings.SetDataIndex = this.cmbData.SelectedIndex;
				}
				else if (this.radioIfFomula.Checked)
				{
					conditionStrings.Kind = 2;
					conditionStrings.SetDataIndex = this.ConditionFomulaData[this.cmbData.SelectedIndex];
				}
				this.DspListIf(this.CalcData.ConStr, this.listCondition.SelectedIndex);
				this.cmbIf.SelectedIndex = -1;
				this.txtObj.Text = "";
				this.cmbSign.SelectedIndex = -1;
				this.txtData.Text = "";
				this.cmbAndOr.SelectedIndex = -1;
				this.cmbData.SelectedIndex = -1;
				this.cmbData.Text = "";
				this.cmbSign.Enabled = true;
				this.txtData.Enabled = true;
				this.cmbAndOr.Enabled = true;
				this.btnIfBefore.Enabled = false;
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConStrUpdate", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// With one row left, deleting it restores the empty state. Otherwise every row except
		/// in_no is copied into a shorter array, the selection is moved to the last row if it would
		/// fall past the end, and the editor is reloaded.
		/// </summary>
		private void ConStrDelete(int in_no)
		{
			try
			{
				if (this.CalcData.ConStr[0] != null)
				{
					if (this.listCondition.SelectedIndex != -1)
					{
						int rowCount = this.listCondition.Items.Count / 2;
						if (rowCount - 1 == 0)
						{
							this.CalcData.ConStr = new frmCalc.ConditionStrings[1];
							this.listCondition.Items.Clear();
						}
						else
						{
							frmCalc.ConditionStrings[] newConStr = new frmCalc.ConditionStrings[rowCount - 1];
							int i = 0;
							int newIndex = 0;
							while (i < this.CalcData.ConStr.Length)
							{
								frmCalc.ConditionStrings conditionStrings = this.CalcData.ConStr[i];
								if (in_no != i)
								{
									newConStr[newIndex] = new frmCalc.ConditionStrings();
									frmCalc.ConditionStrings conditionStrings2 = newConStr[newIndex];
									conditionStrings2.If = conditionStrings.If;
									frmCalc.ConIfDeepCopy(conditionStrings.ConIf, out newConStr[newIndex].ConIf);
									conditionStrings2.Kind = conditionStrings.Kind;
									conditionStrings2.SetData = conditionStrings.SetData;
									conditionStrings2.SetDataIndex = conditionStrings.SetDataIndex;
									for (int j = 0; j < conditionStrings.ConditionString.Length; j++)
									{
										conditionStrings2.ConditionString[j] = conditionStrings.ConditionString[j];
									}
									newIndex++;
								}
								i++;
							}
							this.CalcData.ConStr = newConStr;
							if (this.listCondition.SelectedIndex / 2 >= this.CalcData.ConStr.Length)
							{
								this.listCondition.SelectedIndex = (this.CalcData.ConStr.Length - 1) * 2;
							}
							this.listCondition_Click(this.listCondition, new EventArgs());
						}
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConStrDelete", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Appends both cached display lines of each row. Unlike DspListIf, it does not clear the
		/// list or rebuild the text.
		/// </summary>
		private void DspConStr()
		{
			for (int i = 0; i < this.CalcData.ConStr.Length; i++)
			{
				this.listCondition.Items.Add(this.CalcData.ConStr[i].ConditionString[0]);
				this.listCondition.Items.Add(this.CalcData.ConStr[i].ConditionString[1]);
			}
		}

		/// <summary>
		/// Linear search by name in the database list (in_kind 0) or the shared list. The first
		/// match wins, and -1 means the name was not found.
		/// </summary>
		private int GetObjSetDataIndex(string in_str, int in_kind)
		{
			int index = -1;
			if (in_kind == 0)
			{
				for (int i = 0; i < My.MyClass.objSetDataKojin.Length; i++)
				{
					if (in_str == My.MyClass.objSetDataKojin[i].str)
					{
						index = i;
						break;
					}
				}
			}
			else
			{
				for (int i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
				{
					if (in_str == My.MyClass.objSetDataKotei[i].str)
					{
						index = i;
						break;
					}
				}
			}
			return index;
		}

		/// <summary>
		/// An empty source gives the one-null-slot state. Otherwise each row is rebuilt, and its
		/// ConditionString values are copied into the new row's own two-slot array.
		/// </summary>
		public static void ConStrObjectDeepCopy(frmCalc.ConditionStrings[] in_src, out frmCalc.ConditionStrings[] in_dst)
		{
			if (in_src[0] == null)
			{
				in_dst = new frmCalc.ConditionStrings[1];
			}
			else
			{
				in_dst = new frmCalc.ConditionStrings[in_src.Length];
				try
				{
					for (int i = 0; i < in_src.Length; i++)
					{
						in_dst[i] = new frmCalc.ConditionStrings();
						frmCalc.ConditionStrings conditionStrings = in_src[i];
						frmCalc.ConditionStrings conditionStrings2 = in_dst[i];
						conditionStrings2.If = conditionStrings.If;
						frmCalc.ConIfDeepCopy(conditionStrings.ConIf, out conditionStrings2.ConIf);
						conditionStrings2.Kind = conditionStrings.Kind;
						conditionStrings2.SetData = conditionStrings.SetData;
						conditionStrings2.SetDataIndex = conditionStrings.SetDataIndex;
						for (int j = 0; j < conditionStrings.ConditionString.Length; j++)
						{
							conditionStrings2.ConditionString[j] = conditionStrings.ConditionString[j];
						}
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConStrObjectDeepCopy", "", MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Callers pass a non-empty array, because in_src[0] is read without a guard;
		/// ConStrAddInsert and ConStrUpdate check ConIf.Length first.
		/// </summary>
		private static void ConIfDeepCopy(frmCalc.ConditionIf[] in_src, out frmCalc.ConditionIf[] in_dst)
		{
			if (in_src[0] == null)
			{
				in_dst = new frmCalc.ConditionIf[1];
			}
			else
			{
				in_dst = new frmCalc.ConditionIf[in_src.Length];
				try
				{
					for (int i = 0; i < in_src.Length; i++)
					{
						in_dst[i] = new frmCalc.ConditionIf();
						in_dst[i].Kind = in_src[i].Kind;
						in_dst[i].objIndex = in_src[i].objIndex;
						in_dst[i].Sign = in_src[i].Sign;
						in_dst[i].CmpData = in_src[i].CmpData;
						// The last clause's AndOr is always cleared, so a copied chain such as "a
						// AND, b OR" becomes "a AND, b".
						if (i == in_src.Length - 1)
						{
							in_dst[i].AndOr = -1;
						}
						else
						{
							in_dst[i].AndOr = in_src[i].AndOr;
						}
					}
				}
				catch (Exception ex)
				{
					My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConIfDeepCopy", "", MessageBoxIcon.Hand);
				}
			}
		}

		/// <summary>
		/// Called after ConStrAddInsert has grown ConStr by one and created the new last object. It
		/// copies each row into the slot below it, working from the end so that no row is
		/// overwritten before it is copied. For rows A, B, new with in_no 1 the result is A, B, B,
		/// and the caller then overwrites row 1.
		/// </summary>
		private void ConStrShiftCopy(frmCalc.ConditionStrings[] in_ConStr, int in_no)
		{
			try
			{
				if (in_ConStr[0] == null)
				{
					in_ConStr[0] = new frmCalc.ConditionStrings();
				}
				else
				{
					for (int i = in_ConStr.Length - 2; i >= in_no; i--)
					{
						frmCalc.ConditionStrings conditionStrings = in_ConStr[i];
						frmCalc.ConditionStrings conditionStrings2 = in_ConStr[i + 1];
						conditionStrings2.If = conditionStrings.If;
						if (conditionStrings.ConIf[0] == null)
						{
							conditionStrings2.ConIf = new frmCalc.ConditionIf[1];
						}
						else
						{
							conditionStrings2.ConIf = new frmCalc.ConditionIf[conditionStrings.ConIf.Length];
							for (int j = 0; j < conditionStrings.ConIf.Length; j++)
							{
								if (conditionStrings2.ConIf[j] == null)
								{
									conditionStrings2.ConIf[j] = new frmCalc.ConditionIf();
								}
								conditionStrings2.ConIf[j].Kind = conditionStrings.ConIf[j].Kind;
								conditionStrings2.ConIf[j].objIndex = conditionStrings.ConIf[j].objIndex;
								conditionStrings2.ConIf[j].Sign = conditionStrings.ConIf[j].Sign;
								conditionStrings2.ConIf[j].CmpData = conditionStrings.ConIf[j].CmpData;
								conditionStrings2.ConIf[j].AndOr = conditionStrings.ConIf[j].AndOr;
							}
						}
						conditionStrings2.Kind = conditionStrings.Kind;
						conditionStrings2.SetData = conditionStrings.SetData;
						conditionStrings2.SetDataIndex = conditionStrings.SetDataIndex;
						for (int j = 0; j < conditionStrings.ConditionString.Length; j++)
						{
							conditionStrings2.ConditionString[j] = conditionStrings.ConditionString[j];
						}
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConStrShiftCopy", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Clears and rebuilds the list from the rows. Each row is rendered by GetListIf and cached
		/// into CalcData.ConStr[i].ConditionString. A row whose rendering comes back empty is left
		/// out of the list.
		/// </summary>
		private void DspListIf(frmCalc.ConditionStrings[] in_ConStr, int in_SelectedIndex)
		{
			try
			{
				this.listCondition.Items.Clear();
				if (!(in_ConStr[0] == null))
				{
					for (int i = 0; i < in_ConStr.Length; i++)
					{
						string[] listIf;
						if ((listIf = this.GetListIf(in_ConStr[i])).Length == 2)
						{
							this.CalcData.ConStr[i].ConditionString = listIf;
							this.listCondition.Items.Add(in_ConStr[i].ConditionString[0]);
							this.listCondition.Items.Add(in_ConStr[i].ConditionString[1]);
						}
					}
					// The selection is clamped to the last line: with four lines and an index of 5
					// it becomes 3.
					if (this.listCondition.Items.Count - 1 < in_SelectedIndex)
					{
						this.listCondition.SelectedIndex = this.listCondition.Items.Count - 1;
					}
					else
					{
						this.listCondition.SelectedIndex = in_SelectedIndex;
					}
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.DspListIf", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Renders one row as two lines: the keyword with each clause as "target sign value",
		/// joined by AND or OR, and a tab-indented assignment to the item's own name. Clauses [a] ＝
		/// 1 AND and [b] ＞ 2 give "if [a] ＝ 1 AND [b] ＞ 2". An unknown If, a null clause, an unset
		/// target, or an unknown sign or AndOr code returns an empty array.
		/// </summary>
		private string[] GetListIf(frmCalc.ConditionStrings in_ConStr)
		{
			string[] lines = new string[2];
			try
			{
				if (in_ConStr.If == 0)
				{
					lines[0] = "if ";
				}
				else if (in_ConStr.If == 1)
				{
					lines[0] = "else if ";
				}
				else if (in_ConStr.If == 2)
				{
					lines[0] = "else ";
				}
				else
				{
					lines = new string[0];
					return lines;
				}
				if (in_ConStr.If != 2)
				{
					for (int i = 0; i < in_ConStr.ConIf.Length; i++)
					{
						if (in_ConStr.ConIf[i] == null)
						{
							lines = new string[0];
							return lines;
						}
						if (in_ConStr.ConIf[i].objIndex != -1)
						{
							if (in_ConStr.ConIf[i].Kind == 0)
							{
								lines[0] += "[" + My.MyClass.objSetDataKojin[in_ConStr.ConIf[i].objIndex].str + "] ";
							}
							else
							{
								lines[0] += "<" + My.MyClass.objSetDataKotei[in_ConStr.ConIf[i].objIndex].str + "> ";
							}
						}
						else
						{
							lines = new string[0];
							return lines;
						}
						if (in_ConStr.ConIf[i].Sign == 0)
						{
							lines[0] += "＝ ";
						}
						else if (in_ConStr.ConIf[i].Sign == 1)
						{
							lines[0] += "≧ ";
						}
						else if (in_ConStr.ConIf[i].Sign == 2)
						{
							lines[0] += "＞ ";
						}
						else if (in_ConStr.ConIf[i].Sign == 3)
						{
							lines[0] += "≦ ";
						}
						else if (in_ConStr.ConIf[i].Sign == 4)
						{
							lines[0] += "＜ ";
						}
						else if (in_ConStr.ConIf[i].Sign == 5)
						{
							lines[0] += "！ ";
						}
						else
						{
							lines = new string[0];
							return lines;
						}
						lines[0] += in_ConStr.ConIf[i].CmpData.ToString();
						if (in_ConStr.ConIf[i].AndOr != -1)
						{
							lines[0] += " ";
							if (in_ConStr.ConIf[i].AndOr == 0)
							{
								lines[0] += "AND ";
							}
							else if (in_ConStr.ConIf[i].AndOr == 1)
							{
								lines[0] += "OR ";
							}
							else
							{
								lines = new string[0];
								return lines;
							}
						}
					}
				}
				// The assigned value is fixed text in quotes for Kind 0, a database name in "[ ]"
				// for Kind 1, or a shared name in "< >" for Kind 2.
				if (in_ConStr.Kind == 0)
				{
					lines[1] = "\t<" + this.pub_SetData.str + ">＝\"" + in_ConStr.SetData + "\"";
				}
				else if (in_ConStr.Kind == 1)
				{
					lines[1] = "\t<" + this.pub_SetData.str + ">＝[" + My.MyClass.objSetDataKojin[in_ConStr.SetDataIndex].str + "]";
				}
				else if (in_ConStr.Kind == 2)
				{
					lines[1] = "\t<" + this.pub_SetData.str + ">＝<" + My.MyClass.objSetDataKotei[in_ConStr.SetDataIndex].str + ">";
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.GetListIf", "", MessageBoxIcon.Hand);
			}
			return lines;
		}

		/// <summary>
		/// Deep-copies the clauses, which clears the last AndOr, and then rebuilds in_src one
		/// shorter without index in_no.
		/// </summary>
		private void ConIfDeleteDeepCopy(ref frmCalc.ConditionIf[] in_src, int in_no)
		{
			try
			{
				frmCalc.ConditionIf[] copy;
				frmCalc.ConIfDeepCopy(in_src, out copy);
				in_src = new frmCalc.ConditionIf[copy.Length - 1];
				int i = 0;
				int newIndex = 0;
				while (i < copy.Length)
				{
					if (i != in_no)
					{
						in_src[newIndex] = new frmCalc.ConditionIf();
						in_src[newIndex].Kind = copy[i].Kind;
						in_src[newIndex].objIndex = copy[i].objIndex;
						in_src[newIndex].Sign = copy[i].Sign;
						in_src[newIndex].CmpData = copy[i].CmpData;
						in_src[newIndex].AndOr = copy[i].AndOr;
						newIndex++;
					}
					i++;
				}
			}
			catch (Exception ex)
			{
				My.MyClass.ExceptionMessageBox(0, ex.Message, "frmCalc.ConIfDeleteDeepCopy", "", MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// AndOr is stored as -1 for none, 0 for AND and 1 for OR, while cmbAndOr lists "", "AND"
		/// and "OR", so the combo index is AndOr + 1.
		/// </summary>
		private int SetcmbAndOrSelectedIndexToAddAndOr(int in_AndOr)
		{
			return in_AndOr + 1;
		}

		/// <summary>
		/// The inverse of the mapping above: combo index 2 ("OR") is stored as 1.
		/// </summary>
		private int SetAndOrToSubcmbAndOrSelectedIndex()
		{
			return this.cmbAndOr.SelectedIndex - 1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and wires the controls. The five mode radios share radioRec_CheckedChanged. The
		/// keypad buttons share btn_Click, which reads each button's Text, not its Tag. The hidden
		/// listFuncTmp holds the function codes in the same order as listFunc.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(frmCalc));
			this.listKojin = new ListBox();
			this.listKotei = new ListBox();
			this.radioRec = new RadioButton();
			this.grpAllRec = new GroupBox();
			this.listFuncTmp = new ListBox();
			this.listFunc = new ListBox();
			this.radioAllRec = new RadioButton();
			this.txtExpression = new TextBox();
			this.lblKojin = new Label();
			this.lblKotei = new Label();
			this.btnClr = new Button();
			this.btnAdd = new Button();
			this.btnSub = new Button();
			this.btnMul = new Button();
			this.btnDiv = new Button();
			this.btnRight = new Button();
			this.btnLeft = new Button();
			this.btnEnt = new Button();
			this.btnNum1 = new Button();
			this.btnNum2 = new Button();
			this.btnNum3 = new Button();
			this.btnNum4 = new Button();
			this.btnNum5 = new Button();
			this.btnNum6 = new Button();
			this.btnNum7 = new Button();
			this.btnNum8 = new Button();
			this.btnNum9 = new Button();
			this.btnNum0 = new Button();
			this.btnDot = new Button();
			this.grpRec = new GroupBox();
			this.btnNumDel = new Button();
			this.txtNum = new TextBox();
			this.btnNumInput = new Button();
			this.btnAllClr = new Button();
			this.btnSet = new Button();
			this.grpDecimal = new GroupBox();
			this.label2 = new Label();
			this.txtDecimal = new TextBox();
			this.radioOff = new RadioButton();
			this.radioOn = new RadioButton();
			this.radioRound = new RadioButton();
			this.radioShoukei = new RadioButton();
			this.radioUsualy = new RadioButton();
			this.radioIf = new RadioButton();
			this.grpCondition = new GroupBox();
			this.radioIfKojin = new RadioButton();
			this.cmbData = new ComboBox();
			this.radioIfFomula = new RadioButton();
			this.radioIfKotei = new RadioButton();
			this.grpConditionSub = new GroupBox();
			this.btnIfDelete = new Button();
			this.btnIfBefore = new Button();
			this.btnIfNext = new Button();
			this.txtObj = new TextBox();
			this.cmbSign = new ComboBox();
			this.txtData = new TextBox();
			this.cmbAndOr = new ComboBox();
			this.btnIfUpdate = new Button();
			this.btnIfAdd = new Button();
			this.btnIfSet = new Button();
			this.btnIfInsert = new Button();
			this.btnIfDel = new Button();
			this.listCondition = new ListBox();
			this.cmbIf = new ComboBox();
			this.toolTip = new ToolTip(this.components);
			this.btnReference = new Button();
			this.grpAllRec.SuspendLayout();
			this.grpRec.SuspendLayout();
			this.grpDecimal.SuspendLayout();
			this.grpCondition.SuspendLayout();
			this.grpConditionSub.SuspendLayout();
			base.SuspendLayout();
			this.listKojin.FormattingEnabled = true;
			this.listKojin.ItemHeight = 12;
			this.listKojin.Location = new global::System.Drawing.Point(10, 58);
			this.listKojin.Name = "listKojin";
			this.listKojin.Size = new global::System.Drawing.Size(226, 148);
			this.listKojin.TabIndex = 1;
			this.listKojin.DoubleClick += new EventHandler(this.listKojin_DoubleClick);
			this.listKojin.Click += new EventHandler(this.listKojin_Click);
			this.listKotei.FormattingEnabled = true;
			this.listKotei.ItemHeight = 12;
			this.listKotei.Location = new global::System.Drawing.Point(10, 226);
			this.listKotei.Name = "listKotei";
			this.listKotei.Size = new global::System.Drawing.Size(226, 148);
			this.listKotei.TabIndex = 2;
			this.listKotei.DoubleClick += new EventHandler(this.listKotei_DoubleClick);
			this.listKotei.Click += new EventHandler(this.listKotei_Click);
			this.radioRec.AutoSize = true;
			this.radioRec.Location = new global::System.Drawing.Point(248, 60);
			this.radioRec.Name = "radioRec";
			this.radioRec.Size = new global::System.Drawing.Size(191, 16);
			this.radioRec.TabIndex = 0;
			this.radioRec.Text = "1ﾚｺｰﾄﾞ内における計算ﾗﾍﾞﾙを作成";
			this.radioRec.UseVisualStyleBackColor = true;
			this.radioRec.CheckedChanged += new EventHandler(this.radioRec_CheckedChanged);
			this.grpAllRec.Controls.Add(this.listFuncTmp);
			this.grpAllRec.Controls.Add(this.listFunc);
			this.grpAllRec.Location = new global::System.Drawing.Point(8, 130);
			this.grpAllRec.Name = "grpAllRec";
			this.grpAllRec.Size = new global::System.Drawing.Size(196, 54);
			this.grpAllRec.TabIndex = 4;
			this.grpAllRec.TabStop = false;
			this.grpAllRec.Text = "関数(選択中ﾃﾞｰﾀﾍﾞｰｽが対象)";
			this.listFuncTmp.FormattingEnabled = true;
			this.listFuncTmp.ItemHeight = 12;
			this.listFuncTmp.Items.AddRange(new object[]
			{
				"SUM",
				"AVG",
				"MAX",
				"MIN"
			});
			this.listFuncTmp.Location = new global::System.Drawing.Point(102, 20);
			this.listFuncTmp.Name = "listFuncTmp";
			this.listFuncTmp.Size = new global::System.Drawing.Size(82, 28);
			this.listFuncTmp.TabIndex = 3;
			this.listFuncTmp.Visible = false;
			this.listFunc.FormattingEnabled = true;
			this.listFunc.ItemHeight = 12;
			this.listFunc.Items.AddRange(new object[]
			{
				"合計",
				"平均",
				"最大値",
				"最小値"
			});
			this.listFunc.Location = new global::System.Drawing.Point(14, 20);
			this.listFunc.Name = "listFunc";
			this.listFunc.Size = new global::System.Drawing.Size(82, 28);
			this.listFunc.TabIndex = 2;
			this.listFunc.DoubleClick += new EventHandler(this.listFunc_DoubleClick);
			this.radioAllRec.AutoSize = true;
			this.radioAllRec.Location = new global::System.Drawing.Point(248, 92);
			this.radioAllRec.Name = "radioAllRec";
			this.radioAllRec.Size = new global::System.Drawing.Size(190, 16);
			this.radioAllRec.TabIndex = 224;
			this.radioAllRec.Text = "関数を使用できる計算ﾗﾍﾞﾙを作成";
			this.radioAllRec.UseVisualStyleBackColor = true;
			this.radioAllRec.CheckedChanged += new EventHandler(this.radioRec_CheckedChanged);
			this.txtExpression.Location = new global::System.Drawing.Point(10, 12);
			this.txtExpression.Multiline = true;
			this.txtExpression.Name = "txtExpression";
			this.txtExpression.ReadOnly = true;
			this.txtExpression.Size = new global::System.Drawing.Size(448, 19);
			this.txtExpression.TabIndex = 5;
			this.lblKojin.Font = new global::System.Drawing.Font("MS UI Gothic", 11.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblKojin.Location = new global::System.Drawing.Point(12, 42);
			this.lblKojin.Name = "lblKojin";
			this.lblKojin.Size = new global::System.Drawing.Size(224, 15);
			this.lblKojin.TabIndex = 222;
			this.lblKojin.Text = "データベース";
			this.lblKojin.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.lblKotei.Font = new global::System.Drawing.Font("MS UI Gothic", 11.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 128);
			this.lblKotei.Location = new global::System.Drawing.Point(12, 210);
			this.lblKotei.Name = "lblKotei";
			this.lblKotei.Size = new global::System.Drawing.Size(224, 15);
			this.lblKotei.TabIndex = 223;
			this.lblKotei.Text = "共通データ";
			this.lblKotei.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.btnClr.AutoSize = true;
			this.btnClr.Location = new global::System.Drawing.Point(114, 78);
			this.btnClr.Name = "btnClr";
			this.btnClr.Size = new global::System.Drawing.Size(68, 22);
			this.btnClr.TabIndex = 1;
			this.btnClr.Text = "1単位ｸﾘｱ";
			this.btnClr.UseVisualStyleBackColor = true;
			this.btnClr.Click += new EventHandler(this.btnClr_Click);
			this.btnAdd.Location = new global::System.Drawing.Point(74, 16);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new global::System.Drawing.Size(22, 22);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Tag = "1";
			this.btnAdd.Text = "+";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btn_Click);
			this.btnSub.Location = new global::System.Drawing.Point(52, 16);
			this.btnSub.Name = "btnSub";
			this.btnSub.Size = new global::System.Drawing.Size(22, 22);
			this.btnSub.TabIndex = 3;
			this.btnSub.Tag = "1";
			this.btnSub.Text = "-";
			this.btnSub.UseVisualStyleBackColor = true;
			this.btnSub.Click += new EventHandler(this.btn_Click);
			this.btnMul.Location = new global::System.Drawing.Point(30, 16);
			this.btnMul.Name = "btnMul";
			this.btnMul.Size = new global::System.Drawing.Size(22, 22);
			this.btnMul.TabIndex = 4;
			this.btnMul.Tag = "-1";
			this.btnMul.Text = "×";
			this.btnMul.UseVisualStyleBackColor = true;
			this.btnMul.Click += new EventHandler(this.btn_Click);
			this.btnDiv.Location = new global::System.Drawing.Point(8, 16);
			this.btnDiv.Name = "btnDiv";
			this.btnDiv.Size = new global::System.Drawing.Size(22, 22);
			this.btnDiv.TabIndex = 5;
			this.btnDiv.Tag = "-1";
			this.btnDiv.Text = "÷";
			this.btnDiv.UseVisualStyleBackColor = true;
			this.btnDiv.Click += new EventHandler(this.btn_Click);
			this.btnRight.Location = new global::System.Drawing.Point(74, 38);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new global::System.Drawing.Size(22, 22);
			this.btnRight.TabIndex = 6;
			this.btnRight.Tag = "1";
			this.btnRight.Text = "(";
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Click += new EventHandler(this.btn_Click);
			this.btnLeft.Location = new global::System.Drawing.Point(74, 60);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new global::System.Drawing.Size(22, 22);
			this.btnLeft.TabIndex = 7;
			this.btnLeft.Tag = "1";
			this.btnLeft.Text = ")";
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Click += new EventHandler(this.btn_Click);
			this.btnEnt.Location = new global::System.Drawing.Point(74, 82);
			this.btnEnt.Name = "btnEnt";
			this.btnEnt.Size = new global::System.Drawing.Size(22, 44);
			this.btnEnt.TabIndex = 8;
			this.btnEnt.Tag = "1";
			this.btnEnt.Text = "確定";
			this.btnEnt.UseVisualStyleBackColor = true;
			this.btnEnt.Click += new EventHandler(this.btnEnt_Click);
			this.btnNum1.Location = new global::System.Drawing.Point(8, 82);
			this.btnNum1.Name = "btnNum1";
			this.btnNum1.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum1.TabIndex = 9;
			this.btnNum1.Tag = "1";
			this.btnNum1.Text = "1";
			this.btnNum1.UseVisualStyleBackColor = true;
			this.btnNum1.Click += new EventHandler(this.btn_Click);
			this.btnNum2.Location = new global::System.Drawing.Point(30, 82);
			this.btnNum2.Name = "btnNum2";
			this.btnNum2.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum2.TabIndex = 10;
			this.btnNum2.Tag = "2";
			this.btnNum2.Text = "2";
			this.btnNum2.UseVisualStyleBackColor = true;
			this.btnNum2.Click += new EventHandler(this.btn_Click);
			this.btnNum3.Location = new global::System.Drawing.Point(52, 82);
			this.btnNum3.Name = "btnNum3";
			this.btnNum3.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum3.TabIndex = 11;
			this.btnNum3.Tag = "3";
			this.btnNum3.Text = "3";
			this.btnNum3.UseVisualStyleBackColor = true;
			this.btnNum3.Click += new EventHandler(this.btn_Click);
			this.btnNum4.Location = new global::System.Drawing.Point(8, 60);
			this.btnNum4.Name = "btnNum4";
			this.btnNum4.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum4.TabIndex = 12;
			this.btnNum4.Tag = "4";
			this.btnNum4.Text = "4";
			this.btnNum4.UseVisualStyleBackColor = true;
			this.btnNum4.Click += new EventHandler(this.btn_Click);
			this.btnNum5.Location = new global::System.Drawing.Point(30, 60);
			this.btnNum5.Name = "btnNum5";
			this.btnNum5.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum5.TabIndex = 13;
			this.btnNum5.Tag = "5";
			this.btnNum5.Text = "5";
			this.btnNum5.UseVisualStyleBackColor = true;
			this.btnNum5.Click += new EventHandler(this.btn_Click);
			this.btnNum6.Location = new global::System.Drawing.Point(52, 60);
			this.btnNum6.Name = "btnNum6";
			this.btnNum6.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum6.TabIndex = 14;
			this.btnNum6.Tag = "6";
			this.btnNum6.Text = "6";
			this.btnNum6.UseVisualStyleBackColor = true;
			this.btnNum6.Click += new EventHandler(this.btn_Click);
			this.btnNum7.Location = new global::System.Drawing.Point(8, 38);
			this.btnNum7.Name = "btnNum7";
			this.btnNum7.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum7.TabIndex = 15;
			this.btnNum7.Text = "7";
			this.btnNum7.UseVisualStyleBackColor = true;
			this.btnNum7.Click += new EventHandler(this.btn_Click);
			this.btnNum8.Location = new global::System.Drawing.Point(30, 38);
			this.btnNum8.Name = "btnNum8";
			this.btnNum8.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum8.TabIndex = 16;
			this.btnNum8.Tag = "8";
			this.btnNum8.Text = "8";
			this.btnNum8.UseVisualStyleBackColor = true;
			this.btnNum8.Click += new EventHandler(this.btn_Click);
			this.btnNum9.Location = new global::System.Drawing.Point(52, 38);
			this.btnNum9.Name = "btnNum9";
			this.btnNum9.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum9.TabIndex = 17;
			this.btnNum9.Tag = "9";
			this.btnNum9.Text = "9";
			this.btnNum9.UseVisualStyleBackColor = true;
			this.btnNum9.Click += new EventHandler(this.btn_Click);
			this.btnNum0.Location = new global::System.Drawing.Point(8, 104);
			this.btnNum0.Name = "btnNum0";
			this.btnNum0.Size = new global::System.Drawing.Size(22, 22);
			this.btnNum0.TabIndex = 18;
			this.btnNum0.Tag = "0";
			this.btnNum0.Text = "0";
			this.btnNum0.UseVisualStyleBackColor = true;
			this.btnNum0.Click += new EventHandler(this.btn_Click);
			this.btnDot.Location = new global::System.Drawing.Point(52, 104);
			this.btnDot.Name = "btnDot";
			this.btnDot.Size = new global::System.Drawing.Size(22, 22);
			this.btnDot.TabIndex = 19;
			this.btnDot.Tag = ".";
			this.btnDot.Text = ".";
			this.btnDot.UseVisualStyleBackColor = true;
			this.btnDot.Click += new EventHandler(this.btn_Click);
			this.grpRec.Controls.Add(this.btnNumDel);
			this.grpRec.Controls.Add(this.txtNum);
			this.grpRec.Controls.Add(this.btnNumInput);
			this.grpRec.Controls.Add(this.btnAllClr);
			this.grpRec.Controls.Add(this.btnDot);
			this.grpRec.Controls.Add(this.btnClr);
			this.grpRec.Controls.Add(this.btnNum0);
			this.grpRec.Controls.Add(this.btnSub);
			this.grpRec.Controls.Add(this.btnNum9);
			this.grpRec.Controls.Add(this.btnAdd);
			this.grpRec.Controls.Add(this.btnNum8);
			this.grpRec.Controls.Add(this.grpAllRec);
			this.grpRec.Controls.Add(this.btnMul);
			this.grpRec.Controls.Add(this.btnNum7);
			this.grpRec.Controls.Add(this.btnDiv);
			this.grpRec.Controls.Add(this.btnNum6);
			this.grpRec.Controls.Add(this.btnRight);
			this.grpRec.Controls.Add(this.btnNum5);
			this.grpRec.Controls.Add(this.btnLeft);
			this.grpRec.Controls.Add(this.btnNum4);
			this.grpRec.Controls.Add(this.btnEnt);
			this.grpRec.Controls.Add(this.btnNum3);
			this.grpRec.Controls.Add(this.btnNum1);
			this.grpRec.Controls.Add(this.btnNum2);
			this.grpRec.Location = new global::System.Drawing.Point(248, 126);
			this.grpRec.Name = "grpRec";
			this.grpRec.Size = new global::System.Drawing.Size(210, 190);
			this.grpRec.TabIndex = 3;
			this.grpRec.TabStop = false;
			this.btnNumDel.AutoSize = true;
			this.btnNumDel.Location = new global::System.Drawing.Point(167, 38);
			this.btnNumDel.Name = "btnNumDel";
			this.btnNumDel.Size = new global::System.Drawing.Size(32, 22);
			this.btnNumDel.TabIndex = 23;
			this.btnNumDel.Text = "Del";
			this.btnNumDel.UseVisualStyleBackColor = true;
			this.btnNumDel.Click += new EventHandler(this.btnNumDel_Click);
			this.txtNum.Location = new global::System.Drawing.Point(100, 18);
			this.txtNum.Name = "txtNum";
			this.txtNum.ReadOnly = true;
			this.txtNum.Size = new global::System.Drawing.Size(98, 19);
			this.txtNum.TabIndex = 22;
			this.btnNumInput.AutoSize = true;
			this.btnNumInput.Location = new global::System.Drawing.Point(100, 38);
			this.btnNumInput.Name = "btnNumInput";
			this.btnNumInput.Size = new global::System.Drawing.Size(68, 22);
			this.btnNumInput.TabIndex = 21;
			this.btnNumInput.Text = "数値確定";
			this.btnNumInput.UseVisualStyleBackColor = true;
			this.btnNumInput.Click += new EventHandler(this.btnNumInput_Click);
			this.btnAllClr.AutoSize = true;
			this.btnAllClr.Location = new global::System.Drawing.Point(114, 104);
			this.btnAllClr.Name = "btnAllClr";
			this.btnAllClr.Size = new global::System.Drawing.Size(68, 22);
			this.btnAllClr.TabIndex = 20;
			this.btnAllClr.Text = "式ｸﾘｱ";
			this.btnAllClr.UseVisualStyleBackColor = true;
			this.btnAllClr.Click += new EventHandler(this.btnAllClr_Click);
			this.btnSet.Location = new global::System.Drawing.Point(392, 578);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new global::System.Drawing.Size(68, 28);
			this.btnSet.TabIndex = 225;
			this.btnSet.Text = "戻る";
			this.btnSet.Click += new EventHandler(this.btnSet_Click);
			this.grpDecimal.Controls.Add(this.label2);
			this.grpDecimal.Controls.Add(this.txtDecimal);
			this.grpDecimal.Controls.Add(this.radioOff);
			this.grpDecimal.Controls.Add(this.radioOn);
			this.grpDecimal.Controls.Add(this.radioRound);
			this.grpDecimal.Location = new global::System.Drawing.Point(248, 318);
			this.grpDecimal.Name = "grpDecimal";
			this.grpDecimal.Size = new global::System.Drawing.Size(212, 56);
			this.grpDecimal.TabIndex = 226;
			this.grpDecimal.TabStop = false;
			this.grpDecimal.Text = "小数点";
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(44, 18);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(41, 12);
			this.label2.TabIndex = 11;
			this.label2.Text = "桁未満";
			this.txtDecimal.Location = new global::System.Drawing.Point(8, 14);
			this.txtDecimal.MaxLength = 2;
			this.txtDecimal.Name = "txtDecimal";
			this.txtDecimal.Size = new global::System.Drawing.Size(32, 19);
			this.txtDecimal.TabIndex = 10;
			this.txtDecimal.TextAlign = HorizontalAlignment.Right;
			this.radioOff.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.radioOff.Location = new global::System.Drawing.Point(134, 36);
			this.radioOff.Name = "radioOff";
			this.radioOff.Size = new global::System.Drawing.Size(60, 16);
			this.radioOff.TabIndex = 9;
			this.radioOff.Tag = "2";
			this.radioOff.Text = "切下げ";
			this.radioOn.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.radioOn.Location = new global::System.Drawing.Point(76, 36);
			this.radioOn.Name = "radioOn";
			this.radioOn.Size = new global::System.Drawing.Size(58, 16);
			this.radioOn.TabIndex = 8;
			this.radioOn.Tag = "1";
			this.radioOn.Text = "切上げ";
			this.radioRound.Font = new global::System.Drawing.Font("MS UI Gothic", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 128);
			this.radioRound.Location = new global::System.Drawing.Point(6, 36);
			this.radioRound.Name = "radioRound";
			this.radioRound.Size = new global::System.Drawing.Size(72, 16);
			this.radioRound.TabIndex = 7;
			this.radioRound.Tag = "0";
			this.radioRound.Text = "四捨五入";
			this.radioShoukei.AutoSize = true;
			this.radioShoukei.Location = new global::System.Drawing.Point(248, 76);
			this.radioShoukei.Name = "radioShoukei";
			this.radioShoukei.Size = new global::System.Drawing.Size(130, 16);
			this.radioShoukei.TabIndex = 227;
			this.radioShoukei.Text = "ﾍﾟｰｼﾞ毎の小計を作成";
			this.radioShoukei.UseVisualStyleBackColor = true;
			this.radioShoukei.CheckedChanged += new EventHandler(this.radioRec_CheckedChanged);
			this.radioUsualy.AutoSize = true;
			this.radioUsualy.Location = new global::System.Drawing.Point(248, 44);
			this.radioUsualy.Name = "radioUsualy";
			this.radioUsualy.Size = new global::System.Drawing.Size(129, 16);
			this.radioUsualy.TabIndex = 228;
			this.radioUsualy.Text = "通常計算ﾗﾍﾞﾙを作成";
			this.radioUsualy.UseVisualStyleBackColor = true;
			this.radioUsualy.CheckedChanged += new EventHandler(this.radioRec_CheckedChanged);
			this.radioIf.AutoSize = true;
			this.radioIf.Location = new global::System.Drawing.Point(248, 108);
			this.radioIf.Name = "radioIf";
			this.radioIf.Size = new global::System.Drawing.Size(83, 16);
			this.radioIf.TabIndex = 229;
			this.radioIf.Text = "条件文作成";
			this.radioIf.UseVisualStyleBackColor = true;
			this.radioIf.CheckedChanged += new EventHandler(this.radioRec_CheckedChanged);
			this.grpCondition.Controls.Add(this.radioIfKojin);
			this.grpCondition.Controls.Add(this.cmbData);
			this.grpCondition.Controls.Add(this.radioIfFomula);
			this.grpCondition.Controls.Add(this.radioIfKotei);
			this.grpCondition.Controls.Add(this.grpConditionSub);
			this.grpCondition.Controls.Add(this.btnIfUpdate);
			this.grpCondition.Controls.Add(this.btnIfAdd);
			this.grpCondition.Controls.Add(this.btnIfSet);
			this.grpCondition.Controls.Add(this.btnIfInsert);
			this.grpCondition.Controls.Add(this.btnIfDel);
			this.grpCondition.Controls.Add(this.listCondition);
			this.grpCondition.Controls.Add(this.cmbIf);
			this.grpCondition.Location = new global::System.Drawing.Point(10, 380);
			this.grpCondition.Name = "grpCondition";
			this.grpCondition.Size = new global::System.Drawing.Size(450, 192);
			this.grpCondition.TabIndex = 230;
			this.grpCondition.TabStop = false;
			this.grpCondition.Text = "条件文作成(大なり小なり比較は数値ﾃﾞｰﾀのみ有効)";
			this.radioIfKojin.AutoSize = true;
			this.radioIfKojin.Location = new global::System.Drawing.Point(302, 30);
			this.radioIfKojin.Name = "radioIfKojin";
			this.radioIfKojin.Size = new global::System.Drawing.Size(93, 16);
			this.radioIfKojin.TabIndex = 231;
			this.radioIfKojin.Tag = "1";
			this.radioIfKojin.Text = "ﾃﾞｰﾀﾍﾞｰｽｾｯﾄ";
			this.radioIfKojin.UseVisualStyleBackColor = true;
			this.radioIfKojin.CheckedChanged += new EventHandler(this.radioIf_CheckedChanged);
			this.cmbData.AutoCompleteCustomSource.AddRange(new string[]
			{
				"@ﾃﾞｰﾀそのまま"
			});
			this.cmbData.FormattingEnabled = true;
			this.cmbData.Location = new global::System.Drawing.Point(300, 66);
			this.cmbData.Name = "cmbData";
			this.cmbData.Size = new global::System.Drawing.Size(94, 20);
			this.cmbData.TabIndex = 30;
			this.toolTip.SetToolTip(this.cmbData, "条件成立時のｾｯﾄするﾃﾞｰﾀを入力して下さい");
			this.radioIfFomula.AutoSize = true;
			this.radioIfFomula.Location = new global::System.Drawing.Point(302, 48);
			this.radioIfFomula.Name = "radioIfFomula";
			this.radioIfFomula.Size = new global::System.Drawing.Size(55, 16);
			this.radioIfFomula.TabIndex = 230;
			this.radioIfFomula.Tag = "2";
			this.radioIfFomula.Text = "式ｾｯﾄ";
			this.radioIfFomula.UseVisualStyleBackColor = true;
			this.radioIfFomula.CheckedChanged += new EventHandler(this.radioIf_CheckedChanged);
			this.radioIfKotei.AutoSize = true;
			this.radioIfKotei.Location = new global::System.Drawing.Point(302, 12);
			this.radioIfKotei.Name = "radioIfKotei";
			this.radioIfKotei.Size = new global::System.Drawing.Size(91, 16);
			this.radioIfKotei.TabIndex = 229;
			this.radioIfKotei.Tag = "0";
			this.radioIfKotei.Text = "固定ﾃﾞｰﾀｾｯﾄ";
			this.radioIfKotei.UseVisualStyleBackColor = true;
			this.radioIfKotei.CheckedChanged += new EventHandler(this.radioIf_CheckedChanged);
			this.grpConditionSub.Controls.Add(this.btnIfDelete);
			this.grpConditionSub.Controls.Add(this.btnIfBefore);
			this.grpConditionSub.Controls.Add(this.btnIfNext);
			this.grpConditionSub.Controls.Add(this.txtObj);
			this.grpConditionSub.Controls.Add(this.cmbSign);
			this.grpConditionSub.Controls.Add(this.txtData);
			this.grpConditionSub.Controls.Add(this.cmbAndOr);
			this.grpConditionSub.Location = new global::System.Drawing.Point(66, 16);
			this.grpConditionSub.Name = "grpConditionSub";
			this.grpConditionSub.Size = new global::System.Drawing.Size(234, 76);
			this.grpConditionSub.TabIndex = 37;
			this.grpConditionSub.TabStop = false;
			this.grpConditionSub.Text = "if条件文作成(次へで確定)";
			this.btnIfDelete.AutoSize = true;
			this.btnIfDelete.Location = new global::System.Drawing.Point(186, 52);
			this.btnIfDelete.Name = "btnIfDelete";
			this.btnIfDelete.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfDelete.TabIndex = 38;
			this.btnIfDelete.Text = "削除";
			this.btnIfDelete.UseVisualStyleBackColor = true;
			this.btnIfDelete.Click += new EventHandler(this.btnIfDelete_Click);
			this.btnIfBefore.AutoSize = true;
			this.btnIfBefore.Location = new global::System.Drawing.Point(186, 8);
			this.btnIfBefore.Name = "btnIfBefore";
			this.btnIfBefore.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfBefore.TabIndex = 36;
			this.btnIfBefore.Text = "前へ";
			this.btnIfBefore.UseVisualStyleBackColor = true;
			this.btnIfBefore.Click += new EventHandler(this.btnIfBefore_Click);
			this.btnIfNext.AutoSize = true;
			this.btnIfNext.Location = new global::System.Drawing.Point(186, 30);
			this.btnIfNext.Name = "btnIfNext";
			this.btnIfNext.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfNext.TabIndex = 37;
			this.btnIfNext.Text = "次へ";
			this.btnIfNext.UseVisualStyleBackColor = true;
			this.btnIfNext.Click += new EventHandler(this.btnIfNext_Click);
			this.txtObj.Location = new global::System.Drawing.Point(6, 22);
			this.txtObj.Multiline = true;
			this.txtObj.Name = "txtObj";
			this.txtObj.ReadOnly = true;
			this.txtObj.Size = new global::System.Drawing.Size(118, 19);
			this.txtObj.TabIndex = 6;
			this.toolTip.SetToolTip(this.txtObj, "ﾃﾞｰﾀﾍﾞｰｽ又は共通ﾃﾞｰﾀから選択してﾀﾞﾌﾞﾙｸﾘｯｸして下さい");
			this.cmbSign.AutoCompleteCustomSource.AddRange(new string[]
			{
				"＝",
				"≧",
				"＞",
				"≦",
				"＜",
				"！"
			});
			this.cmbSign.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbSign.FormattingEnabled = true;
			this.cmbSign.Items.AddRange(new object[]
			{
				"＝",
				"≧",
				"＞",
				"≦",
				"＜",
				"！"
			});
			this.cmbSign.Location = new global::System.Drawing.Point(124, 22);
			this.cmbSign.Name = "cmbSign";
			this.cmbSign.Size = new global::System.Drawing.Size(60, 20);
			this.cmbSign.TabIndex = 7;
			this.txtData.ImeMode = ImeMode.Off;
			this.txtData.Location = new global::System.Drawing.Point(6, 48);
			this.txtData.Name = "txtData";
			this.txtData.Size = new global::System.Drawing.Size(118, 19);
			this.txtData.TabIndex = 32;
			this.toolTip.SetToolTip(this.txtData, "ﾃﾞｰﾀﾍﾞｰｽと比較するﾃﾞｰﾀを入力して下さい");
			this.cmbAndOr.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbAndOr.FormattingEnabled = true;
			this.cmbAndOr.Items.AddRange(new object[]
			{
				"",
				"AND",
				"OR"
			});
			this.cmbAndOr.Location = new global::System.Drawing.Point(124, 48);
			this.cmbAndOr.Name = "cmbAndOr";
			this.cmbAndOr.Size = new global::System.Drawing.Size(60, 20);
			this.cmbAndOr.TabIndex = 25;
			this.btnIfUpdate.AutoSize = true;
			this.btnIfUpdate.Location = new global::System.Drawing.Point(400, 110);
			this.btnIfUpdate.Name = "btnIfUpdate";
			this.btnIfUpdate.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfUpdate.TabIndex = 36;
			this.btnIfUpdate.Text = "修正";
			this.btnIfUpdate.UseVisualStyleBackColor = true;
			this.btnIfUpdate.Click += new EventHandler(this.btnIfUpdate_Click);
			this.btnIfAdd.AutoSize = true;
			this.btnIfAdd.Location = new global::System.Drawing.Point(400, 66);
			this.btnIfAdd.Name = "btnIfAdd";
			this.btnIfAdd.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfAdd.TabIndex = 35;
			this.btnIfAdd.Text = "追加";
			this.btnIfAdd.UseVisualStyleBackColor = true;
			this.btnIfAdd.Click += new EventHandler(this.btnIfAdd_Click);
			this.btnIfSet.Location = new global::System.Drawing.Point(400, 164);
			this.btnIfSet.Name = "btnIfSet";
			this.btnIfSet.Size = new global::System.Drawing.Size(44, 21);
			this.btnIfSet.TabIndex = 34;
			this.btnIfSet.Tag = "1";
			this.btnIfSet.Text = "確定";
			this.btnIfSet.UseVisualStyleBackColor = true;
			this.btnIfSet.Click += new EventHandler(this.btnIfSet_Click);
			this.btnIfInsert.AutoSize = true;
			this.btnIfInsert.Location = new global::System.Drawing.Point(400, 88);
			this.btnIfInsert.Name = "btnIfInsert";
			this.btnIfInsert.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfInsert.TabIndex = 24;
			this.btnIfInsert.Text = "挿入";
			this.btnIfInsert.UseVisualStyleBackColor = true;
			this.btnIfInsert.Click += new EventHandler(this.btnIfInsert_Click);
			this.btnIfDel.AutoSize = true;
			this.btnIfDel.Location = new global::System.Drawing.Point(400, 132);
			this.btnIfDel.Name = "btnIfDel";
			this.btnIfDel.Size = new global::System.Drawing.Size(44, 22);
			this.btnIfDel.TabIndex = 23;
			this.btnIfDel.Text = "削除";
			this.btnIfDel.UseVisualStyleBackColor = true;
			this.btnIfDel.Click += new EventHandler(this.btnIfDel_Click);
			this.listCondition.FormattingEnabled = true;
			this.listCondition.ItemHeight = 12;
			this.listCondition.Location = new global::System.Drawing.Point(6, 96);
			this.listCondition.Name = "listCondition";
			this.listCondition.Size = new global::System.Drawing.Size(388, 88);
			this.listCondition.TabIndex = 2;
			this.listCondition.Click += new EventHandler(this.listCondition_Click);
			this.cmbIf.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbIf.FormattingEnabled = true;
			this.cmbIf.Items.AddRange(new object[]
			{
				"if",
				"else if",
				"else"
			});
			this.cmbIf.Location = new global::System.Drawing.Point(4, 20);
			this.cmbIf.Name = "cmbIf";
			this.cmbIf.Size = new global::System.Drawing.Size(60, 20);
			this.cmbIf.TabIndex = 0;
			this.cmbIf.SelectedIndexChanged += new EventHandler(this.cmbIf_SelectedIndexChanged);
			this.btnReference.Enabled = false;
			this.btnReference.Location = new global::System.Drawing.Point(316, 578);
			this.btnReference.Name = "btnReference";
			this.btnReference.Size = new global::System.Drawing.Size(68, 28);
			this.btnReference.TabIndex = 231;
			this.btnReference.Text = "式参照";
			this.btnReference.Click += new EventHandler(this.btnReference_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(468, 613);
			base.Controls.Add(this.btnReference);
			base.Controls.Add(this.grpCondition);
			base.Controls.Add(this.radioIf);
			base.Controls.Add(this.radioUsualy);
			base.Controls.Add(this.radioShoukei);
			base.Controls.Add(this.grpDecimal);
			base.Controls.Add(this.btnSet);
			base.Controls.Add(this.radioAllRec);
			base.Controls.Add(this.radioRec);
			base.Controls.Add(this.lblKotei);
			base.Controls.Add(this.lblKojin);
			base.Controls.Add(this.txtExpression);
			base.Controls.Add(this.grpRec);
			base.Controls.Add(this.listKotei);
			base.Controls.Add(this.listKojin);
			base.FormBorderStyle = FormBorderStyle.Fixed3D;
			base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmCalc";
			base.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "計算";
			base.Load += new EventHandler(this.frmCalc_Load);
			base.Closed += new EventHandler(this.frmCalc_Closed);
			this.grpAllRec.ResumeLayout(false);
			this.grpRec.ResumeLayout(false);
			this.grpRec.PerformLayout();
			this.grpDecimal.ResumeLayout(false);
			this.grpDecimal.PerformLayout();
			this.grpCondition.ResumeLayout(false);
			this.grpCondition.PerformLayout();
			this.grpConditionSub.ResumeLayout(false);
			this.grpConditionSub.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Event-signature wrappers registered in InitializeComponent. Each forwards to its
		/// parameterless overload, so the logic can also be called directly, as
		/// listKojin_DoubleClick does with btnClr_Click.
		/// </summary>
		private void frmCalc_Load(object sender, EventArgs e)
		{
			this.frmCalc_Load();
		}

		private void frmCalc_Closed(object sender, EventArgs e)
		{
			this.frmCalc_Closed();
		}

		private void radioRec_CheckedChanged(object sender, EventArgs e)
		{
			this.radioRec_CheckedChanged();
		}

		private void btn_Click(object sender, EventArgs e)
		{
			this.btn_Click(sender);
		}

		private void btnEnt_Click(object sender, EventArgs e)
		{
			this.btnEnt_Click();
		}

		private void btnNumInput_Click(object sender, EventArgs e)
		{
			this.btnNumInput_Click();
		}

		private void btnNumDel_Click(object sender, EventArgs e)
		{
			this.btnNumDel_Click();
		}

		private void btnAllClr_Click(object sender, EventArgs e)
		{
			this.btnAllClr_Click();
		}

		private void btnClr_Click(object sender, EventArgs e)
		{
			this.btnClr_Click();
		}

		private void listKojin_DoubleClick(object sender, EventArgs e)
		{
			this.listKojin_DoubleClick();
		}

		private void listKotei_DoubleClick(object sender, EventArgs e)
		{
			this.listKotei_DoubleClick();
		}

		private void listFunc_DoubleClick(object sender, EventArgs e)
		{
			this.listFunc_DoubleClick();
		}

		private void listKotei_Click(object sender, EventArgs e)
		{
			this.listKotei_Click();
		}

		private void listKojin_Click(object sender, EventArgs e)
		{
			this.listKojin_Click();
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			this.btnSet_Click();
		}

		private void btnIfAdd_Click(object sender, EventArgs e)
		{
			this.btnIfAdd_Click();
		}

		private void btnIfInsert_Click(object sender, EventArgs e)
		{
			this.btnIfInsert_Click();
		}

		private void btnIfUpdate_Click(object sender, EventArgs e)
		{
			this.btnIfUpdate_Click();
		}

		private void btnIfDel_Click(object sender, EventArgs e)
		{
			this.btnIfDel_Click();
		}

		private void btnIfSet_Click(object sender, EventArgs e)
		{
			this.btnIfSet_Click();
		}

		private void listCondition_Click(object sender, EventArgs e)
		{
			this.listCondition_Click();
		}

		private void cmbIf_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.cmbIf_SelectedIndexChanged();
		}

		private void btnIfNext_Click(object sender, EventArgs e)
		{
			this.btnIfNext_Click();
		}

		private void btnIfBefore_Click(object sender, EventArgs e)
		{
			this.btnIfBefore_Click();
		}

		private void btnIfDelete_Click(object sender, EventArgs e)
		{
			this.btnIfDelete_Click();
		}

		private void radioIf_CheckedChanged(object sender, EventArgs e)
		{
			this.radioIf_CheckedChanged(sender);
		}

		private void btnReference_Click(object sender, EventArgs e)
		{
			this.btnReference_Click();
		}

		/// <summary>
		/// One item's calculation: a mode, a validity flag, rounding settings, and either formula
		/// tokens with their text or condition rows.
		/// </summary>
		public class Calc
		{
			public OpeKind Kind;

			/// <summary>
			/// Set only by a successful validation, or by btnSet for a non-empty subtotal; btnSet
			/// commits only when it is set.
			/// </summary>
			public bool Compile;

			public int DecimalLength;

			public int Method;

			/// <summary>
			/// Starts as the single null slot that the rest of the class treats as "no tokens".
			/// </summary>
			public frmCalc.OperatorAnaly[] OpeAnal = new frmCalc.OperatorAnaly[1];

			public string Formula = "";

			public frmCalc.ConditionStrings[] ConStr = new frmCalc.ConditionStrings[1];
		}

		/// <summary>
		/// One formula token. Checked decides whether compaction keeps it, StartPoint is its offset
		/// in the formula text, ObjKind is 0 for the database list, 1 for the shared list and -1
		/// for none, and Index points into that list.
		/// </summary>
		public class OperatorAnaly
		{
			public bool Checked;

			public string Operator;

			public OperatorKind OpeKind;

			public int StartPoint;

			public int Length;

			public int ObjKind;

			public int Index;

			public string FuncString;

			/// <summary>
			/// Holds the parsed number for Num tokens, and during reduction the running result
			/// carried by the surviving operand.
			/// </summary>
			public double Data;
		}

		/// <summary>
		/// One comparison clause. Kind 0 targets the database list and 1 the shared list, objIndex
		/// -1 means no target, Sign is a cmbSign index from 0 to 5, and AndOr is -1 for none, 0 for
		/// AND and 1 for OR.
		/// </summary>
		public class ConditionIf
		{
			public int Kind;

			public string CmpData;

			public int objIndex = -1;

			public int Sign = -1;

			public int AndOr = -1;
		}

		/// <summary>
		/// One condition row. If is -1 when unset, otherwise 0, 1 or 2 for if, else if and else.
		/// Kind chooses the assigned value: fixed text in SetData (0), a database index (1) or a
		/// shared index (2) in SetDataIndex.
		/// </summary>
		public class ConditionStrings
		{
			public int Kind;

			public int If = -1;

			public frmCalc.ConditionIf[] ConIf = new frmCalc.ConditionIf[1];

			public string SetData = "";

			public int SetDataIndex = -1;

			/// <summary>
			/// The two display lines that DspListIf caches for this row.
			/// </summary>
			public string[] ConditionString = new string[2];
		}
	}
}
