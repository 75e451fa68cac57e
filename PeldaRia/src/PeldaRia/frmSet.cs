/*
 * Edits one label definition, a My.setData, in a dialog. The Load handler fills the controls
 * either with defaults for a new label (pub_iPat 0) or from pub_objSetData (pub_iPat 1), and the
 * 設定/追加 button handler reads them back into a work copy that replaces pub_objSetData's contents
 * only after its checks pass. Between those two steps, CheckedChanged and SelectedIndexChanged
 * handlers keep dependent groups enabled or visible, and SetKind redraws the kind-specific
 * controls whenever the label kind changes. The font, formula, sequence and hemming buttons work
 * on pub_objSetData, pub_MakeSequenceNo and pub_hLabel, which this form shares with a FontDialog
 * and the child forms frmCalc, frmSequence and frmHemming. In add mode a successful save also
 * appends the label to the global MyClass.objSetDataKotei array and closes the form. Each event
 * handler only forwards to an overload without EventArgs that holds the logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using My;

namespace PeldaRia
{
    /// <summary>
    /// pub_iPat, and in change mode pub_objSetData and pub_sLblText, are read by the Load handler,
    /// so they must be assigned before the form loads; the remaining fields are the designer's
    /// controls.
    /// </summary>
    public class frmSet : Form
    {
        private System.Windows.Forms.Button btnFont;
        /// <summary>
        /// Seeded from the label by btnFont_Click; its choices go straight into pub_objSetData when
        /// the user presses OK.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDlg;
        private System.Windows.Forms.Label lblSet;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// radioVect0 stands for horizontal text (TateYoko false) and radioVect1 for vertical text
        /// (TateYoko true); both the load and the save code map the pair this way.
        /// </summary>
        private System.Windows.Forms.RadioButton radioVect0;
        private System.Windows.Forms.RadioButton radioVect1;
        private System.Windows.Forms.Button btnEnd;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox txtFontMargin;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lblFont0;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblFont1;
        private System.Windows.Forms.Label lblFont2;
        private System.Windows.Forms.Label lblFont3;
        /// <summary>
        /// When unchecked, the saved label gets yuko false and all six position fields, in mm and
        /// in dots, set to zero.
        /// </summary>
        private System.Windows.Forms.CheckBox chkYuko;
        /// <summary>
        /// When checked, the saved label gets notDsp true and its position fields zeroed in the
        /// same way as an invalid label.
        /// </summary>
        private System.Windows.Forms.CheckBox chkNotDsp;
        private System.Windows.Forms.Label lblFont4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRituY;
        private System.Windows.Forms.TextBox txtRituX;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Label name; in add mode btnSet_Click refuses a name that any existing label already
        /// uses.
        /// </summary>
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ComboBox cmbToday;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioTurn1;
        private System.Windows.Forms.RadioButton radioTurn2;
        private System.Windows.Forms.RadioButton radioTurn3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Angle in degrees, enabled only while a clockwise or counter-clockwise radio is checked;
        /// its text is reset to 0.00 every time the rotation radio changes.
        /// </summary>
        private System.Windows.Forms.TextBox txtAngle;
        private System.Windows.Forms.GroupBox grpMulti;
        private System.Windows.Forms.CheckBox chkNot;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtRow;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txtCol;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox grpAlign;
        private System.Windows.Forms.RadioButton radioHanRight;
        private System.Windows.Forms.RadioButton radioZenRight;
        private System.Windows.Forms.RadioButton radioLeft;
        private System.Windows.Forms.GroupBox grpFontAdjust;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtFontAdjust;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// radioChg1 (Tag "0") turns manual resizing on and sets ManualChg; radioChg2 (Tag "1") is
        /// its partner in the same group box, and of the two only radioChg1 is wired to
        /// radioChg_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.RadioButton radioChg2;
        private System.Windows.Forms.RadioButton radioChg1;
        /// <summary>
        /// SelectedIndex equals setData.Kind, because GetKind and GetIndex map 0 to 5 one to one:
        /// normal label, vertical address, today's date, page or sequence number, DB record count
        /// and formula, in item order.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOption;
        /// <summary>
        /// Number format list; it is a fixed list normally, but selecting its last item makes it
        /// editable, and typed text may hold only 0 . , and # characters.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbNumberFmt;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.Label lblFmt;
        private System.Windows.Forms.Label lblOutPage;
        /// <summary>
        /// Filled by SetKojinCol with running lists of sort column names; its index is saved as
        /// GroupCol, or -1 when nothing is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbGroupCol;
        private System.Windows.Forms.Label lblGroupCol;
        /// <summary>
        /// Its index goes into setData.OutPage through LabelOption.SetOutPage; indexes 1 and 2, the
        /// group first and last page, are the only ones that enable the group column combo.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOutPage;
        private System.Windows.Forms.Label lblLength;
        /// <summary>
        /// Right-alignment digit count, shown from MaxLength or MaxLengthB depending on which
        /// grpAlign radio raised radioTextAlign_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.GroupBox grpAlign1;
        private System.Windows.Forms.RadioButton radioL;
        private System.Windows.Forms.RadioButton radioC;
        private System.Windows.Forms.RadioButton radioR;
        private System.Windows.Forms.RadioButton radioLR;
        private System.Windows.Forms.GroupBox grpAlign2;
        private System.Windows.Forms.RadioButton radioTop;
        private System.Windows.Forms.RadioButton radioTB;
        private System.Windows.Forms.RadioButton radioBottom;
        private System.Windows.Forms.CheckBox chkChg1;
        private System.Windows.Forms.CheckBox chkRatioUni;
        private System.Windows.Forms.RadioButton radioLR1;
        private System.Windows.Forms.Label lblChkDigit;
        private System.Windows.Forms.GroupBox grpChkDigit;
        /// <summary>
        /// Check digit method; index 0 disables the four position radios, and a missing selection
        /// (-1) is saved as 0.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbChkDigit;
        private System.Windows.Forms.RadioButton radioChkDigit1;
        private System.Windows.Forms.RadioButton radioChkDigit2;
        private System.Windows.Forms.RadioButton radioChkDigit3;
        private System.Windows.Forms.Button btnFormula;
        private System.Windows.Forms.Label lblDspStr;
        /// <summary>
        /// Free display text, used only for kinds 0 and 1 on labels whose kata is empty; SetKind
        /// clears and disables it otherwise.
        /// </summary>
        private System.Windows.Forms.TextBox txtDspStr;
        private System.Windows.Forms.CheckBox chkTyoufuku;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Margin between rows and columns in mm, saved as ColRowMarjin; it is locked while manual
        /// resizing is on.
        /// </summary>
        private System.Windows.Forms.TextBox txtColRowMarjin;
        private System.Windows.Forms.CheckBox chkLapel;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnMakeSequence;
        private System.Windows.Forms.RadioButton radioChkDigit4;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Transparency bar from 0 to 255 that is stored inverted: Alpha is 255 minus the bar
        /// value, so the bar at 0 means Alpha 255 and the bar at 55 means Alpha 200.
        /// </summary>
        private System.Windows.Forms.TrackBar tbAlpha;
        /// <summary>
        /// Saved as AntiAlias and restored from it in change mode.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAntiAlias;
        private System.Windows.Forms.Label lblWakuY;
        private System.Windows.Forms.Label lblWakuX;
        private System.Windows.Forms.TextBox txtWakuY;
        /// <summary>
        /// Frame width in mm; left blank, btnSet_Click derives it from the label's dot extent
        /// instead.
        /// </summary>
        private System.Windows.Forms.TextBox txtWakuX;
        private System.Windows.Forms.Label lblWakuTitle;
        private System.Windows.Forms.Button btnHemming;

        //編集対象のラベル設定
        public My.setData pub_objSetData;
        /// <summary>
        /// Title shown in lblSet in change mode; add mode builds its title from the label count
        /// instead.
        /// </summary>
        public string pub_sLblText;
        //0：追加、1：変更
        public int pub_iPat;
        public int pub_iIndex;

        //オプション区分の設定
        public My.MakeSequenceNo pub_MakeSequenceNo = new My.MakeSequenceNo();
        //縁取り文字列用

        //プロパティ値保存用
        public My.hemmingLabel pub_hLabel = new My.hemmingLabel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSet()
        {
            // Creates and wires every control; none of the pub_ fields is used yet, the first
            // reads happen in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Windowロード時の処理
        /// </summary>
        private void frmSet_Load()
        {
            // Any exception while loading is swallowed, which leaves the controls partly filled
            // and skips the window menu registration at the end of the block.
            try
            {
                // Add mode replaces pub_objSetData with a fresh setData, so any object assigned
                // beforehand is not edited.
                if (this.pub_iPat == 0)
                {
                    btnSet.Text = "追加";
                    lblDspStr.Enabled = true;
                    txtDspStr.Enabled = true;
                    // A new label starts at position 0.0 with zero character and row/column
                    // margins.
                    txtX.Text = "0.0";
                    txtY.Text = "0.0";
                    txtFontMargin.Text = "0.0";
                    txtColRowMarjin.Text = "0.0";
                    radioVect0.Checked = true;
                    radioVect1.Checked = false;
                    radioChg1.Checked = false;
                    radioChg2.Checked = true;
                    // New labels start with manual resizing off (radioChg2), so the size-related
                    // options stay disabled until radioChg1 is checked.
                    chkChg1.Enabled = false;
                    chkRatioUni.Enabled = false;
                    chkLapel.Enabled = false;
                    lblWakuTitle.Enabled = false;
                    lblWakuX.Enabled = false;
                    lblWakuY.Enabled = false;
                    txtWakuX.Enabled = false;
                    txtWakuY.Enabled = false;
                    // Font scale factors default to 1.0 on both axes; btnSet_Click also turns
                    // blank or non-positive scales back into 1.00.
                    txtRituX.Text = "1.0";
                    txtRituY.Text = "1.0";
                    chkYuko.Checked = true;
                    chkNotDsp.Checked = false;
                    // The default name is "lbl" followed by the current label count, e.g. four
                    // existing labels give lbl4; the duplicate check in btnSet_Click still rejects
                    // it if a label already has that name.
                    txtName.Text = "lbl" + MyClass.objSetDataKotei.Length.ToString();
                    lblSet.Text = "lbl" + MyClass.objSetDataKotei.Length.ToString() + "のプロパティ";
                    // The new setData must exist before SetKind, FontInfo and the handlers raised
                    // below read from it, because all of them dereference pub_objSetData.
                    this.pub_objSetData = new My.setData();
                    this.pub_objSetData.str = txtName.Text;
                    // A non-empty global default font name replaces the font name the new setData
                    // starts with.
                    if (MyClass.AdjustParam.fontName != "")
                    {
                        pub_objSetData.fontName = MyClass.AdjustParam.fontName;
                    }

                    // Setting SelectedIndex from -1 to 0 raises cmbOption_SelectedIndexChanged,
                    // which already calls SetKind once before the group column list exists.
                    cmbOption.Enabled = true;
                    cmbOption.SelectedIndex = 0;
                    // The group column list has to be filled before SetKind tries to select
                    // GroupCol in it, which is why SetKind is called again right after.
                    SetKojinCol(this.cmbGroupCol);
                    SetKind();
                    // Checking radioTurn1 raises radioTurn_CheckedChanged, which disables txtAngle
                    // because that radio's Tag is "0".
                    radioTurn1.Checked = true;
                    radioTurn2.Checked = false;
                    radioTurn3.Checked = false;
                    txtAngle.Text = "0.00";
                    grpMulti.Enabled = false;
                    txtRow.Enabled = false;
                    txtCol.Enabled = false;
                    txtRow.Text = "0.00";
                    txtCol.Text = "0.00";
                    grpAlign.Visible = true;
                    grpAlign.Enabled = true;
                    radioLeft.Checked = true;
                    grpAlign1.Visible = false;
                    grpAlign2.Visible = false;
                    radioL.Checked = true;
                    radioTop.Checked = true;
                    // Shows the new label's font size, name, underline, style and colour in the
                    // font group.
                    FontInfo();
                    grpFontAdjust.Enabled = true;
                    txtFontAdjust.Text = "0";
                    //縁取り文字用
                    this.pub_hLabel = new hemmingLabel();
                }
                else if (this.pub_iPat == 1)
                {
                    lblSet.Text = pub_sLblText;
                    btnSet.Text = "設定";
                    txtName.Text = pub_objSetData.str;
                    // A non-empty kata is handled as the database case:
                    // cmbOption_SelectedIndexChanged limits such labels to kinds 0, 1 and 5, and
                    // here the name and display string are locked.
                    if (pub_objSetData.kata != "")
                    {
                        txtName.Enabled = false;
                        lblDspStr.Enabled = false;
                        txtDspStr.Enabled = false;
                        // The saved multi-record margins are shown before the branches below
                        // decide whether they may be edited.
                        txtCol.Text = pub_objSetData.RecordMarjinX.ToString("#0.00");
                        txtRow.Text = pub_objSetData.RecordMarjinY.ToString("#0.00");
                        // With KataFlag 1 the multi-record group depends only on MeisiOnlyKojin;
                        // otherwise SingleDsp and the project's PageRecordCnt decide, e.g.
                        // PageRecordCnt 1 disables the whole group and both margin boxes.
                        if (My.MyClass.MyProject.KataFlag == 1)
                        {
                            if (My.MyClass.MyProject.MeisiOnlyKojin == true)
                            {
                                grpMulti.Enabled = true;
                                chkNot.Enabled = true;
                                chkTyoufuku.Enabled = true;
                                txtRow.Enabled = false;
                                txtCol.Enabled = false;
                            }
                            else
                            {
                                grpMulti.Enabled = false;
                            }
                        }
                        else
                        {
                            if (pub_objSetData.SingleDsp == true)
                            {
                                // Assigning chkNot raises chkNot_CheckedChanged, which sets the
                                // row and column boxes; the explicit Enabled lines that follow
                                // decide the final state.
                                this.chkNot.Checked = pub_objSetData.SingleDsp;
                                this.txtRow.Enabled = false;
                                this.txtCol.Enabled = false;
                            }
                            else
                            {
                                this.chkNot.Checked = pub_objSetData.SingleDsp;
                                if (My.MyClass.MyProject.PageRecordCnt > 1)
                                {
                                    this.txtRow.Enabled = true;
                                    this.txtCol.Enabled = true;
                                }
                                else
                                {
                                    grpMulti.Enabled = false;
                                    this.txtRow.Enabled = false;
                                    this.txtCol.Enabled = false;
                                }
                            }
                        }
                        // Duplicate-record suppression is shown only for labels with a kata;
                        // others keep the checkbox's current state.
                        this.chkTyoufuku.Checked = pub_objSetData.StopRepeatData;
                    }
                    else
                    {
                        txtName.Enabled = true;
                        // Labels without a kata show the multi-record margins only for kind 5
                        // whose CalcData kind is Record1 or Condition; every other case disables
                        // them and shows 0.00.
                        if (pub_objSetData.Kind == 5)
                        {
                            if (pub_objSetData.CalcData.Kind == OpeKind.Record1 || pub_objSetData.CalcData.Kind == OpeKind.Condition)
                            {
                                grpMulti.Enabled = true;
                                txtRow.Enabled = true;
                                txtCol.Enabled = true;
                                txtCol.Text = pub_objSetData.RecordMarjinX.ToString("#0.00");
                                txtRow.Text = pub_objSetData.RecordMarjinY.ToString("#0.00");
                            }
                            else
                            {
                                grpMulti.Enabled = false;
                                txtRow.Enabled = false;
                                txtCol.Enabled = false;
                                txtRow.Text = "0.00";
                                txtCol.Text = "0.00";
                            }
                        }
                        else
                        {
                            grpMulti.Enabled = false;
                            txtRow.Enabled = false;
                            txtCol.Enabled = false;
                            txtRow.Text = "0.00";
                            txtCol.Text = "0.00";
                        }
                    }
                    // pub_hLabel is loaded from the label's hemming settings through
                    // CopyHemmingLabelObj; btnSet_Click later assigns pub_hLabel to the saved work
                    // copy.
                    CopyObject.CopyHemmingLabelObj(pub_objSetData.HemmingLabel, pub_hLabel);
                    // For the page/sequence kind, btnSet_Click writes pub_MakeSequenceNo back into
                    // MakeSeqNo.
                    pub_MakeSequenceNo = pub_objSetData.MakeSeqNo;
                    // Numbers are shown with the "#0.00" pattern, e.g. 12.5 shows as 12.50 and
                    // 0.126 as 0.13.
                    txtX.Text = pub_objSetData.pointX.ToString("#0.00");
                    txtY.Text = pub_objSetData.pointY.ToString("#0.00");
                    txtFontMargin.Text = pub_objSetData.fontMargin.ToString("#0.00");
                    txtColRowMarjin.Text = pub_objSetData.ColRowMarjin.ToString("#0.00");
                    if (pub_objSetData.TateYoko == false)
                    {
                        radioVect0.Checked = true;
                        radioVect1.Checked = false;
                    }
                    if (pub_objSetData.TateYoko == true)
                    {
                        radioVect0.Checked = false;
                        radioVect1.Checked = true;
                    }
                    // Manual resize mode hides grpAlign and locks the margin boxes; checking
                    // radioChg1 here runs radioChg_CheckedChanged at once, and that handler also
                    // ticks chkRatioUni, which is only restored from LabelRatioUniform further
                    // down.
                    if (pub_objSetData.ManualChg == true)
                    {
                        grpAlign.Visible = false;
                        radioChg1.Checked = true;
                        radioChg2.Checked = false;
                        txtFontMargin.Enabled = false;
                        txtColRowMarjin.Enabled = false;
                        // When the text size follows the mouse resize, only the ratio lock stays
                        // usable; otherwise the lapel option, both alignment groups and the frame
                        // size boxes are enabled and loaded from LineWidth and LineHeight.
                        if (pub_objSetData.LabelSizeChange == true)
                        {
                            chkRatioUni.Enabled = true;
                            chkLapel.Enabled = false;
                            grpAlign1.Enabled = false;
                            grpAlign2.Enabled = false;
                            lblWakuTitle.Enabled = false;
                            lblWakuX.Enabled = false;
                            lblWakuY.Enabled = false;
                            txtWakuX.Enabled = false;
                            txtWakuY.Enabled = false;
                        }
                        else
                        {
                            chkRatioUni.Enabled = false;
                            chkLapel.Enabled = true;
                            grpAlign1.Enabled = true;
                            grpAlign2.Enabled = true;
                            lblWakuTitle.Enabled = true;
                            lblWakuX.Enabled = true;
                            lblWakuY.Enabled = true;
                            txtWakuX.Enabled = true;
                            txtWakuY.Enabled = true;
                            txtWakuX.Text = pub_objSetData.LineWidth.ToString("#0.00");
                            txtWakuY.Text = pub_objSetData.LineHeight.ToString("#0.00");
                        }
                        // Any TextAlign up to 3 selects radioL and is also written back as 3 into
                        // pub_objSetData itself, not only into the controls.
                        if (pub_objSetData.TextAlign <= 2 || pub_objSetData.TextAlign == 3)
                        {
                            pub_objSetData.TextAlign = 3;
                            radioL.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 4)
                        {
                            radioC.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 5)
                        {
                            radioR.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 6)
                        {
                            radioLR.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 7)
                        {
                            radioLR1.Checked = true;
                        }

                        // LineAlign 0, 1 and 2 map to top, centre and bottom; any other value
                        // leaves the vertical radios as they were.
                        if (pub_objSetData.LineAlign == 0)
                        {
                            radioTop.Checked = true;
                        }
                        else if (pub_objSetData.LineAlign == 1)
                        {
                            radioTB.Checked = true;
                        }
                        else if (pub_objSetData.LineAlign == 2)
                        {
                            radioBottom.Checked = true;
                        }
                    }
                    else
                    {
                        // Fixed layout mode: only grpAlign is shown, and all manual-resize options
                        // are disabled and unchecked.
                        grpAlign.Visible = true;
                        grpAlign1.Visible = false;
                        grpAlign2.Visible = false;
                        chkChg1.Enabled = false;
                        chkRatioUni.Enabled = false;
                        chkLapel.Enabled = false;
                        lblWakuTitle.Enabled = false;
                        lblWakuX.Enabled = false;
                        lblWakuY.Enabled = false;
                        txtWakuX.Enabled = false;
                        txtWakuY.Enabled = false;
                        radioChg1.Checked = false;
                        radioChg2.Checked = true;
                        txtFontMargin.Enabled = true;
                        txtColRowMarjin.Enabled = true;
                        // TextAlign 0, or any value from 3 up, selects radioLeft and writes 3 into
                        // pub_objSetData; btnSet_Click saves 0 for radioLeft in this mode.
                        if (pub_objSetData.TextAlign == 0 || pub_objSetData.TextAlign >= 3)
                        {
                            pub_objSetData.TextAlign = 3;
                            radioLeft.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 1)
                        {
                            radioZenRight.Checked = true;
                        }
                        else if (pub_objSetData.TextAlign == 2)
                        {
                            radioHanRight.Checked = true;
                        }

                        // Rotation is disabled outside manual resize mode; radioChg_CheckedChanged
                        // enables it again once radioChg1 is checked.
                        groupBox3.Enabled = false;
                    }
                    grpFontAdjust.Enabled = true;
                    txtFontAdjust.Text = pub_objSetData.FontAdjust.ToString();
                    // Setting chkChg1 raises chkChg1_CheckedChanged, which redoes the lapel,
                    // alignment-group and frame-box states, and when the value is true it also
                    // checks radioL, replacing the horizontal alignment chosen above.
                    chkChg1.Checked = pub_objSetData.LabelSizeChange;
                    chkRatioUni.Checked = pub_objSetData.LabelRatioUniform;
                    chkLapel.Checked = pub_objSetData.LabelLapel;
                    txtRituX.Text = pub_objSetData.fontRituX.ToString("#0.00");
                    txtRituY.Text = pub_objSetData.fontRituY.ToString("#0.00");
                    chkYuko.Text = ("このﾗﾍﾞﾙは有効");
                    chkYuko.Checked = (bool)pub_objSetData.yuko;
                    chkNotDsp.Text = ("このﾗﾍﾞﾙは非表示");
                    chkNotDsp.Checked = (bool)pub_objSetData.notDsp;

                    //アルファ値
                    this.tbAlpha.Value = 255 - pub_objSetData.Alpha;
                    //アンチエイリアス
                    this.chkAntiAlias.Checked = this.pub_objSetData.AntiAlias;

                    // The group list is refilled before SetKind so GroupCol can be selected;
                    // SetKind selects it only when the index lies within the list.
                    SetKojinCol(this.cmbGroupCol);
                    cmbOption.Enabled = true;
                    // Assigning SelectedIndex raises cmbOption_SelectedIndexChanged, which checks
                    // the kind and calls SetKind; the direct call below runs SetKind again whether
                    // or not the event fired.
                    cmbOption.SelectedIndex = GetIndex(pub_objSetData.Kind);
                    SetKind();
                    // AnglePat 0 is no rotation, 1 clockwise and 2 counter-clockwise; each radio
                    // change resets the angle text, so the saved dspAngle is written after the
                    // radios are set.
                    if (pub_objSetData.AnglePat == 0)
                    {
                        radioTurn1.Checked = true;
                        radioTurn2.Checked = false;
                        radioTurn3.Checked = false;
                        txtAngle.Text = "0.00";
                    }
                    else if (pub_objSetData.AnglePat == 1)
                    {
                        radioTurn1.Checked = false;
                        radioTurn2.Checked = true;
                        radioTurn3.Checked = false;
                        txtAngle.Text = pub_objSetData.dspAngle.ToString("#0.00");
                    }
                    else if (pub_objSetData.AnglePat == 2)
                    {
                        radioTurn1.Checked = false;
                        radioTurn2.Checked = false;
                        radioTurn3.Checked = true;
                        txtAngle.Text = pub_objSetData.dspAngle.ToString("#0.00");
                    }
                    FontInfo();
                }
                // Registers this window in the application's window menu; frmSet_Closed removes
                // the entry again by this.Text.
                MyClass.FrmObj.makeWindowMenu(this);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Windowロード時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSet_Load(object sender, EventArgs e)
        {
            // Load event entry point; all of the work is in the parameterless overload.
            frmSet_Load();
        }

        /// <summary>
        /// Windowアクティブ時の処理
        /// </summary>
        private void frmSet_Activated()
        {
            // Reports every activation to MyClass.FrmObj.chkWindow, identifying the window by its
            // title.
            MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        /// <summary>
        /// Windowアクティブ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSet_Activated(object sender, EventArgs e)
        {
            frmSet_Activated();
        }

        /// <summary>
        /// Windowクローズ時の処理
        /// </summary>
        private void frmSet_Closed()
        {
            // Removes the window menu entry by title, the same key makeWindowMenu was given during
            // Load.
            MyClass.FrmObj.delWindowMenu(this.Text);
        }

        /// <summary>
        /// Windowクローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSet_Closed(object sender, EventArgs e)
        {
            frmSet_Closed();
        }

        /// <summary>
        /// フォント変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFont_Click(object sender, EventArgs e)
        {
            btnFont_Click();
        }

        /// <summary>
        /// フォント変更処理
        /// </summary>
        private void btnFont_Click()
        {
            System.Drawing.Font objFont;
            System.Drawing.Color objColor;

            // FontDspInfo fills the current font and colour from pub_objSetData at scale 1, and
            // those values seed the dialog.
            MyClass.FontDspInfo(pub_objSetData, out objFont, out objColor, 1d);

            fontDlg.Font = objFont;
            fontDlg.Color = objColor;
            fontDlg.ShowColor = true;
            fontDlg.FontMustExist = true;
            // On OK the choices are written straight into pub_objSetData rather than into a work
            // copy, so they stay on that object even if the form is then closed with Cancel.
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                pub_objSetData.fontSize = (float)fontDlg.Font.Size;
                pub_objSetData.fontName = fontDlg.Font.Name;
                // FontStyle holds only the underline flag; bold and italic are saved as separate
                // fields.
                pub_objSetData.FontStyle = fontDlg.Font.Underline;
                pub_objSetData.Bold = fontDlg.Font.Bold;
                pub_objSetData.Italic = fontDlg.Font.Italic;
                // The colour is kept by its Name, which FontInfo turns back into a Color through
                // the Color type converter.
                pub_objSetData.ColorName = fontDlg.Color.Name;
                FontInfo();
            }
        }

        /// <summary>
        /// 回転ラジオボタン変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTurn_CheckedChanged(object sender, EventArgs e)
        {
            radioTurn_CheckedChanged(sender);
        }

        /// <summary>
        /// 回転ラジオボタン変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void radioTurn_CheckedChanged(object sender)
        {
            // Both the radio being checked and the one being unchecked raise this event, so only
            // the checked one acts.
            RadioButton rb = (RadioButton)sender;
            if (rb.Checked == true)
            {
                // Tag "0" means no rotation and disables the angle box; Tags "1" and "2" enable
                // it, and in every case the text goes back to 0.00, so switching direction
                // discards an entered angle.
                if (rb.Tag.ToString() == "0")   //0：無し、1：右、２：左
                {
                    txtAngle.Enabled = false;
                }
                else
                {
                    txtAngle.Enabled = true;
                }
                txtAngle.Text = "0.00";
            }
        }

        /// <summary>
        /// テキスト揃えラジオボタン状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioTextAlign_CheckedChanged(object sender, EventArgs e)
        {
            radioTextAlign_CheckedChanged(sender);
        }

        /// <summary>
        /// テキスト揃えラジオボタン状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void radioTextAlign_CheckedChanged(object sender)
        {
            // Unlike the rotation handler, this one does not test Checked, so it also runs for the
            // radio being unchecked.
            RadioButton rb = (RadioButton)sender;
            int iWk = Convert.ToInt32(rb.Tag);
            // Tag 0 (left) clears the box, Tag 1 (full-width right) shows MaxLength and Tag 2
            // (half-width right) shows MaxLengthB; e.g. a label saved as full-width right with 5
            // shows 5, then 10 after switching to half-width right.
            if (iWk == 0)
            {
                txtLength.Text = "";
            }
            else if (iWk == 1)
            {
                txtLength.Text = pub_objSetData.MaxLength.ToString();
            }
            else if (iWk == 2)
            {
                txtLength.Text = pub_objSetData.MaxLengthB.ToString();
            }
        }



        /// <summary>
        /// 文字数と文字列調整文字数のチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFontAdjust_TextChanged(object sender, EventArgs e)
        {
            txtFontAdjust_TextChanged(sender);
        }

        /// <summary>
        /// 文字数と文字列調整文字数のチェック
        /// </summary>
        /// <param name="sender"></param>
        private void txtFontAdjust_TextChanged(object sender)
        {
            // A blank box is refilled with 0 so int.TryParse in btnSet_Click has a value;
            // assigning Text raises this handler once more, which then finds 0 and stops.
            TextBox txt = (TextBox)sender;
            if (txt.Text.Trim() == "")
            {
                txt.Text = "0";
            }
        }

        /// <summary>
        /// ﾏｳｽによる文字範囲ｻｲｽﾞ変更ラジオボタン状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioChg_CheckedChanged(object sender, EventArgs e)
        {
            radioChg_CheckedChanged(sender);
        }

        /// <summary>
        /// ﾏｳｽによる文字範囲ｻｲｽﾞ変更ラジオボタン状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void radioChg_CheckedChanged(object sender)
        {
            // The branch depends on the sender's Tag: for radioChg1 (Tag 0) checked means manual
            // resizing on and unchecked means off, and the other branch mirrors this for a sender
            // with a non-zero Tag.
            RadioButton rb = (RadioButton)sender;
            if (Convert.ToInt16(rb.Tag) == 0)
            {
                if (rb.Checked == true)
                {
                    grpAlign.Visible = false;
                    grpAlign1.Visible = true;
                    grpAlign2.Visible = true;
                    txtFontMargin.Enabled = false;
                    // The manual-mode radios are restored from the stored TextAlign 3 to 7 and
                    // LineAlign 0 to 2; other stored values leave the radios as they were.
                    if (pub_objSetData.TextAlign == 3)
                    { radioL.Checked = true; }
                    else if (pub_objSetData.TextAlign == 4)
                    { radioC.Checked = true; }
                    else if (pub_objSetData.TextAlign == 5)
                    { radioR.Checked = true; }
                    else if (pub_objSetData.TextAlign == 6)
                    { radioLR.Checked = true; }
                    else if (pub_objSetData.TextAlign == 7)
                    { radioLR1.Checked = true; }

                    if (pub_objSetData.LineAlign == 0)
                    { radioTop.Checked = true; }
                    else if (pub_objSetData.LineAlign == 1)
                    { radioTB.Checked = true; }
                    else if (pub_objSetData.LineAlign == 2)
                    { radioBottom.Checked = true; }

                    // Rotation and the text-size option become available only in manual mode.
                    groupBox3.Enabled = true;
                    chkChg1.Enabled = true;
                    // The ratio lock is enabled only while chkChg1 is checked, yet it is ticked
                    // every time manual mode is turned on; in change mode Load restores the saved
                    // value afterwards.
                    chkRatioUni.Enabled = chkChg1.Checked;
                    chkRatioUni.Checked = true;
                    if (chkChg1.Checked == true)
                    {
                        chkLapel.Enabled = false;
                        lblWakuTitle.Enabled = false;
                        lblWakuX.Enabled = false;
                        lblWakuY.Enabled = false;
                        txtWakuX.Enabled = false;
                        txtWakuY.Enabled = false;
                    }
                    else
                    {
                        chkLapel.Enabled = true;
                        lblWakuTitle.Enabled = true;
                        lblWakuX.Enabled = true;
                        lblWakuY.Enabled = true;
                        txtWakuX.Enabled = true;
                        txtWakuY.Enabled = true;
                        // With chkChg1 off, the frame boxes are prefilled with the label's current
                        // extent, the right or bottom dot coordinate minus the left or top one,
                        // converted to mm, e.g. 100 and 340 give 240 dots before conversion.
                        double LabelWidth = pub_objSetData.pointX_dot_ - pub_objSetData.pointX_dot;
                        double LabelHeight = pub_objSetData.pointY_dot_ - pub_objSetData.pointY_dot;
                        LabelWidth = MyClass.FrmLabelObj.pub_myGraph.DotToMmX(LabelWidth);
                        LabelHeight = MyClass.FrmLabelObj.pub_myGraph.DotToMmX(LabelHeight);
                        txtWakuX.Text = LabelWidth.ToString("#0.00");
                        txtWakuY.Text = LabelHeight.ToString("#0.00");
                    }
                }
                else
                {
                    // Turning manual mode off returns to the fixed alignment group and disables
                    // every manual-only option.
                    grpAlign.Visible = true;
                    grpAlign1.Visible = false;
                    grpAlign2.Visible = false;
                    txtFontMargin.Enabled = true;
                    // TextAlign 0 to 2 restore the fixed-mode radio; values 3 to 7 leave whichever
                    // radio was last checked.
                    if (pub_objSetData.TextAlign == 0)
                    {
                        radioLeft.Checked = true;
                    }
                    else if (pub_objSetData.TextAlign == 1)
                    {
                        radioZenRight.Checked = true;
                    }
                    else if (pub_objSetData.TextAlign == 2)
                    {
                        radioHanRight.Checked = true;
                    }
                    groupBox3.Enabled = false;
                    chkChg1.Enabled = false;
                    chkRatioUni.Enabled = chkChg1.Checked;
                    chkRatioUni.Checked = false;
                    chkLapel.Enabled = false;
                    lblWakuTitle.Enabled = false;
                    lblWakuX.Enabled = false;
                    lblWakuY.Enabled = false;
                    txtWakuX.Enabled = false;
                    txtWakuY.Enabled = false;
                }
            }
            else
            {
                // Same two layouts as above, reached for a sender whose Tag is not 0, with checked
                // and unchecked swapped.
                if (rb.Checked == true)
                {
                    grpAlign.Visible = true;
                    grpAlign1.Visible = false;
                    grpAlign2.Visible = false;
                    txtFontMargin.Enabled = true;
                    if (pub_objSetData.TextAlign == 0)
                    {
                        radioLeft.Checked = true;
                    }
                    else if (pub_objSetData.TextAlign == 1)
                    {
                        radioZenRight.Checked = true;
                    }
                    else if (pub_objSetData.TextAlign == 2)
                    {
                        radioHanRight.Checked = true;
                    }
                    groupBox3.Enabled = false;
                    chkChg1.Enabled = false;
                    chkRatioUni.Enabled = chkChg1.Checked;
                    chkRatioUni.Checked = false;
                    chkLapel.Enabled = false;
                }
                else
                {
                    grpAlign.Visible = false;
                    grpAlign1.Visible = true;
                    grpAlign2.Visible = true;
                    txtFontMargin.Enabled = false;
                    if (pub_objSetData.TextAlign == 3)
                    { radioL.Checked = true; }
                    else if (pub_objSetData.TextAlign == 4)
                    { radioC.Checked = true; }
                    else if (pub_objSetData.TextAlign == 5)
                    { radioR.Checked = true; }
                    else if (pub_objSetData.TextAlign == 6)
                    { radioLR.Checked = true; }
                    else if (pub_objSetData.TextAlign == 7)
                    { radioLR1.Checked = true; }

                    if (pub_objSetData.LineAlign == 0)
                    { radioTop.Checked = true; }
                    else if (pub_objSetData.LineAlign == 1)
                    { radioTB.Checked = true; }
                    else if (pub_objSetData.LineAlign == 2)
                    { radioBottom.Checked = true; }

                    groupBox3.Enabled = true;
                    chkChg1.Enabled = true;
                    chkRatioUni.Enabled = chkChg1.Checked;
                    chkRatioUni.Checked = true;
                    // The lapel option is offered only while the text size does not follow the
                    // resize.
                    if (chkChg1.Checked == true)
                    {
                        chkLapel.Enabled = false;
                    }
                    else
                    {
                        chkLapel.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// コンボボックスオプション区分の選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOption_SelectedIndexChanged(sender);
        }

        /// <summary>
        /// コンボボックスオプション区分の選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void cmbOption_SelectedIndexChanged(object sender)
        {
            // Lineup 0 blocks kind 5 (formula); the selection goes back to the stored Kind, and
            // assigning SelectedIndex raises this handler again with that index.
            ComboBox cmb = (ComboBox)sender;
            if (MyClass.Lineup == 0 && cmb.SelectedIndex == 5)
            {
                MyClass.ExceptionMessageBox(0, "Standard版は式の選択ができません",
                   "frmSet.cmbOption_SelectedIndexChanged",
                   "", MessageBoxIcon.Error);
                cmb.SelectedIndex = pub_objSetData.Kind;
                return;
            }

            // Labels with a kata accept only kinds 0, 1 and 5, e.g. choosing 2 shows the message
            // and returns to the stored Kind.
            if (pub_objSetData.kata != "" && cmb.SelectedIndex != 0 && cmb.SelectedIndex != 1 && cmb.SelectedIndex != 5)
            {
                MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀﾍﾞｰｽでは通常と住所と式のみ選択できます",
                   "frmSet.cmbOption_SelectedIndexChanged",
                   "", MessageBoxIcon.Error);
                cmb.SelectedIndex = pub_objSetData.Kind;
                return;
            }
            // SetKind fills the kind-specific controls from pub_objSetData, not from values typed
            // before the kind changed.
            SetKind();
        }

        /// <summary>
        /// 作成ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFormula_Click(object sender, EventArgs e)
        {
            btnFormula_Click();
        }

        /// <summary>
        /// 作成ボタン処理
        /// </summary>
        private void btnFormula_Click()
        {
            // frmCalc receives pub_objSetData as pub_SetData, so the formula form works on this
            // label's data.
            frmCalc ofrmCalc = new frmCalc();
            Form mdi = ofrmCalc;
            //（式）の画面を初期化
            ofrmCalc.pub_SetData = this.pub_objSetData;
            MyClass.CreateChildForm(mdi, true, 0);
            // After CreateChildForm returns, a Record1 formula enables the multi-record margin
            // fields and loads them from pub_objSetData.
            if (ofrmCalc.CalcData.Kind == OpeKind.Record1)
            {
                this.grpMulti.Enabled = true;
                this.txtRow.Enabled = true;
                this.txtCol.Enabled = true;
                this.txtCol.Text = pub_objSetData.RecordMarjinX.ToString("#0.00");
                this.txtRow.Text = pub_objSetData.RecordMarjinY.ToString("#0.00");
            }
        }

        /// <summary>
        /// ｼｰｹﾝｽ作成ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMakeSequence_Click(object sender, EventArgs e)
        {
            btnMakeSequence_Click();
        }

        /// <summary>
        /// ｼｰｹﾝｽ作成ボタン押下処理
        /// </summary>
        private void btnMakeSequence_Click()
        {
            // Lineup 0 cannot create sequence numbers, so the child form is never opened there.
            if (MyClass.Lineup == 0)
            {
                MyClass.ExceptionMessageBox(0, "Standard版はｼｰｹﾝｽNoの作成はできません",
                       "frmSet.btnMakeSequence_Click",
                       "", MessageBoxIcon.Error);
                return;
            }
            //フォームオブジェクトを生成
            frmSequence ofrmSequence = new frmSequence();
            Form mdi = ofrmSequence;
            //設定画面を初期化
            ofrmSequence.pub_frmSet = this;

            // pub_MakeSequenceNo is loaded from the label's stored MakeSeqNo before the sequence
            // form opens; frmSequence gets a reference to this form through pub_frmSet.
            CopyObject.CopyMakeSequenceNoObj(this.pub_objSetData.MakeSeqNo, this.pub_MakeSequenceNo);
            //子画面をMDI表示
            MyClass.CreateChildForm(mdi, true, 0);
        }

        /// <summary>
        /// 縁取り文字設定ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHemming_Click(object sender, EventArgs e)
        {
            btnHemming_Click();
        }

        /// <summary>
        /// 縁取り文字設定ボタン押下処理
        /// </summary>
        private void btnHemming_Click()
        {
            //フォームオブジェクトを生成
            frmHemming ofrmHemming = new frmHemming();
            Form mdi = ofrmHemming;
            // frmHemming.pub_hLabel is reached through the type name, so it is static and shared
            // by every frmHemming; it is replaced with a new hemmingLabel and loaded from this
            // form's pub_hLabel before the child opens.
            frmHemming.pub_hLabel = new My.hemmingLabel();
            CopyObject.CopyHemmingLabelObj(this.pub_hLabel, frmHemming.pub_hLabel);
            //子画面をMDI表示
            MyClass.CreateChildForm(mdi, true, 0);
            //縁取り文字用
            if (frmHemming.pub_hLabel != null)
            {
                // The result is copied back into pub_hLabel only when frmHemming left its
                // pub_hLabel non-null.
                CopyObject.CopyHemmingLabelObj(frmHemming.pub_hLabel, this.pub_hLabel);
            }
        }

        /// <summary>
        /// ﾏｳｽで範囲の変更ﾁｪｯｸ状態の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkChg1_CheckedChanged(object sender, EventArgs e)
        {
            chkChg1_CheckedChanged(sender);
        }

        /// <summary>
        /// ﾏｳｽで範囲の変更ﾁｪｯｸ状態の変更
        /// </summary>
        /// <param name="sender"></param>
        private void chkChg1_CheckedChanged(object sender)
        {
            // Checked means the mouse resize also scales the text: the ratio lock becomes
            // available, while the lapel option, both alignment groups and the frame boxes are
            // disabled and horizontal alignment is forced to left.
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked == true)
            {
                chkRatioUni.Enabled = true;
                chkLapel.Enabled = false;
                grpAlign1.Enabled = false;
                grpAlign2.Enabled = false;
                lblWakuTitle.Enabled = false;
                lblWakuX.Enabled = false;
                lblWakuY.Enabled = false;
                txtWakuX.Enabled = false;
                txtWakuY.Enabled = false;
                radioL.Checked = true;
            }
            else
            {
                // Unchecked reverses this: the frame keeps its own size, so the lapel option,
                // alignment groups and frame boxes are enabled again.
                chkRatioUni.Enabled = false;
                chkLapel.Enabled = true;
                grpAlign1.Enabled = true;
                grpAlign2.Enabled = true;
                lblWakuTitle.Enabled = true;
                lblWakuX.Enabled = true;
                lblWakuY.Enabled = true;
                txtWakuX.Enabled = true;
                txtWakuY.Enabled = true;
            }
        }

        /// <summary>
        /// 表示フォーマット選択の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNumberFmt_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbNumberFmt_SelectedIndexChanged();
        }

        /// <summary>
        /// 表示フォーマット選択の処理
        /// </summary>
        private void cmbNumberFmt_SelectedIndexChanged()
        {
            // Only the last item, the plain "0" pattern, makes the combo editable for a custom
            // format; with the designer's 14 items that is index 13.
            if (cmbNumberFmt.SelectedIndex == this.cmbNumberFmt.Items.Count - 1)
            {
                cmbNumberFmt.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                cmbNumberFmt.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// 表示フォーマット選択のﾌｫｰｶｽが外れた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNumberFmt_LostFocus(object sender, EventArgs e)
        {
            cmbNumberFmt_LostFocus();
        }

        /// <summary>
        /// 表示フォーマット選択のﾌｫｰｶｽが外れた時の処理
        /// </summary>
        private void cmbNumberFmt_LostFocus()
        {
            try
            {
                // Every character must be 0, period, comma or #, e.g. "#,##0.00" passes and "##0%"
                // fails at the percent sign; a failure returns the combo to a fixed list with no
                // selection, discarding the typed text.
                for (int i = 0; i < cmbNumberFmt.Text.Length; i++)
                {
                    char cWk = cmbNumberFmt.Text[i];
                    if (cWk != '0' && cWk != '.' && cWk != ',' && cWk != '#')
                    {
                        MyClass.ExceptionMessageBox(0, "入力文字が無効です",
                                "frmSet.cmbNumberFmt_LostFocus-0",
                                "", System.Windows.Forms.MessageBoxIcon.Error);
                        cmbNumberFmt.DropDownStyle = ComboBoxStyle.DropDownList;
                        cmbNumberFmt.SelectedIndex = -1;
                        break;
                    }
                }
            }
            catch
            {
                MyClass.ExceptionMessageBox(0, "入力文字が無効です",
                        "frmSet.cmbNumberFmt_LostFocus-1",
                        "", System.Windows.Forms.MessageBoxIcon.Error);
                cmbNumberFmt.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbNumberFmt.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// ｸﾞﾙｰﾌﾟ選択の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbGroupCol_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbGroupCol_SelectedIndexChanged();
        }

        /// <summary>
        /// ｸﾞﾙｰﾌﾟ選択の処理
        /// </summary>
        private void cmbGroupCol_SelectedIndexChanged()
        {
            // The tool tip names the selected column list, which is the grouping order.
            toolTip.SetToolTip(this.cmbGroupCol, cmbGroupCol.Text + "の順番でグループ化されます");
        }

        /// <summary>
        /// 表示ﾍﾟｰｼﾞの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbOutPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOutPage_SelectedIndexChanged();
        }

        /// <summary>
        /// 表示ﾍﾟｰｼﾞの処理
        /// </summary>
        private void cmbOutPage_SelectedIndexChanged()
        {
            // Indexes 1 and 2 are the only ones that use a group column; any other index disables
            // it and clears the selection, so GroupCol is saved as -1.
            if (this.cmbOutPage.SelectedIndex == 1 ||
                this.cmbOutPage.SelectedIndex == 2
                )
            {
                this.cmbGroupCol.Enabled = true;
                this.lblGroupCol.Enabled = true;
            }
            else
            {
                this.cmbGroupCol.Enabled = false;
                this.lblGroupCol.Enabled = false;
                this.cmbGroupCol.SelectedIndex = -1;
            }

        }

        /// <summary>
        /// 設定に登録ボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            btnSet_Click();
        }

        /// <summary>
        /// 設定に登録ボタンの処理
        /// </summary>
        private void btnSet_Click()
        {
            int iCheckStatus = 0;
            int i;
            // cnt becomes 1 on every early return and on any exception; the finally block closes
            // the form only when it is still 0 in add mode.
            int cnt = 0;
            // All edits go into this work copy, and pub_objSetData is overwritten only near the
            // end, so an early return or exception leaves it as it was.
            My.setData objSetData = new My.setData();
            try
            {
                // The wait cursor is reset in the finally block on every path.
                this.Cursor = Cursors.WaitCursor;
                //プロパティ
                CopyObject.CopyLabelObj(this.pub_objSetData, objSetData, 2);

                //縁取り文字
                objSetData.HemmingLabel = pub_hLabel;

                // Add mode only: the save is refused while the common-data bulk registration form
                // is open, and refused for a trimmed name equal to the str of any existing label.
                if (this.pub_iPat == 0)
                {
                    //共通ﾃﾞｰﾀ一括登録画面が開いている時は追加しない
                    if (MyClass.FrmObj.pub_frmSetComData != null && (MyClass.FrmObj.pub_frmSetComData.IsDisposed == false))
                    {
                        MyClass.ExceptionMessageBox(0, "共通ﾃﾞｰﾀ一括登録画面を閉じてからやり直して下さい",
                        "frmSet.btnSet_Click",
                        "", System.Windows.Forms.MessageBoxIcon.Information);
                        cnt = 1;
                        return;
                    }

                    for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
                    {
                        if (txtName.Text.Trim() == MyClass.objSetDataKotei[i].str)
                        {
                            MyClass.ExceptionMessageBox(0, "同じ名前のﾗﾍﾞﾙがあります。名前を変えて下さい",
                            "frmSet.btnSet_Click",
                            "", System.Windows.Forms.MessageBoxIcon.Information);
                            cnt = 1;
                            return;
                        }
                    }
                }

                if (this.chkYuko.Checked)
                {
                    objSetData.yuko = true;
                }
                else
                {
                    objSetData.yuko = false;
                    objSetData.pointX = 0.0d;
                    objSetData.pointX_dot = 0.0d;
                    objSetData.pointX_dot_ = 0.0d;
                    objSetData.pointY = 0.0d;
                    objSetData.pointY_dot = 0.0d;
                    objSetData.pointY_dot_ = 0.0d;
                }

                // Hidden labels also lose their position; pointX and pointY are read again from
                // txtX and txtY just below whenever those boxes are not blank, while the dot
                // fields keep the zero set here.
                if (chkNotDsp.Checked)
                {
                    objSetData.notDsp = true;
                    objSetData.pointX = 0.0d;
                    objSetData.pointX_dot = 0.0d;
                    objSetData.pointX_dot_ = 0.0d;
                    objSetData.pointY = 0.0d;
                    objSetData.pointY_dot = 0.0d;
                    objSetData.pointY_dot_ = 0.0d;
                }
                else
                {
                    objSetData.notDsp = false;
                }

                if (txtX.Text.Trim() != "")
                {
                    objSetData.pointX = Convert.ToDouble(txtX.Text.Trim());
                }
                if (txtY.Text.Trim() != "")
                {
                    objSetData.pointY = Convert.ToDouble(txtY.Text.Trim());
                }
                if (txtFontMargin.Text.Trim() != "")
                {
                    objSetData.fontMargin = Convert.ToDouble(txtFontMargin.Text.Trim());
                }
                if (this.txtColRowMarjin.Text.Trim() != "")
                {
                    objSetData.ColRowMarjin = Convert.ToDouble(txtColRowMarjin.Text.Trim());
                }
                // Scale factors must be positive: blank, zero or negative input is replaced with
                // 1.00 in the box before it is read, e.g. -2 becomes 1.00.
                if (txtRituX.Text.Trim() == "")
                {
                    txtRituX.Text = "1.00";
                }
                if (Convert.ToDouble(txtRituX.Text.Trim()) <= 0)
                {
                    txtRituX.Text = "1.00";
                }
                objSetData.fontRituX = Convert.ToDouble(txtRituX.Text.Trim());

                if (txtRituY.Text.Trim() == "")
                {
                    txtRituY.Text = "1.00";
                }
                if (Convert.ToDouble(txtRituY.Text.Trim()) <= 0)
                {
                    txtRituY.Text = "1.00";
                }
                objSetData.fontRituY = Convert.ToDouble(txtRituY.Text.Trim());
                // If neither direction radio is checked, TateYoko keeps the copied value.
                if (radioVect0.Checked)
                {
                    objSetData.TateYoko = false;
                }
                if (radioVect1.Checked)
                {
                    objSetData.TateYoko = true;
                }

                // ManualChg simply follows radioChg1.
                objSetData.ManualChg = radioChg1.Checked;


                // This comparison must run before LabelSizeChange is overwritten below: toggling
                // chkChg1 resets both line scale factors to 1.0, while an unchanged box keeps
                // them.
                if (objSetData.LabelSizeChange != chkChg1.Checked)
                {
                    objSetData.lineRituX = 1.0d;
                    objSetData.lineRituY = 1.0d;
                }



                // A blank frame width is derived from the label's dot extent and converted to mm,
                // e.g. dots 100 to 340 give LineWidth_dot 240; a typed width in mm is converted to
                // dots instead.
                if (txtWakuX.Text.Trim() == "")
                {
                    objSetData.LineWidth_dot = objSetData.pointX_dot_ - objSetData.pointX_dot;
                    objSetData.LineWidth = MyClass.FrmLabelObj.pub_myGraph.DotToMmX(objSetData.LineWidth_dot);
                }
                else
                {
                    objSetData.LineWidth = Convert.ToDouble(txtWakuX.Text.Trim());
                    objSetData.LineWidth_dot = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(objSetData.LineWidth);
                }
                // Frame height follows the same rule as width, with the blank case derived from
                // the vertical dot extent.
                if (txtWakuY.Text.Trim() == "")
                {
                    objSetData.LineHeight_dot = objSetData.pointY_dot_ - objSetData.pointY_dot;
                    objSetData.LineHeight = MyClass.FrmLabelObj.pub_myGraph.DotToMmX(objSetData.LineHeight_dot);
                }
                else
                {
                    objSetData.LineHeight = Convert.ToDouble(txtWakuY.Text.Trim());
                    objSetData.LineHeight_dot = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(objSetData.LineHeight);

                }
                //マウスで範囲を広げる用
                objSetData.LabelSizeChange = chkChg1.Checked;
                objSetData.LabelRatioUniform = chkRatioUni.Checked;
                objSetData.LabelLapel = chkLapel.Checked;

                // The name is saved as typed, without Trim.
                objSetData.str = txtName.Text;
                // GetKind maps the combo index to Kind and turns a missing selection into 0.
                objSetData.Kind = GetKind(cmbOption.SelectedIndex);
                objSetData.GroupCol = cmbGroupCol.SelectedIndex;

                // OutPage is passed by ref so LabelOption.SetOutPage can assign it from the combo
                // index.
                My.LabelOption.SetOutPage(ref objSetData.OutPage, cmbOutPage.SelectedIndex);
                // Per kind: 0 and 1 keep the display string only for labels without kata and 0
                // also keeps the number format; 2 needs a date or time format; 3 takes the current
                // page; 4 and 5 hand the work copy to LabelOption with MyClass.dbNum.
                if (cmbOption.SelectedIndex == 0)
                {
                    objSetData.sYmdFmt = "";
                    objSetData.NumberFormat = cmbNumberFmt.Text;
                    if (objSetData.kata == "")
                    {
                        objSetData.sData = txtDspStr.Text;
                    }
                }
                else if (cmbOption.SelectedIndex == 1)
                {
                    objSetData.sYmdFmt = "";
                    objSetData.NumberFormat = "";
                    if (objSetData.kata == "")
                    {
                        objSetData.sData = txtDspStr.Text;
                    }
                }
                else if (cmbOption.SelectedIndex == 2)
                {
                    // A date label without a chosen format stops the save here with cnt set to 1,
                    // so the form stays open.
                    if (cmbToday.SelectedIndex == -1)
                    {
                        MyClass.ExceptionMessageBox(0, "表示ﾌｫｰﾏｯﾄを選択して下さい",
                        "frmSet.btnSet_Click",
                        "", System.Windows.Forms.MessageBoxIcon.Information);
                        cnt = 1;
                        return;
                    }
                    objSetData.sYmdFmt = cmbToday.Text;
                    objSetData.NumberFormat = "";
                }
                else if (cmbOption.SelectedIndex == 3)
                {
                    objSetData.sYmdFmt = "";
                    objSetData.NumberFormat = cmbNumberFmt.Text;
                    // The page number stored is nowPage plus one, e.g. nowPage 2 stores "3"; the
                    // sequence settings edited through frmSequence are attached before SetPageSub
                    // runs.
                    objSetData.sData = ((MyClass.nowPage) + 1).ToString();
                    objSetData.MakeSeqNo = this.pub_MakeSequenceNo;
                    My.LabelOption.SetPageSub(objSetData);
                }
                else if (cmbOption.SelectedIndex == 4)
                {
                    objSetData.sYmdFmt = "";
                    objSetData.NumberFormat = cmbNumberFmt.Text;
                    //計算式を組む
                    My.LabelOption.CalcAll(objSetData, MyClass.dbNum);
                }
                else if (cmbOption.SelectedIndex == 5)
                {
                    objSetData.sYmdFmt = "";
                    objSetData.NumberFormat = cmbNumberFmt.Text;
                    //オペレータ保管工程と関数番号取得を行う
                    My.LabelOption.SetFuncData(objSetData, MyClass.dbNum);
                }

                // A missing check digit selection (-1) is saved as 0.
                objSetData.ChkDigitKind = cmbChkDigit.SelectedIndex;
                if (objSetData.ChkDigitKind == -1)
                {
                    objSetData.ChkDigitKind = 0;
                }
                // The position radios map to ChkDigitKeta 0 to 3 in order, and 0 is also saved
                // when none is checked.
                if (this.radioChkDigit1.Checked)
                {
                    objSetData.ChkDigitKeta = 0;
                }
                else if (this.radioChkDigit2.Checked)
                {
                    objSetData.ChkDigitKeta = 1;
                }
                else if (this.radioChkDigit3.Checked)
                {
                    objSetData.ChkDigitKeta = 2;
                }
                else if (this.radioChkDigit4.Checked)
                {
                    objSetData.ChkDigitKeta = 3;
                }
                else
                {
                    objSetData.ChkDigitKeta = 0;
                }

                // The sign of Angle carries the direction while dspAngle stays positive for
                // display, e.g. clockwise 30 gives Angle 30 and counter-clockwise 30 gives Angle
                // -30; text that does not parse gives 0.
                if (radioTurn1.Checked)
                {
                    objSetData.AnglePat = 0;
                    objSetData.dspAngle = 0;
                    objSetData.Angle = 0;
                }
                if (radioTurn2.Checked)
                {
                    objSetData.AnglePat = 1;
                    double.TryParse(txtAngle.Text.Trim(), out objSetData.dspAngle);
                    objSetData.Angle = objSetData.dspAngle;
                }
                else if (radioTurn3.Checked)
                {
                    objSetData.AnglePat = 2;
                    double.TryParse(txtAngle.Text.Trim(), out objSetData.dspAngle);
                    objSetData.Angle = -objSetData.dspAngle;
                }
                // A rotated label keeps equal X and Y scales: fontRituX 1.5 with fontRituY 1.0 at
                // angle 30 saves Y as 1.5 and shows 1.50 in the box.
                if (objSetData.dspAngle != 0 && objSetData.fontRituX != objSetData.fontRituY)
                {
                    objSetData.fontRituY = objSetData.fontRituX;
                    this.txtRituY.Text = objSetData.fontRituY.ToString("#0.00");
                }

                // With single display on, the margins keep the copied values; otherwise they are
                // parsed, and text that does not parse stores 0.
                if (chkNot.Checked)
                {
                    objSetData.SingleDsp = chkNot.Checked;
                }
                else
                {
                    objSetData.SingleDsp = chkNot.Checked;
                    double.TryParse(txtCol.Text, out objSetData.RecordMarjinX);
                    double.TryParse(txtRow.Text, out objSetData.RecordMarjinY);
                }
                objSetData.StopRepeatData = this.chkTyoufuku.Checked;

                try
                {
                    // Manual mode saves TextAlign 3 to 7 and LineAlign 0 to 2; fixed mode saves
                    // TextAlign 0 to 2 together with the right-alignment digit counts.
                    if (radioChg1.Checked)
                    {
                        if (radioL.Checked)
                        { objSetData.TextAlign = 3; }
                        else if (radioC.Checked)
                        { objSetData.TextAlign = 4; }
                        else if (radioR.Checked)
                        { objSetData.TextAlign = 5; }
                        else if (radioLR.Checked)
                        { objSetData.TextAlign = 6; }
                        else if (radioLR1.Checked)
                        { objSetData.TextAlign = 7; }

                        if (radioTop.Checked)
                        { objSetData.LineAlign = 0; }
                        else if (radioTB.Checked)
                        { objSetData.LineAlign = 1; }
                        else if (radioBottom.Checked)
                        { objSetData.LineAlign = 2; }
                    }
                    else
                    {
                        if (radioLeft.Checked)
                        {
                            objSetData.TextAlign = 0;
                            objSetData.MaxLength = 0;
                            objSetData.MaxLengthB = 0;
                        }
                        else if (radioZenRight.Checked)
                        {
                            // Full-width right stores the half-width count as twice the digit
                            // count, e.g. 5 gives MaxLength 5 and MaxLengthB 10, whereas
                            // half-width right gives 5 and 5 and left gives 0 and 0.
                            objSetData.TextAlign = 1;
                            int.TryParse(this.txtLength.Text, out objSetData.MaxLength);
                            objSetData.MaxLengthB = objSetData.MaxLength * 2;
                        }
                        else if (radioHanRight.Checked)
                        {
                            objSetData.TextAlign = 2;
                            int.TryParse(this.txtLength.Text, out objSetData.MaxLength);
                            objSetData.MaxLengthB = objSetData.MaxLength;
                        }
                    }
                }
                catch
                {
                    objSetData.MaxLength = 0;
                    objSetData.MaxLengthB = 0;
                }
                //アルファ値
                objSetData.Alpha = 255 - tbAlpha.Value;
                //アンチエイリアス
                objSetData.AntiAlias = this.chkAntiAlias.Checked;

                // txtFontAdjust_TextChanged keeps the box non-blank, and text that does not parse
                // gives 0.
                int.TryParse(this.txtFontAdjust.Text, out objSetData.FontAdjust);

                // Only here does the work copy reach pub_objSetData, the object this form was
                // given or created in Load.
                CopyObject.CopyLabelObj(objSetData, pub_objSetData, 2);

                // A new label is appended to MyClass.objSetDataKotei only after all fields are
                // set.
                if (pub_iPat == 0)
                {
                    addData(pub_objSetData);
                }

                // Refreshes the label list in the main label window while it is open; the
                // labelDelete object is created only to call comListKosin and is disposed straight
                // away.
                if (MyClass.FrmLabelObj != null && (MyClass.FrmLabelObj.IsDisposed == false))
                {
                    labelDelete o_labelDelete = new labelDelete(MyClass.FrmLabelObj.chkListCom);
                    o_labelDelete.comListKosin();
                    o_labelDelete.Dispose();
                }

                // addData puts the new label last in objSetDataKotei, so the last list item is
                // ticked and the label's Checked flag set to match.
                if (pub_iPat == 0)
                {
                    pub_objSetData.Checked = true;
                    MyClass.FrmLabelObj.chkListCom.SetItemChecked(MyClass.FrmLabelObj.chkListCom.Items.Count - 1, true);
                }

                // Records an undo history point, updates the toolbar buttons and sets
                // LabelDrawTiming; these steps run only when nothing above threw, since an
                // exception jumps to the catch.
                My.HistoryManagement.MakeObjHistory();
                frmLabel.ToolUpdateButtonEnabled();
                MyClass.LabelDrawTiming = 1;
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message,
                       "frmSet.btnSet_Click",
                       "", MessageBoxIcon.Error);
                cnt = 1;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                if (pub_iPat == 0 && cnt == 0)
                {
                    // Add mode closes after a successful save; change mode leaves the form open
                    // for further edits.
                    MyClass.WhenMakeNewObjectClosedToUndoMenu();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 表示は1つﾁｪｯｸ状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNot_CheckedChanged(object sender, EventArgs e)
        {
            chkNot_CheckedChanged(sender);
        }

        /// <summary>
        /// 表示は1つﾁｪｯｸ状態変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        private void chkNot_CheckedChanged(object sender)
        {
            // Showing a value once per page makes the row and column margins meaningless, so they
            // are disabled while chkNot is checked.
            CheckBox chk = (CheckBox)sender;
            if (chk.Checked == true)
            {
                this.txtRow.Enabled = false;
                this.txtCol.Enabled = false;
            }
            else
            {
                this.txtRow.Enabled = true;
                this.txtCol.Enabled = true;
            }
        }

        /// <summary>
        /// コンボボックスﾁｪｯｸﾃﾞｼﾞｯﾄの選択時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChkDigit_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbChkDigit_SelectedIndexChanged();
        }

        /// <summary>
        /// コンボボックスﾁｪｯｸﾃﾞｼﾞｯﾄの選択時の処理
        /// </summary>
        private void cmbChkDigit_SelectedIndexChanged()
        {
            // Index 0 means no check digit, so all four position radios are disabled; every other
            // method enables them.
            if (this.cmbChkDigit.SelectedIndex == 0)
            {
                this.radioChkDigit1.Enabled = false;
                this.radioChkDigit2.Enabled = false;
                this.radioChkDigit3.Enabled = false;
                this.radioChkDigit4.Enabled = false;
            }
            else
            {
                this.radioChkDigit1.Enabled = true;
                this.radioChkDigit2.Enabled = true;
                this.radioChkDigit3.Enabled = true;
                this.radioChkDigit4.Enabled = true;
            }
        }

        /// <summary>
        /// 表示ﾌｫｰﾏｯﾄの設定
        /// </summary>
        /// <returns></returns>
        private ComboBoxStyle SetCmbNumberFmt()
        {
            // Returns an editable style when NumberFormat consists of '0' characters only, e.g.
            // "000"; any other character, as in "##0", gives the fixed list, matching
            // cmbNumberFmt_SelectedIndexChanged where the "0" item makes the combo editable.
            int i;
            for (i = 0; i < pub_objSetData.NumberFormat.Length; i++)
            {
                if (pub_objSetData.NumberFormat[i] != '0')
                {
                    break;
                }
            }
            if (i == pub_objSetData.NumberFormat.Length)
            {
                return ComboBoxStyle.DropDown;
            }
            else
            {
                return ComboBoxStyle.DropDownList;
            }
        }

        /// <summary>
        /// ﾁｪｯｸﾃﾞｼﾞｯﾄの表示設定
        /// </summary>
        private void SetChkDigit()
        {
            // Calling the handler directly covers the case where SelectedIndex did not change and
            // no event was raised, so the position radios still get the right enabled state.
            grpChkDigit.Enabled = true;
            cmbChkDigit.SelectedIndex = pub_objSetData.ChkDigitKind;
            System.EventArgs e = new System.EventArgs();
            cmbChkDigit_SelectedIndexChanged(cmbChkDigit, e);
            // ChkDigitKeta 0 to 3 checks one radio each; any other value leaves the radios as they
            // were.
            if (pub_objSetData.ChkDigitKeta == 0)
            {
                radioChkDigit1.Checked = true;
                radioChkDigit2.Checked = false;
                radioChkDigit3.Checked = false;
                radioChkDigit4.Checked = false;
            }
            else if (pub_objSetData.ChkDigitKeta == 1)
            {
                radioChkDigit1.Checked = false;
                radioChkDigit2.Checked = true;
                radioChkDigit3.Checked = false;
                radioChkDigit4.Checked = false;
            }
            else if (pub_objSetData.ChkDigitKeta == 2)
            {
                radioChkDigit1.Checked = false;
                radioChkDigit2.Checked = false;
                radioChkDigit3.Checked = true;
                radioChkDigit4.Checked = false;
            }
            else if (pub_objSetData.ChkDigitKeta == 3)
            {
                radioChkDigit1.Checked = false;
                radioChkDigit2.Checked = false;
                radioChkDigit3.Checked = false;
                radioChkDigit4.Checked = true;
            }
        }

        /// <summary>
        /// 一部ﾗﾍﾞﾙの情報表示
        /// </summary>
        private void SetKind()
        {
            // Catch-all: an OutPage or ChkDigitKind outside the combo's range makes SelectedIndex
            // throw, which leaves the remaining kind controls unchanged.
            try
            {
                cmbOutPage.Enabled = true;
                lblOutPage.Enabled = true;
                // OutPage is restored first, and GroupCol is selected only when it lies within the
                // list that SetKojinCol filled.
                cmbOutPage.SelectedIndex = pub_objSetData.OutPage;
                if (this.cmbOutPage.SelectedIndex == 1 || this.cmbOutPage.SelectedIndex == 2)
                {
                    this.cmbGroupCol.Enabled = true;
                    this.lblGroupCol.Enabled = true;
                    if (this.cmbGroupCol.Items.Count > pub_objSetData.GroupCol)
                    {
                        this.cmbGroupCol.SelectedIndex = pub_objSetData.GroupCol;
                    }
                }
                else
                {
                    this.cmbGroupCol.Enabled = false;
                    this.lblGroupCol.Enabled = false;
                }
                // Each kind enables its own controls: number format for 0, 3, 4 and 5, the date
                // list for 2, the check digit group for 0 and 3, the sequence button for 3 and the
                // formula button for 5.
                if (cmbOption.SelectedIndex == 0)
                {
                    lblInfo.Text = "";
                    lblFmt.Enabled = true;
                    cmbToday.Enabled = false;
                    cmbNumberFmt.Enabled = true;
                    // The combo style is chosen before Text is assigned, so a stored format made
                    // only of '0' characters is shown in an editable combo.
                    cmbNumberFmt.DropDownStyle = SetCmbNumberFmt();
                    cmbNumberFmt.Text = pub_objSetData.NumberFormat;
                    btnFormula.Enabled = false;
                    btnMakeSequence.Enabled = false;
                    this.SetChkDigit();
                    // Labels with a kata take their text from the database case, so the display
                    // string is cleared and locked.
                    if (pub_objSetData.kata != "")
                    {
                        lblDspStr.Enabled = false;
                        txtDspStr.Enabled = false;
                        txtDspStr.Text = "";
                    }
                    else
                    {
                        lblDspStr.Enabled = true;
                        txtDspStr.Enabled = true;
                        txtDspStr.Text = pub_objSetData.sData;
                    }
                }
                else if (cmbOption.SelectedIndex == 1)
                {
                    // Kind 1 shows a hint that in vertical writing digits become kanji numerals
                    // and long-vowel marks become vertical bars.
                    lblInfo.Text = "縦書き時に数字を漢数字にーを｜にします";
                    lblFmt.Enabled = false;
                    cmbToday.Enabled = false;
                    cmbNumberFmt.Enabled = false;
                    btnFormula.Enabled = false;
                    btnMakeSequence.Enabled = false;
                    grpChkDigit.Enabled = false;
                    if (pub_objSetData.kata != "")
                    {
                        lblDspStr.Enabled = false;
                        txtDspStr.Enabled = false;
                        txtDspStr.Text = "";
                    }
                    else
                    {
                        lblDspStr.Enabled = true;
                        txtDspStr.Enabled = true;
                        txtDspStr.Text = pub_objSetData.sData;
                    }
                }
                else if (cmbOption.SelectedIndex == 2)
                {
                    lblInfo.Text = "";
                    lblFmt.Enabled = true;
                    cmbToday.Enabled = true;
                    // cmbToday is a fixed list, so the stored format shows only when it equals one
                    // of its items.
                    this.cmbToday.Text = pub_objSetData.sYmdFmt;
                    cmbNumberFmt.Enabled = false;
                    btnFormula.Enabled = false;
                    btnMakeSequence.Enabled = false;
                    grpChkDigit.Enabled = false;
                    lblDspStr.Enabled = false;
                    txtDspStr.Enabled = false;
                    txtDspStr.Text = "";
                }
                else if (cmbOption.SelectedIndex == 3)
                {
                    lblInfo.Text = "";
                    lblFmt.Enabled = true;
                    cmbToday.Enabled = false;
                    cmbNumberFmt.Enabled = true;
                    cmbNumberFmt.DropDownStyle = SetCmbNumberFmt();
                    cmbNumberFmt.Text = pub_objSetData.NumberFormat;
                    btnFormula.Enabled = false;
                    btnMakeSequence.Enabled = true;
                    this.SetChkDigit();
                    lblDspStr.Enabled = false;
                    txtDspStr.Enabled = false;
                    txtDspStr.Text = "";
                }
                else if (cmbOption.SelectedIndex == 4)
                {
                    lblInfo.Text = "";
                    lblFmt.Enabled = true;
                    cmbToday.Enabled = false;
                    cmbNumberFmt.Enabled = true;
                    cmbNumberFmt.DropDownStyle = SetCmbNumberFmt();
                    cmbNumberFmt.Text = pub_objSetData.NumberFormat;
                    btnFormula.Enabled = false;
                    btnMakeSequence.Enabled = false;
                    grpChkDigit.Enabled = false;
                    lblDspStr.Enabled = false;
                    txtDspStr.Enabled = false;
                    txtDspStr.Text = "";
                }
                else if (cmbOption.SelectedIndex == 5)
                {
                    lblInfo.Text = "";
                    lblFmt.Enabled = true;
                    cmbToday.Enabled = false;
                    cmbNumberFmt.Enabled = true;
                    cmbNumberFmt.DropDownStyle = SetCmbNumberFmt();
                    cmbNumberFmt.Text = pub_objSetData.NumberFormat;
                    btnFormula.Enabled = true;
                    btnMakeSequence.Enabled = false;
                    grpChkDigit.Enabled = false;
                    lblDspStr.Enabled = false;
                    txtDspStr.Enabled = false;
                    txtDspStr.Text = "";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// ｿｰﾄ対象の個人ﾃﾞｰﾀ列をｸﾞﾙｰﾌﾟ選択に設定
        /// </summary>
        public static void SetKojinCol(System.Windows.Forms.ComboBox in_cmb)
        {
            // Each item is the running '/'-joined list of sort column names, so item n groups by
            // the first n+1 sort keys, e.g. sort indexes 2, 0, 3 over names A, B, C at 1 to 3 give
            // "B" and "B/C"; 0 is skipped and value v picks objSetDataKojin[v - 1].
            int i;
            string s = "";
            in_cmb.Items.Clear();
            // ExcelFile "@" takes the sort pattern from MyClass.DBData.ListSort; any other value
            // uses MyClass.objDb.
            if (MyClass.MyProject.ExcelFile == "@")
            {
                for (i = 0; i < MyClass.DBData.ListSort.sortpatSelIndex.Length; i++)
                {
                    if (MyClass.DBData.ListSort.sortpatSelIndex[i] > 0)
                    {
                        s += MyClass.objSetDataKojin[MyClass.DBData.ListSort.sortpatSelIndex[i] - 1].str;
                        in_cmb.Items.Add(s);
                        s += "/";
                    }
                }
            }
            else
            {
                for (i = 0; i < MyClass.objDb.sortpatSelIndex.Length; i++)
                {
                    if (MyClass.objDb.sortpatSelIndex[i] > 0)
                    {
                        s += MyClass.objSetDataKojin[MyClass.objDb.sortpatSelIndex[i] - 1].str;
                        in_cmb.Items.Add(s);
                        s += "/";
                    }
                }
            }
        }

        /// <summary>
        /// 列番号ﾁｪｯｸ
        /// </summary>
        /// <param name="in_dim"></param>
        /// <param name="in_SetData"></param>
        /// <returns></returns>
        private int ChkNumber(int in_dim, setData in_SetData)
        {
            // Returns 0 when every non-blank cell of column in_dim over the first AllRecCount
            // records converts to a double, and -1 when one does not or when in_dim is negative;
            // the first failing cell ends the scan through the exception.
            int i;
            int flg = 0;
            try
            {
                //対象ﾃﾞｰﾀ列がMinus値なら一切ﾁｪｯｸしない
                if (in_dim < 0) { return -1; }
                for (i = 0; i < MyClass.AllRecCount; i++)
                {
                    if (MyClass.dbKojinInput.dbKojinData[i, in_dim].Trim() == "")
                    {

                    }
                    else
                    {
                        Convert.ToDouble(MyClass.dbKojinInput.dbKojinData[i, in_dim]);
                    }
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                flg = -1;
            }
            return flg;
        }
        /// <summary>
        /// フォント情報について
        /// </summary>
        private void FontInfo()
        {
            // A font size of -1 shows only the caption; any other size is shown with two decimals,
            // e.g. 10.5 shows as 10.50point.
            try
            {
                //ﾌｫﾝﾄｻｲｽﾞ
                if (pub_objSetData.fontSize != -1.0f)
                {
                    lblFont0.Text = "ﾌｫﾝﾄｻｲｽﾞ：" + pub_objSetData.fontSize.ToString("#0.00") + "point";
                }
                else
                {
                    lblFont0.Text = "ﾌｫﾝﾄｻｲｽﾞ：";
                }

                //ﾌｫﾝﾄ
                if (pub_objSetData.fontName != "")
                {
                    lblFont1.Text = "ﾌｫﾝﾄ名：" + pub_objSetData.fontName;
                }
                else
                {
                    lblFont1.Text = "ﾌｫﾝﾄ名：";
                }

                // FontStyle is the underline flag set by btnFont_Click.
                if (pub_objSetData.FontStyle == true)
                {
                    lblFont2.Text = "ｱﾝﾀﾞｰﾗｲﾝ：有り";
                }
                else
                {
                    lblFont2.Text = "ｱﾝﾀﾞｰﾗｲﾝ：無し";
                }
                if (pub_objSetData.Bold == true && pub_objSetData.Italic == true)
                {
                    lblFont3.Text = "ｽﾀｲﾙ：斜体/太字";
                }
                else if (pub_objSetData.Bold == true && pub_objSetData.Italic == false)
                {
                    lblFont3.Text = "ｽﾀｲﾙ：太字";
                }
                else if (pub_objSetData.Bold == false && pub_objSetData.Italic == true)
                {
                    lblFont3.Text = "ｽﾀｲﾙ：斜体";
                }
                else if (pub_objSetData.Bold == false && pub_objSetData.Italic == false)
                {
                    lblFont3.Text = "ｽﾀｲﾙ：標準";
                }
                // An empty ColorName shows black; an exception from the conversion is reported by
                // the catch below, and lblColor keeps its previous colour.
                Color OutColor;
                //色
                if (pub_objSetData.ColorName == "")
                {
                    OutColor = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("Black"));
                }
                else
                {
                    OutColor = (Color)(System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_objSetData.ColorName));
                }
                lblFont4.Text = "Color：";
                lblColor.BackColor = OutColor;
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message,
                      "frmSet.FontInfo",
                      "", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 設定データのリストへの追加処理
        /// </summary>
        /// <param name="in_SetData"></param>
        private void addData(My.setData in_SetData)
        {
            // Grows the global array by one: existing references go into a temporary array one
            // longer, in_SetData fills its last slot, and the array is rebuilt at that length,
            // e.g. four labels become five with the new one at index 4.
            try
            {
                int i;
                My.setData[] tempObjKotei = new My.setData[My.MyClass.objSetDataKotei.Length + 1];
                for (i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
                {
                    tempObjKotei[i] = new My.setData();
                    tempObjKotei[i] = My.MyClass.objSetDataKotei[i];
                    //倍率は初期化しない（ﾌｫﾝﾄｻｲｽﾞ変更の場合）
                }
                tempObjKotei[My.MyClass.objSetDataKotei.Length] = new My.setData();
                tempObjKotei[My.MyClass.objSetDataKotei.Length] = in_SetData;
                i = My.MyClass.objSetDataKotei.Length;

                My.MyClass.objSetDataKotei = new My.setData[i + 1];
                for (i = 0; i < My.MyClass.objSetDataKotei.Length; i++)
                {
                    My.MyClass.objSetDataKotei[i] = new My.setData();
                    My.MyClass.objSetDataKotei[i] = tempObjKotei[i];
                }
                //印刷ﾅﾝﾊﾞｰ加算
                My.SetPrintNumber.SetPrintNumPlus();

                //単票での印刷番号設定 
                My.MyClass.objSetDataKotei[My.MyClass.objSetDataKotei.Length - 1].PrintNum = 0;
                // The new label's PrintNum is set to 0 after SetPrintNumPlus and before
                // SetPrintNumData, both of which run once the label is already in the array.
                My.SetPrintNumber.SetPrintNumData();
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message,
                          "frmSet.addData",
                          "", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 閉じるボタンの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnd_Click(object sender, EventArgs e)
        {
            btnEnd_Click();
        }

        /// <summary>
        /// 閉じるボタンの処理
        /// </summary>
        private void btnEnd_Click()
        {
            // Closing raises Closed, which removes the window menu entry; unsaved control values
            // are dropped, but font changes already written by btnFont_Click remain on
            // pub_objSetData.
            this.Close();
        }
        /// <summary>
        /// 選択区分→内部整形
        /// </summary>
        private int GetKind(int in_index)
        {
            // Identity map for 0 to 5; any other index, including -1 for no selection, becomes 0,
            // the normal label kind.
            if (in_index == 0) return 0;
            if (in_index == 1) return 1;
            if (in_index == 2) return 2;
            if (in_index == 3) return 3;
            if (in_index == 4) return 4;
            if (in_index == 5) return 5;
            return 0;
        }

        /// <summary>
        /// 内部整形→選択区分
        /// </summary>
        /// <param name="in_kind"></param>
        /// <returns></returns>
        private int GetIndex(int in_kind)
        {
            // Reverse of GetKind: a stored Kind outside 0 to 5 is shown as the first combo item.
            if (in_kind == 0) return 0;
            if (in_kind == 1) return 1;
            if (in_kind == 2) return 2;
            if (in_kind == 3) return 3;
            if (in_kind == 4) return 4;
            if (in_kind == 5) return 5;
            return 0;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds the tool tip created with it in InitializeComponent, so disposing
            // the container also releases the tool tip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSet));
            this.btnFont = new System.Windows.Forms.Button();
            this.fontDlg = new System.Windows.Forms.FontDialog();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lblSet = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.txtX = new System.Windows.Forms.TextBox();
            this.txtY = new System.Windows.Forms.TextBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.txtFontMargin = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioVect1 = new System.Windows.Forms.RadioButton();
            this.radioVect0 = new System.Windows.Forms.RadioButton();
            this.btnEnd = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblFont4 = new System.Windows.Forms.Label();
            this.lblFont3 = new System.Windows.Forms.Label();
            this.lblFont2 = new System.Windows.Forms.Label();
            this.lblFont1 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblFont0 = new System.Windows.Forms.Label();
            this.chkYuko = new System.Windows.Forms.CheckBox();
            this.chkNotDsp = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRituY = new System.Windows.Forms.TextBox();
            this.txtRituX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.cmbToday = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAngle = new System.Windows.Forms.TextBox();
            this.radioTurn3 = new System.Windows.Forms.RadioButton();
            this.radioTurn2 = new System.Windows.Forms.RadioButton();
            this.radioTurn1 = new System.Windows.Forms.RadioButton();
            this.grpMulti = new System.Windows.Forms.GroupBox();
            this.txtRow = new System.Windows.Forms.TextBox();
            this.chkTyoufuku = new System.Windows.Forms.CheckBox();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.chkNot = new System.Windows.Forms.CheckBox();
            this.grpAlign = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.radioLeft = new System.Windows.Forms.RadioButton();
            this.radioZenRight = new System.Windows.Forms.RadioButton();
            this.radioHanRight = new System.Windows.Forms.RadioButton();
            this.grpFontAdjust = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtFontAdjust = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblWakuY = new System.Windows.Forms.Label();
            this.lblWakuX = new System.Windows.Forms.Label();
            this.txtWakuY = new System.Windows.Forms.TextBox();
            this.txtWakuX = new System.Windows.Forms.TextBox();
            this.lblWakuTitle = new System.Windows.Forms.Label();
            this.chkLapel = new System.Windows.Forms.CheckBox();
            this.chkRatioUni = new System.Windows.Forms.CheckBox();
            this.chkChg1 = new System.Windows.Forms.CheckBox();
            this.radioChg2 = new System.Windows.Forms.RadioButton();
            this.radioChg1 = new System.Windows.Forms.RadioButton();
            this.cmbOption = new System.Windows.Forms.ComboBox();
            this.cmbNumberFmt = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.lblFmt = new System.Windows.Forms.Label();
            this.lblOutPage = new System.Windows.Forms.Label();
            this.cmbGroupCol = new System.Windows.Forms.ComboBox();
            this.lblGroupCol = new System.Windows.Forms.Label();
            this.cmbOutPage = new System.Windows.Forms.ComboBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.radioChkDigit2 = new System.Windows.Forms.RadioButton();
            this.radioChkDigit3 = new System.Windows.Forms.RadioButton();
            this.radioChkDigit4 = new System.Windows.Forms.RadioButton();
            this.grpAlign1 = new System.Windows.Forms.GroupBox();
            this.radioLR1 = new System.Windows.Forms.RadioButton();
            this.radioLR = new System.Windows.Forms.RadioButton();
            this.radioL = new System.Windows.Forms.RadioButton();
            this.radioC = new System.Windows.Forms.RadioButton();
            this.radioR = new System.Windows.Forms.RadioButton();
            this.grpAlign2 = new System.Windows.Forms.GroupBox();
            this.radioTop = new System.Windows.Forms.RadioButton();
            this.radioTB = new System.Windows.Forms.RadioButton();
            this.radioBottom = new System.Windows.Forms.RadioButton();
            this.lblChkDigit = new System.Windows.Forms.Label();
            this.grpChkDigit = new System.Windows.Forms.GroupBox();
            this.radioChkDigit1 = new System.Windows.Forms.RadioButton();
            this.cmbChkDigit = new System.Windows.Forms.ComboBox();
            this.btnFormula = new System.Windows.Forms.Button();
            this.lblDspStr = new System.Windows.Forms.Label();
            this.txtDspStr = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtColRowMarjin = new System.Windows.Forms.TextBox();
            this.btnMakeSequence = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.tbAlpha = new System.Windows.Forms.TrackBar();
            this.chkAntiAlias = new System.Windows.Forms.CheckBox();
            this.btnHemming = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpMulti.SuspendLayout();
            this.grpAlign.SuspendLayout();
            this.grpFontAdjust.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpAlign1.SuspendLayout();
            this.grpAlign2.SuspendLayout();
            this.grpChkDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(6, 374);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(68, 28);
            this.btnFont.TabIndex = 36;
            this.btnFont.Text = "フォント";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(240, 36);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(107, 12);
            this.lbl1.TabIndex = 1;
            this.lbl1.Text = "左上からの位置(mm)";
            // 
            // lblSet
            // 
            this.lblSet.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSet.Location = new System.Drawing.Point(200, 2);
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(300, 23);
            this.lblSet.TabIndex = 2;
            this.lblSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(248, 56);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(16, 16);
            this.lbl3.TabIndex = 3;
            this.lbl3.Text = "X";
            // 
            // lbl4
            // 
            this.lbl4.Location = new System.Drawing.Point(248, 78);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(16, 16);
            this.lbl4.TabIndex = 4;
            this.lbl4.Text = "Y";
            // 
            // txtX
            // 
            this.txtX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtX.Location = new System.Drawing.Point(272, 54);
            this.txtX.MaxLength = 8;
            this.txtX.Name = "txtX";
            this.txtX.Size = new System.Drawing.Size(62, 19);
            this.txtX.TabIndex = 0;
            this.txtX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtY
            // 
            this.txtY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtY.Location = new System.Drawing.Point(272, 76);
            this.txtY.MaxLength = 8;
            this.txtY.Name = "txtY";
            this.txtY.Size = new System.Drawing.Size(62, 19);
            this.txtY.TabIndex = 1;
            this.txtY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(368, 36);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(63, 12);
            this.lbl2.TabIndex = 7;
            this.lbl2.Text = "ﾏｰｼﾞﾝ(mm)";
            // 
            // txtFontMargin
            // 
            this.txtFontMargin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtFontMargin.Location = new System.Drawing.Point(400, 54);
            this.txtFontMargin.MaxLength = 8;
            this.txtFontMargin.Name = "txtFontMargin";
            this.txtFontMargin.Size = new System.Drawing.Size(58, 19);
            this.txtFontMargin.TabIndex = 2;
            this.txtFontMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioVect1);
            this.groupBox1.Controls.Add(this.radioVect0);
            this.groupBox1.Location = new System.Drawing.Point(242, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(84, 52);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "文字列方向";
            // 
            // radioVect1
            // 
            this.radioVect1.Location = new System.Drawing.Point(4, 30);
            this.radioVect1.Name = "radioVect1";
            this.radioVect1.Size = new System.Drawing.Size(62, 17);
            this.radioVect1.TabIndex = 4;
            this.radioVect1.Text = "縦書き";
            // 
            // radioVect0
            // 
            this.radioVect0.Location = new System.Drawing.Point(4, 14);
            this.radioVect0.Name = "radioVect0";
            this.radioVect0.Size = new System.Drawing.Size(60, 16);
            this.radioVect0.TabIndex = 3;
            this.radioVect0.Text = "横書き";
            // 
            // btnEnd
            // 
            this.btnEnd.Location = new System.Drawing.Point(170, 374);
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new System.Drawing.Size(68, 28);
            this.btnEnd.TabIndex = 38;
            this.btnEnd.Text = "Cancel";
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(80, 374);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(68, 28);
            this.btnSet.TabIndex = 37;
            this.btnSet.Text = "設定";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblFont4);
            this.groupBox2.Controls.Add(this.lblFont3);
            this.groupBox2.Controls.Add(this.lblFont2);
            this.groupBox2.Controls.Add(this.lblFont1);
            this.groupBox2.Controls.Add(this.lblColor);
            this.groupBox2.Controls.Add(this.lblFont0);
            this.groupBox2.Location = new System.Drawing.Point(516, 242);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(160, 108);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ﾌｫﾝﾄ";
            // 
            // lblFont4
            // 
            this.lblFont4.Location = new System.Drawing.Point(6, 90);
            this.lblFont4.Name = "lblFont4";
            this.lblFont4.Size = new System.Drawing.Size(100, 16);
            this.lblFont4.TabIndex = 19;
            this.lblFont4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFont3
            // 
            this.lblFont3.Location = new System.Drawing.Point(6, 72);
            this.lblFont3.Name = "lblFont3";
            this.lblFont3.Size = new System.Drawing.Size(150, 16);
            this.lblFont3.TabIndex = 17;
            this.lblFont3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFont2
            // 
            this.lblFont2.Location = new System.Drawing.Point(6, 54);
            this.lblFont2.Name = "lblFont2";
            this.lblFont2.Size = new System.Drawing.Size(150, 16);
            this.lblFont2.TabIndex = 16;
            this.lblFont2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFont1
            // 
            this.lblFont1.Location = new System.Drawing.Point(5, 36);
            this.lblFont1.Name = "lblFont1";
            this.lblFont1.Size = new System.Drawing.Size(151, 16);
            this.lblFont1.TabIndex = 15;
            this.lblFont1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.Black;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColor.Location = new System.Drawing.Point(106, 92);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(50, 12);
            this.lblColor.TabIndex = 14;
            // 
            // lblFont0
            // 
            this.lblFont0.Location = new System.Drawing.Point(6, 18);
            this.lblFont0.Name = "lblFont0";
            this.lblFont0.Size = new System.Drawing.Size(150, 16);
            this.lblFont0.TabIndex = 13;
            this.lblFont0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkYuko
            // 
            this.chkYuko.Location = new System.Drawing.Point(344, 276);
            this.chkYuko.Name = "chkYuko";
            this.chkYuko.Size = new System.Drawing.Size(106, 18);
            this.chkYuko.TabIndex = 12;
            this.chkYuko.Text = "このﾗﾍﾞﾙは有効";
            // 
            // chkNotDsp
            // 
            this.chkNotDsp.Location = new System.Drawing.Point(344, 294);
            this.chkNotDsp.Name = "chkNotDsp";
            this.chkNotDsp.Size = new System.Drawing.Size(116, 16);
            this.chkNotDsp.TabIndex = 13;
            this.chkNotDsp.Text = "このﾗﾍﾞﾙは非表示";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "ﾌｫﾝﾄ倍率(倍)";
            // 
            // txtRituY
            // 
            this.txtRituY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtRituY.Location = new System.Drawing.Point(266, 188);
            this.txtRituY.MaxLength = 8;
            this.txtRituY.Name = "txtRituY";
            this.txtRituY.Size = new System.Drawing.Size(54, 19);
            this.txtRituY.TabIndex = 6;
            this.txtRituY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRituX
            // 
            this.txtRituX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtRituX.Location = new System.Drawing.Point(266, 168);
            this.txtRituX.MaxLength = 8;
            this.txtRituX.Name = "txtRituX";
            this.txtRituX.Size = new System.Drawing.Size(54, 19);
            this.txtRituX.TabIndex = 5;
            this.txtRituX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(242, 190);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "Y";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(242, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 16);
            this.label3.TabIndex = 20;
            this.label3.Text = "X";
            // 
            // txtName
            // 
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtName.Location = new System.Drawing.Point(76, 348);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 19);
            this.txtName.TabIndex = 8;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(6, 350);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(42, 12);
            this.lblName.TabIndex = 227;
            this.lblName.Text = "ﾗﾍﾞﾙ名";
            // 
            // cmbToday
            // 
            this.cmbToday.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToday.Items.AddRange(new object[] {
            "yyyy年MM月dd日",
            "yyyy年M月d日",
            "yyyy年MM月",
            "yyyy年M月",
            "yyyy年",
            "yy年MM月dd日",
            "yy年M月d日",
            "yy年MM月",
            "yy年M月",
            "MM月dd日",
            "M月d日",
            "MM月",
            "MMM月",
            "dd日",
            "d日",
            "yyyy/MM/dd",
            "yyyy/M/d",
            "yyyy/MM",
            "yyyy/M",
            "yyyy",
            "yy/MM/dd",
            "yy/M/d",
            "yy/MM",
            "yy/M",
            "yy",
            "MM/dd",
            "M/d",
            "MM",
            "MMM",
            "dd",
            "yyyyMMdd",
            "yyyyMM",
            "MMdd",
            "HH時mm分ss秒",
            "HH時m分s秒",
            "HH時mm分",
            "HH時m分",
            "HH時",
            "mm分ss秒",
            "m分s秒",
            "mm分",
            "m分",
            "ss秒",
            "s秒",
            "HH:mm:ss",
            "HH:m:s",
            "HH:mm",
            "HH:m",
            "HH",
            "mm:ss",
            "m:s",
            "mm",
            "m",
            "ss",
            "s",
            "HHmmss",
            "HHmm",
            "mmss"});
            this.cmbToday.Location = new System.Drawing.Point(76, 146);
            this.cmbToday.Name = "cmbToday";
            this.cmbToday.Size = new System.Drawing.Size(152, 20);
            this.cmbToday.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.txtAngle);
            this.groupBox3.Controls.Add(this.radioTurn3);
            this.groupBox3.Controls.Add(this.radioTurn2);
            this.groupBox3.Controls.Add(this.radioTurn1);
            this.groupBox3.Location = new System.Drawing.Point(242, 210);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(86, 102);
            this.groupBox3.TabIndex = 231;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "回転";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 86);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "(0.00～359.99)";
            // 
            // txtAngle
            // 
            this.txtAngle.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAngle.Location = new System.Drawing.Point(4, 64);
            this.txtAngle.MaxLength = 8;
            this.txtAngle.Name = "txtAngle";
            this.txtAngle.Size = new System.Drawing.Size(42, 19);
            this.txtAngle.TabIndex = 17;
            this.txtAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioTurn3
            // 
            this.radioTurn3.Location = new System.Drawing.Point(4, 48);
            this.radioTurn3.Name = "radioTurn3";
            this.radioTurn3.Size = new System.Drawing.Size(80, 16);
            this.radioTurn3.TabIndex = 16;
            this.radioTurn3.Tag = "2";
            this.radioTurn3.Text = "反時計回り";
            this.radioTurn3.CheckedChanged += new System.EventHandler(this.radioTurn_CheckedChanged);
            // 
            // radioTurn2
            // 
            this.radioTurn2.Location = new System.Drawing.Point(4, 32);
            this.radioTurn2.Name = "radioTurn2";
            this.radioTurn2.Size = new System.Drawing.Size(68, 16);
            this.radioTurn2.TabIndex = 15;
            this.radioTurn2.Tag = "1";
            this.radioTurn2.Text = "時計回り";
            this.radioTurn2.CheckedChanged += new System.EventHandler(this.radioTurn_CheckedChanged);
            // 
            // radioTurn1
            // 
            this.radioTurn1.Location = new System.Drawing.Point(4, 16);
            this.radioTurn1.Name = "radioTurn1";
            this.radioTurn1.Size = new System.Drawing.Size(44, 16);
            this.radioTurn1.TabIndex = 14;
            this.radioTurn1.Tag = "0";
            this.radioTurn1.Text = "無し";
            this.radioTurn1.CheckedChanged += new System.EventHandler(this.radioTurn_CheckedChanged);
            // 
            // grpMulti
            // 
            this.grpMulti.Controls.Add(this.txtRow);
            this.grpMulti.Controls.Add(this.chkTyoufuku);
            this.grpMulti.Controls.Add(this.txtCol);
            this.grpMulti.Controls.Add(this.label36);
            this.grpMulti.Controls.Add(this.label35);
            this.grpMulti.Controls.Add(this.label34);
            this.grpMulti.Controls.Add(this.chkNot);
            this.grpMulti.Location = new System.Drawing.Point(470, 36);
            this.grpMulti.Name = "grpMulti";
            this.grpMulti.Size = new System.Drawing.Size(206, 72);
            this.grpMulti.TabIndex = 269;
            this.grpMulti.TabStop = false;
            this.grpMulti.Text = "1ﾍﾟｰｼﾞに複数ﾚｺｰﾄﾞ表示の時の設定";
            // 
            // txtRow
            // 
            this.txtRow.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtRow.Location = new System.Drawing.Point(54, 48);
            this.txtRow.MaxLength = 8;
            this.txtRow.Name = "txtRow";
            this.txtRow.Size = new System.Drawing.Size(45, 19);
            this.txtRow.TabIndex = 9;
            this.txtRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkTyoufuku
            // 
            this.chkTyoufuku.Location = new System.Drawing.Point(86, 14);
            this.chkTyoufuku.Name = "chkTyoufuku";
            this.chkTyoufuku.Size = new System.Drawing.Size(116, 16);
            this.chkTyoufuku.TabIndex = 13;
            this.chkTyoufuku.Text = "重複ﾚｺｰﾄﾞの抑制";
            // 
            // txtCol
            // 
            this.txtCol.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtCol.Location = new System.Drawing.Point(134, 48);
            this.txtCol.MaxLength = 8;
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(45, 19);
            this.txtCol.TabIndex = 12;
            this.txtCol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(102, 52);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(29, 12);
            this.label36.TabIndex = 11;
            this.label36.Text = "列間";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(52, 33);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(99, 12);
            this.label35.TabIndex = 10;
            this.label35.Text = "ﾃﾞｰﾀ間ﾏｰｼﾞﾝ(mm)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(22, 52);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(29, 12);
            this.label34.TabIndex = 8;
            this.label34.Text = "行間";
            // 
            // chkNot
            // 
            this.chkNot.Location = new System.Drawing.Point(6, 16);
            this.chkNot.Name = "chkNot";
            this.chkNot.Size = new System.Drawing.Size(78, 16);
            this.chkNot.TabIndex = 0;
            this.chkNot.Text = "表示は1つ";
            this.chkNot.CheckedChanged += new System.EventHandler(this.chkNot_CheckedChanged);
            // 
            // grpAlign
            // 
            this.grpAlign.Controls.Add(this.label40);
            this.grpAlign.Controls.Add(this.txtLength);
            this.grpAlign.Controls.Add(this.lblLength);
            this.grpAlign.Controls.Add(this.radioLeft);
            this.grpAlign.Controls.Add(this.radioZenRight);
            this.grpAlign.Controls.Add(this.radioHanRight);
            this.grpAlign.Location = new System.Drawing.Point(496, 116);
            this.grpAlign.Name = "grpAlign";
            this.grpAlign.Size = new System.Drawing.Size(180, 82);
            this.grpAlign.TabIndex = 271;
            this.grpAlign.TabStop = false;
            this.grpAlign.Text = "ﾃｷｽﾄ配置(全半角統一時)";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(4, 54);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(172, 26);
            this.label40.TabIndex = 287;
            this.label40.Text = "右詰めの場合、ﾌﾟﾛﾎﾟｰｼｮﾅﾙﾌｫﾝﾄは使用しないで下さい";
            // 
            // txtLength
            // 
            this.txtLength.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtLength.Location = new System.Drawing.Point(148, 32);
            this.txtLength.MaxLength = 4;
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(28, 19);
            this.txtLength.TabIndex = 286;
            this.txtLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(68, 36);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(77, 12);
            this.lblLength.TabIndex = 285;
            this.lblLength.Text = "右揃用最大桁";
            // 
            // radioLeft
            // 
            this.radioLeft.Location = new System.Drawing.Point(4, 34);
            this.radioLeft.Name = "radioLeft";
            this.radioLeft.Size = new System.Drawing.Size(62, 18);
            this.radioLeft.TabIndex = 2;
            this.radioLeft.Tag = "0";
            this.radioLeft.Text = "左揃え";
            this.radioLeft.CheckedChanged += new System.EventHandler(this.radioTextAlign_CheckedChanged);
            // 
            // radioZenRight
            // 
            this.radioZenRight.Location = new System.Drawing.Point(92, 16);
            this.radioZenRight.Name = "radioZenRight";
            this.radioZenRight.Size = new System.Drawing.Size(82, 18);
            this.radioZenRight.TabIndex = 1;
            this.radioZenRight.Tag = "1";
            this.radioZenRight.Text = "全角右揃え";
            this.radioZenRight.CheckedChanged += new System.EventHandler(this.radioTextAlign_CheckedChanged);
            // 
            // radioHanRight
            // 
            this.radioHanRight.Location = new System.Drawing.Point(4, 16);
            this.radioHanRight.Name = "radioHanRight";
            this.radioHanRight.Size = new System.Drawing.Size(84, 18);
            this.radioHanRight.TabIndex = 0;
            this.radioHanRight.Tag = "2";
            this.radioHanRight.Text = "半角右揃え";
            this.radioHanRight.CheckedChanged += new System.EventHandler(this.radioTextAlign_CheckedChanged);
            // 
            // grpFontAdjust
            // 
            this.grpFontAdjust.Controls.Add(this.label38);
            this.grpFontAdjust.Controls.Add(this.txtFontAdjust);
            this.grpFontAdjust.Controls.Add(this.label37);
            this.grpFontAdjust.Location = new System.Drawing.Point(242, 316);
            this.grpFontAdjust.Name = "grpFontAdjust";
            this.grpFontAdjust.Size = new System.Drawing.Size(116, 56);
            this.grpFontAdjust.TabIndex = 272;
            this.grpFontAdjust.TabStop = false;
            this.grpFontAdjust.Text = "文字列長均等調整";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(24, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 14);
            this.label38.TabIndex = 4;
            this.label38.Text = "(0は調整無し)";
            // 
            // txtFontAdjust
            // 
            this.txtFontAdjust.Location = new System.Drawing.Point(70, 16);
            this.txtFontAdjust.Name = "txtFontAdjust";
            this.txtFontAdjust.Size = new System.Drawing.Size(30, 19);
            this.txtFontAdjust.TabIndex = 3;
            this.txtFontAdjust.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFontAdjust.TextChanged += new System.EventHandler(this.txtFontAdjust_TextChanged);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(4, 20);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(68, 14);
            this.label37.TabIndex = 2;
            this.label37.Text = "基本文字数";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblWakuY);
            this.groupBox4.Controls.Add(this.lblWakuX);
            this.groupBox4.Controls.Add(this.txtWakuY);
            this.groupBox4.Controls.Add(this.txtWakuX);
            this.groupBox4.Controls.Add(this.lblWakuTitle);
            this.groupBox4.Controls.Add(this.chkLapel);
            this.groupBox4.Controls.Add(this.chkRatioUni);
            this.groupBox4.Controls.Add(this.chkChg1);
            this.groupBox4.Controls.Add(this.radioChg2);
            this.groupBox4.Controls.Add(this.radioChg1);
            this.groupBox4.Location = new System.Drawing.Point(341, 100);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(117, 170);
            this.groupBox4.TabIndex = 273;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "ﾏｳｽによる文字範囲ｻｲｽﾞ変更";
            // 
            // lblWakuY
            // 
            this.lblWakuY.AutoSize = true;
            this.lblWakuY.Location = new System.Drawing.Point(6, 150);
            this.lblWakuY.Name = "lblWakuY";
            this.lblWakuY.Size = new System.Drawing.Size(12, 12);
            this.lblWakuY.TabIndex = 305;
            this.lblWakuY.Text = "Y";
            // 
            // lblWakuX
            // 
            this.lblWakuX.AutoSize = true;
            this.lblWakuX.Location = new System.Drawing.Point(6, 128);
            this.lblWakuX.Name = "lblWakuX";
            this.lblWakuX.Size = new System.Drawing.Size(12, 12);
            this.lblWakuX.TabIndex = 304;
            this.lblWakuX.Text = "X";
            // 
            // txtWakuY
            // 
            this.txtWakuY.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtWakuY.Location = new System.Drawing.Point(20, 146);
            this.txtWakuY.MaxLength = 8;
            this.txtWakuY.Name = "txtWakuY";
            this.txtWakuY.Size = new System.Drawing.Size(58, 19);
            this.txtWakuY.TabIndex = 303;
            this.txtWakuY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtWakuX
            // 
            this.txtWakuX.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtWakuX.Location = new System.Drawing.Point(20, 124);
            this.txtWakuX.MaxLength = 8;
            this.txtWakuX.Name = "txtWakuX";
            this.txtWakuX.Size = new System.Drawing.Size(58, 19);
            this.txtWakuX.TabIndex = 302;
            this.txtWakuX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWakuTitle
            // 
            this.lblWakuTitle.AutoSize = true;
            this.lblWakuTitle.Location = new System.Drawing.Point(8, 110);
            this.lblWakuTitle.Name = "lblWakuTitle";
            this.lblWakuTitle.Size = new System.Drawing.Size(69, 12);
            this.lblWakuTitle.TabIndex = 8;
            this.lblWakuTitle.Text = "枠ｻｲｽﾞ(mm)";
            // 
            // chkLapel
            // 
            this.chkLapel.AutoSize = true;
            this.chkLapel.Location = new System.Drawing.Point(9, 74);
            this.chkLapel.Name = "chkLapel";
            this.chkLapel.Size = new System.Drawing.Size(98, 16);
            this.chkLapel.TabIndex = 7;
            this.chkLapel.Text = "折り返して表示";
            this.chkLapel.UseVisualStyleBackColor = true;
            // 
            // chkRatioUni
            // 
            this.chkRatioUni.AutoSize = true;
            this.chkRatioUni.Location = new System.Drawing.Point(9, 58);
            this.chkRatioUni.Name = "chkRatioUni";
            this.chkRatioUni.Size = new System.Drawing.Size(84, 16);
            this.chkRatioUni.TabIndex = 6;
            this.chkRatioUni.Text = "縦横比固定";
            this.chkRatioUni.UseVisualStyleBackColor = true;
            // 
            // chkChg1
            // 
            this.chkChg1.AutoSize = true;
            this.chkChg1.Location = new System.Drawing.Point(9, 42);
            this.chkChg1.Name = "chkChg1";
            this.chkChg1.Size = new System.Drawing.Size(107, 16);
            this.chkChg1.TabIndex = 5;
            this.chkChg1.Text = "文字ｻｲｽﾞも変更";
            this.chkChg1.UseVisualStyleBackColor = true;
            this.chkChg1.CheckedChanged += new System.EventHandler(this.chkChg1_CheckedChanged);
            // 
            // radioChg2
            // 
            this.radioChg2.Location = new System.Drawing.Point(4, 92);
            this.radioChg2.Name = "radioChg2";
            this.radioChg2.Size = new System.Drawing.Size(90, 16);
            this.radioChg2.TabIndex = 4;
            this.radioChg2.Tag = "1";
            this.radioChg2.Text = "不可能";
            // 
            // radioChg1
            // 
            this.radioChg1.Location = new System.Drawing.Point(4, 24);
            this.radioChg1.Name = "radioChg1";
            this.radioChg1.Size = new System.Drawing.Size(90, 18);
            this.radioChg1.TabIndex = 3;
            this.radioChg1.Tag = "0";
            this.radioChg1.Text = "可能";
            this.radioChg1.CheckedChanged += new System.EventHandler(this.radioChg_CheckedChanged);
            // 
            // cmbOption
            // 
            this.cmbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOption.Items.AddRange(new object[] {
            "通常ﾗﾍﾞﾙ",
            "縦書き住所対応",
            "本日日付",
            "ﾍﾟｰｼﾞ/ｼｰｹﾝｽNo",
            "DBﾗﾍﾞﾙﾚｺｰﾄﾞ件数",
            "式"});
            this.cmbOption.Location = new System.Drawing.Point(76, 74);
            this.cmbOption.Name = "cmbOption";
            this.cmbOption.Size = new System.Drawing.Size(152, 20);
            this.cmbOption.TabIndex = 274;
            this.cmbOption.SelectedIndexChanged += new System.EventHandler(this.cmbOption_SelectedIndexChanged);
            // 
            // cmbNumberFmt
            // 
            this.cmbNumberFmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumberFmt.Items.AddRange(new object[] {
            "",
            "##0",
            "##0.0",
            "##0.00",
            "##0.000",
            "##0.0000",
            "##0.00000",
            "#,##0",
            "#,##0.0",
            "#,##0.00",
            "#,##0.000",
            "#,##0.0000",
            "#,##0.00000",
            "0"});
            this.cmbNumberFmt.Location = new System.Drawing.Point(76, 170);
            this.cmbNumberFmt.Name = "cmbNumberFmt";
            this.cmbNumberFmt.Size = new System.Drawing.Size(152, 20);
            this.cmbNumberFmt.TabIndex = 278;
            this.cmbNumberFmt.LostFocus += new System.EventHandler(this.cmbNumberFmt_LostFocus);
            this.cmbNumberFmt.SelectedIndexChanged += new System.EventHandler(this.cmbNumberFmt_SelectedIndexChanged);
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(6, 76);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(54, 12);
            this.lblKind.TabIndex = 279;
            this.lblKind.Text = "ﾗﾍﾞﾙ種別";
            // 
            // lblFmt
            // 
            this.lblFmt.AutoSize = true;
            this.lblFmt.Location = new System.Drawing.Point(6, 162);
            this.lblFmt.Name = "lblFmt";
            this.lblFmt.Size = new System.Drawing.Size(69, 12);
            this.lblFmt.TabIndex = 281;
            this.lblFmt.Text = "表示ﾌｫｰﾏｯﾄ";
            // 
            // lblOutPage
            // 
            this.lblOutPage.AutoSize = true;
            this.lblOutPage.Location = new System.Drawing.Point(6, 126);
            this.lblOutPage.Name = "lblOutPage";
            this.lblOutPage.Size = new System.Drawing.Size(57, 12);
            this.lblOutPage.TabIndex = 282;
            this.lblOutPage.Text = "表示ﾍﾟｰｼﾞ";
            // 
            // cmbGroupCol
            // 
            this.cmbGroupCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroupCol.Location = new System.Drawing.Point(76, 98);
            this.cmbGroupCol.Name = "cmbGroupCol";
            this.cmbGroupCol.Size = new System.Drawing.Size(152, 20);
            this.cmbGroupCol.TabIndex = 283;
            this.cmbGroupCol.SelectedIndexChanged += new System.EventHandler(this.cmbGroupCol_SelectedIndexChanged);
            // 
            // lblGroupCol
            // 
            this.lblGroupCol.AutoSize = true;
            this.lblGroupCol.Location = new System.Drawing.Point(6, 102);
            this.lblGroupCol.Name = "lblGroupCol";
            this.lblGroupCol.Size = new System.Drawing.Size(64, 12);
            this.lblGroupCol.TabIndex = 284;
            this.lblGroupCol.Text = "ｸﾞﾙｰﾌﾟ選択";
            // 
            // cmbOutPage
            // 
            this.cmbOutPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutPage.Items.AddRange(new object[] {
            "全ﾍﾟｰｼﾞに表示",
            "ｸﾞﾙｰﾌﾟ先頭ﾍﾟｰｼﾞのみ表示",
            "ｸﾞﾙｰﾌﾟ最終ﾍﾟｰｼﾞのみ表示",
            "先頭ﾍﾟｰｼﾞのみ表示",
            "最終ﾍﾟｰｼﾞのみ表示"});
            this.cmbOutPage.Location = new System.Drawing.Point(76, 122);
            this.cmbOutPage.Name = "cmbOutPage";
            this.cmbOutPage.Size = new System.Drawing.Size(152, 20);
            this.cmbOutPage.TabIndex = 285;
            this.cmbOutPage.SelectedIndexChanged += new System.EventHandler(this.cmbOutPage_SelectedIndexChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInfo.Location = new System.Drawing.Point(252, 386);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(366, 16);
            this.lblInfo.TabIndex = 286;
            this.lblInfo.Text = "縦書き住所対応時は数字を漢数字にーを｜にします";
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1500;
            this.toolTip.AutoPopDelay = 15000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 300;
            this.toolTip.ShowAlways = true;
            // 
            // radioChkDigit2
            // 
            this.radioChkDigit2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioChkDigit2.Location = new System.Drawing.Point(106, 38);
            this.radioChkDigit2.Name = "radioChkDigit2";
            this.radioChkDigit2.Size = new System.Drawing.Size(114, 16);
            this.radioChkDigit2.TabIndex = 297;
            this.radioChkDigit2.Text = "最終2桁目に付加";
            this.toolTip.SetToolTip(this.radioChkDigit2, "最終桁までが計算対象で最終2桁目に付加");
            // 
            // radioChkDigit3
            // 
            this.radioChkDigit3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioChkDigit3.Location = new System.Drawing.Point(8, 58);
            this.radioChkDigit3.Name = "radioChkDigit3";
            this.radioChkDigit3.Size = new System.Drawing.Size(212, 28);
            this.radioChkDigit3.TabIndex = 298;
            this.radioChkDigit3.Text = "最終2桁目までが計算対象で最終2桁目に付加";
            this.toolTip.SetToolTip(this.radioChkDigit3, "最終2桁目までが計算対象で最終2桁目に付加");
            // 
            // radioChkDigit4
            // 
            this.radioChkDigit4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioChkDigit4.Location = new System.Drawing.Point(8, 90);
            this.radioChkDigit4.Name = "radioChkDigit4";
            this.radioChkDigit4.Size = new System.Drawing.Size(212, 28);
            this.radioChkDigit4.TabIndex = 299;
            this.radioChkDigit4.Text = "先頭2桁目から最終2桁目までが計算対象で最終2桁目に付加";
            this.toolTip.SetToolTip(this.radioChkDigit4, "最終2桁目までが計算対象で最終2桁目に付加");
            // 
            // grpAlign1
            // 
            this.grpAlign1.Controls.Add(this.radioLR1);
            this.grpAlign1.Controls.Add(this.radioLR);
            this.grpAlign1.Controls.Add(this.radioL);
            this.grpAlign1.Controls.Add(this.radioC);
            this.grpAlign1.Controls.Add(this.radioR);
            this.grpAlign1.Location = new System.Drawing.Point(506, 114);
            this.grpAlign1.Name = "grpAlign1";
            this.grpAlign1.Size = new System.Drawing.Size(163, 67);
            this.grpAlign1.TabIndex = 292;
            this.grpAlign1.TabStop = false;
            this.grpAlign1.Text = "ﾃｷｽﾄ横配置";
            // 
            // radioLR1
            // 
            this.radioLR1.Location = new System.Drawing.Point(14, 45);
            this.radioLR1.Name = "radioLR1";
            this.radioLR1.Size = new System.Drawing.Size(122, 18);
            this.radioLR1.TabIndex = 4;
            this.radioLR1.Tag = "4";
            this.radioLR1.Text = "均等割付(余白有)";
            // 
            // radioLR
            // 
            this.radioLR.Location = new System.Drawing.Point(78, 29);
            this.radioLR.Name = "radioLR";
            this.radioLR.Size = new System.Drawing.Size(77, 18);
            this.radioLR.TabIndex = 3;
            this.radioLR.Tag = "3";
            this.radioLR.Text = "均等割付";
            // 
            // radioL
            // 
            this.radioL.Location = new System.Drawing.Point(14, 13);
            this.radioL.Name = "radioL";
            this.radioL.Size = new System.Drawing.Size(62, 18);
            this.radioL.TabIndex = 2;
            this.radioL.Tag = "0";
            this.radioL.Text = "左揃え";
            // 
            // radioC
            // 
            this.radioC.Location = new System.Drawing.Point(78, 13);
            this.radioC.Name = "radioC";
            this.radioC.Size = new System.Drawing.Size(70, 18);
            this.radioC.TabIndex = 1;
            this.radioC.Tag = "1";
            this.radioC.Text = "中央揃え";
            // 
            // radioR
            // 
            this.radioR.Location = new System.Drawing.Point(14, 29);
            this.radioR.Name = "radioR";
            this.radioR.Size = new System.Drawing.Size(62, 18);
            this.radioR.TabIndex = 0;
            this.radioR.Tag = "2";
            this.radioR.Text = "右揃え";
            // 
            // grpAlign2
            // 
            this.grpAlign2.Controls.Add(this.radioTop);
            this.grpAlign2.Controls.Add(this.radioTB);
            this.grpAlign2.Controls.Add(this.radioBottom);
            this.grpAlign2.Location = new System.Drawing.Point(506, 186);
            this.grpAlign2.Name = "grpAlign2";
            this.grpAlign2.Size = new System.Drawing.Size(163, 48);
            this.grpAlign2.TabIndex = 293;
            this.grpAlign2.TabStop = false;
            this.grpAlign2.Text = "ﾃｷｽﾄ縦配置";
            // 
            // radioTop
            // 
            this.radioTop.Location = new System.Drawing.Point(14, 13);
            this.radioTop.Name = "radioTop";
            this.radioTop.Size = new System.Drawing.Size(62, 18);
            this.radioTop.TabIndex = 2;
            this.radioTop.Tag = "0";
            this.radioTop.Text = "上揃え";
            // 
            // radioTB
            // 
            this.radioTB.Location = new System.Drawing.Point(78, 13);
            this.radioTB.Name = "radioTB";
            this.radioTB.Size = new System.Drawing.Size(70, 18);
            this.radioTB.TabIndex = 1;
            this.radioTB.Tag = "1";
            this.radioTB.Text = "中央揃え";
            // 
            // radioBottom
            // 
            this.radioBottom.Location = new System.Drawing.Point(14, 28);
            this.radioBottom.Name = "radioBottom";
            this.radioBottom.Size = new System.Drawing.Size(62, 18);
            this.radioBottom.TabIndex = 0;
            this.radioBottom.Tag = "2";
            this.radioBottom.Text = "下揃え";
            // 
            // lblChkDigit
            // 
            this.lblChkDigit.AutoSize = true;
            this.lblChkDigit.Location = new System.Drawing.Point(4, 16);
            this.lblChkDigit.Name = "lblChkDigit";
            this.lblChkDigit.Size = new System.Drawing.Size(62, 12);
            this.lblChkDigit.TabIndex = 294;
            this.lblChkDigit.Text = "ﾁｪｯｸﾃﾞｼﾞｯﾄ";
            // 
            // grpChkDigit
            // 
            this.grpChkDigit.Controls.Add(this.radioChkDigit4);
            this.grpChkDigit.Controls.Add(this.radioChkDigit3);
            this.grpChkDigit.Controls.Add(this.radioChkDigit1);
            this.grpChkDigit.Controls.Add(this.radioChkDigit2);
            this.grpChkDigit.Controls.Add(this.cmbChkDigit);
            this.grpChkDigit.Controls.Add(this.lblChkDigit);
            this.grpChkDigit.Location = new System.Drawing.Point(4, 220);
            this.grpChkDigit.Name = "grpChkDigit";
            this.grpChkDigit.Size = new System.Drawing.Size(224, 124);
            this.grpChkDigit.TabIndex = 295;
            this.grpChkDigit.TabStop = false;
            // 
            // radioChkDigit1
            // 
            this.radioChkDigit1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioChkDigit1.Location = new System.Drawing.Point(8, 38);
            this.radioChkDigit1.Name = "radioChkDigit1";
            this.radioChkDigit1.Size = new System.Drawing.Size(94, 16);
            this.radioChkDigit1.TabIndex = 296;
            this.radioChkDigit1.Text = "最終桁に付加";
            // 
            // cmbChkDigit
            // 
            this.cmbChkDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChkDigit.Items.AddRange(new object[] {
            "",
            "7ﾁｪｯｸ DR",
            "7ﾁｪｯｸ DSR",
            "9ﾁｪｯｸ DR",
            "9ﾁｪｯｸ DSR",
            "ﾓｼﾞｭﾗｽ10 2/1ﾙｰﾝｽﾞ方式",
            "ﾓｼﾞｭﾗｽ10 2/1方式",
            "ﾓｼﾞｭﾗｽ10 3/1方式",
            "ﾓｼﾞｭﾗｽ11 2-7方式",
            "ﾓｼﾞｭﾗｽ11 1234･･･方式",
            "ﾓｼﾞｭﾗｽ16",
            "ﾓｼﾞｭﾗｽ43",
            "ﾓｼﾞｭﾗｽ103"});
            this.cmbChkDigit.Location = new System.Drawing.Point(68, 12);
            this.cmbChkDigit.Name = "cmbChkDigit";
            this.cmbChkDigit.Size = new System.Drawing.Size(152, 20);
            this.cmbChkDigit.TabIndex = 295;
            this.cmbChkDigit.SelectedIndexChanged += new System.EventHandler(this.cmbChkDigit_SelectedIndexChanged);
            // 
            // btnFormula
            // 
            this.btnFormula.Location = new System.Drawing.Point(8, 194);
            this.btnFormula.Name = "btnFormula";
            this.btnFormula.Size = new System.Drawing.Size(60, 22);
            this.btnFormula.TabIndex = 296;
            this.btnFormula.Text = "式作成";
            this.btnFormula.UseVisualStyleBackColor = true;
            this.btnFormula.Click += new System.EventHandler(this.btnFormula_Click);
            // 
            // lblDspStr
            // 
            this.lblDspStr.AutoSize = true;
            this.lblDspStr.Location = new System.Drawing.Point(6, 35);
            this.lblDspStr.Name = "lblDspStr";
            this.lblDspStr.Size = new System.Drawing.Size(65, 12);
            this.lblDspStr.TabIndex = 297;
            this.lblDspStr.Text = "表示文字列";
            // 
            // txtDspStr
            // 
            this.txtDspStr.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtDspStr.Location = new System.Drawing.Point(76, 32);
            this.txtDspStr.Multiline = true;
            this.txtDspStr.Name = "txtDspStr";
            this.txtDspStr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDspStr.Size = new System.Drawing.Size(152, 38);
            this.txtDspStr.TabIndex = 298;
            this.txtDspStr.WordWrap = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(352, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 299;
            this.label5.Text = "文字間";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(352, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 300;
            this.label6.Text = "行列間";
            // 
            // txtColRowMarjin
            // 
            this.txtColRowMarjin.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtColRowMarjin.Location = new System.Drawing.Point(400, 76);
            this.txtColRowMarjin.MaxLength = 8;
            this.txtColRowMarjin.Name = "txtColRowMarjin";
            this.txtColRowMarjin.Size = new System.Drawing.Size(58, 19);
            this.txtColRowMarjin.TabIndex = 301;
            this.txtColRowMarjin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnMakeSequence
            // 
            this.btnMakeSequence.Location = new System.Drawing.Point(76, 194);
            this.btnMakeSequence.Name = "btnMakeSequence";
            this.btnMakeSequence.Size = new System.Drawing.Size(92, 22);
            this.btnMakeSequence.TabIndex = 302;
            this.btnMakeSequence.Text = "ｼｰｹﾝｽNo作成";
            this.btnMakeSequence.UseVisualStyleBackColor = true;
            this.btnMakeSequence.Click += new System.EventHandler(this.btnMakeSequence_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(362, 318);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 16);
            this.label10.TabIndex = 314;
            this.label10.Text = "透明度";
            // 
            // tbAlpha
            // 
            this.tbAlpha.AutoSize = false;
            this.tbAlpha.LargeChange = 1;
            this.tbAlpha.Location = new System.Drawing.Point(404, 316);
            this.tbAlpha.Margin = new System.Windows.Forms.Padding(1);
            this.tbAlpha.Maximum = 255;
            this.tbAlpha.Name = "tbAlpha";
            this.tbAlpha.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbAlpha.Size = new System.Drawing.Size(96, 20);
            this.tbAlpha.TabIndex = 313;
            this.tbAlpha.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // chkAntiAlias
            // 
            this.chkAntiAlias.Location = new System.Drawing.Point(364, 340);
            this.chkAntiAlias.Name = "chkAntiAlias";
            this.chkAntiAlias.Size = new System.Drawing.Size(96, 16);
            this.chkAntiAlias.TabIndex = 323;
            this.chkAntiAlias.Text = "ｱﾝﾁｴｲﾘｱｽ";
            // 
            // btnHemming
            // 
            this.btnHemming.Location = new System.Drawing.Point(362, 360);
            this.btnHemming.Name = "btnHemming";
            this.btnHemming.Size = new System.Drawing.Size(102, 20);
            this.btnHemming.TabIndex = 324;
            this.btnHemming.Text = "縁取り文字設定";
            this.btnHemming.Click += new System.EventHandler(this.btnHemming_Click);
            // 
            // frmSet
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(686, 413);
            this.Controls.Add(this.btnHemming);
            this.Controls.Add(this.chkAntiAlias);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbAlpha);
            this.Controls.Add(this.btnMakeSequence);
            this.Controls.Add(this.txtColRowMarjin);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtDspStr);
            this.Controls.Add(this.lblDspStr);
            this.Controls.Add(this.btnFormula);
            this.Controls.Add(this.grpAlign2);
            this.Controls.Add(this.grpAlign1);
            this.Controls.Add(this.grpAlign);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblGroupCol);
            this.Controls.Add(this.lblOutPage);
            this.Controls.Add(this.lblFmt);
            this.Controls.Add(this.lblKind);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtRituY);
            this.Controls.Add(this.txtRituX);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFontMargin);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.txtY);
            this.Controls.Add(this.txtX);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.cmbOutPage);
            this.Controls.Add(this.cmbGroupCol);
            this.Controls.Add(this.cmbNumberFmt);
            this.Controls.Add(this.cmbOption);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.grpFontAdjust);
            this.Controls.Add(this.grpMulti);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.cmbToday);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkNotDsp);
            this.Controls.Add(this.chkYuko);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.btnEnd);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lblSet);
            this.Controls.Add(this.btnFont);
            this.Controls.Add(this.grpChkDigit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾗﾍﾞﾙ登録";
            this.Load += new System.EventHandler(this.frmSet_Load);
            this.Closed += new System.EventHandler(this.frmSet_Closed);
            this.Activated += new System.EventHandler(this.frmSet_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpMulti.ResumeLayout(false);
            this.grpMulti.PerformLayout();
            this.grpAlign.ResumeLayout(false);
            this.grpAlign.PerformLayout();
            this.grpFontAdjust.ResumeLayout(false);
            this.grpFontAdjust.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpAlign1.ResumeLayout(false);
            this.grpAlign2.ResumeLayout(false);
            this.grpChkDigit.ResumeLayout(false);
            this.grpChkDigit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlpha)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
