using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PeldaRia
{
    /// <summary>
    /// The frmlabel.
    /// </summary>
    public partial class frmLabel : Form
    {
        /// <summary>
        /// Defines the btnEnd.
        /// </summary>
        private Button btnEnd;

        /// <summary>
        /// Defines the btnUp.
        /// </summary>
        private Button btnUp;

        /// <summary>
        /// Defines the btnDown.
        /// </summary>
        private Button btnDown;

        /// <summary>
        /// Defines the btnLeft.
        /// </summary>
        private Button btnLeft;

        /// <summary>
        /// Defines the btnRight.
        /// </summary>
        private Button btnRight;

        /// <summary>
        /// Defines the toolTip.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Defines the timer.
        /// </summary>
        private Timer timer;

        /// <summary>
        /// Defines the groupBox1.
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// Defines the label1.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Defines the btnBefore.
        /// </summary>
        private Button btnBefore;

        /// <summary>
        /// Defines the btnNext.
        /// </summary>
        private Button btnNext;

        /// <summary>
        /// Defines the label2.
        /// </summary>
        private Label label2;

        /// <summary>
        /// Defines the groupBox2.
        /// </summary>
        private GroupBox groupBox2;

        /// <summary>
        /// Defines the chkListKojin.
        /// </summary>
        public CheckedListBox chkListKojin;

        /// <summary>
        /// Public, so code outside this form can add, check or read its items directly.
        /// </summary>
        public CheckedListBox chkListCom;

        /// <summary>
        /// Defines the btn_Db.
        /// </summary>
        private Button btn_Db;

        /// <summary>
        /// Defines the groupBox3.
        /// </summary>
        private GroupBox groupBox3;

        /// <summary>
        /// Defines the label3.
        /// </summary>
        private Label label3;

        /// <summary>
        /// Defines the label4.
        /// </summary>
        private Label label4;

        /// <summary>
        /// Defines the label5.
        /// </summary>
        private Label label5;

        /// <summary>
        /// Defines the label6.
        /// </summary>
        private Label label6;

        /// <summary>
        /// Defines the label7.
        /// </summary>
        private Label label7;

        /// <summary>
        /// Defines the label8.
        /// </summary>
        private Label label8;

        /// <summary>
        /// Defines the lblPixelX.
        /// </summary>
        private Label lblPixelX;

        /// <summary>
        /// Defines the lblPixelY.
        /// </summary>
        private Label lblPixelY;

        /// <summary>
        /// Defines the lblKaizoX.
        /// </summary>
        private Label lblKaizoX;

        /// <summary>
        /// Defines the lblKaizoY.
        /// </summary>
        private Label lblKaizoY;

        /// <summary>
        /// Defines the label9.
        /// </summary>
        private Label label9;

        /// <summary>
        /// Defines the txtX.
        /// </summary>
        private TextBox txtX;

        /// <summary>
        /// Defines the label10.
        /// </summary>
        private Label label10;

        /// <summary>
        /// Defines the txtY.
        /// </summary>
        private TextBox txtY;

        /// <summary>
        /// Public, so code outside this form can reach its items and check states.
        /// </summary>
        public CheckedListBox chkListImage;

        /// <summary>
        /// Defines the groupBox4.
        /// </summary>
        private GroupBox groupBox4;

        /// <summary>
        /// Defines the label12.
        /// </summary>
        private Label label12;

        /// <summary>
        /// Defines the cmbFont.
        /// </summary>
        private ComboBox cmbFont;

        /// <summary>
        /// Defines the cmbStyle.
        /// </summary>
        private ComboBox cmbStyle;

        /// <summary>
        /// Defines the label13.
        /// </summary>
        private Label label13;

        /// <summary>
        /// Defines the label14.
        /// </summary>
        private Label label14;

        /// <summary>
        /// Defines the label15.
        /// </summary>
        private Label label15;

        /// <summary>
        /// Defines the label16.
        /// </summary>
        private Label label16;

        /// <summary>
        /// Defines the label17.
        /// </summary>
        private Label label17;

        /// <summary>
        /// Defines the label18.
        /// </summary>
        private Label label18;

        /// <summary>
        /// Defines the txtX1.
        /// </summary>
        private TextBox txtX1;

        /// <summary>
        /// Defines the label19.
        /// </summary>
        private Label label19;

        /// <summary>
        /// Defines the label20.
        /// </summary>
        private Label label20;

        /// <summary>
        /// Defines the txtY1.
        /// </summary>
        private TextBox txtY1;

        /// <summary>
        /// Defines the label21.
        /// </summary>
        private Label label21;

        /// <summary>
        /// Defines the btnPointSet.
        /// </summary>
        private Button btnPointSet;

        /// <summary>
        /// Defines the label23.
        /// </summary>
        private Label label23;

        /// <summary>
        /// Defines the label22.
        /// </summary>
        private Label label22;

        /// <summary>
        /// Defines the label24.
        /// </summary>
        private Label label24;

        /// <summary>
        /// Defines the label25.
        /// </summary>
        private Label label25;

        /// <summary>
        /// Defines the btnFontCheckSet.
        /// </summary>
        private Button btnFontCheckSet;

        /// <summary>
        /// Defines the label26.
        /// </summary>
        private Label label26;

        /// <summary>
        /// Defines the label27.
        /// </summary>
        private Label label27;

        /// <summary>
        /// Defines the btnFontAllSet.
        /// </summary>
        private Button btnFontAllSet;

        /// <summary>
        /// Defines the cmbSize.
        /// </summary>
        private ComboBox cmbSize;

        /// <summary>
        /// Defines the txtMarjin.
        /// </summary>
        public TextBox txtMarjin;

        /// <summary>
        /// Defines the radioRow.
        /// </summary>
        private RadioButton radioRow;

        /// <summary>
        /// Defines the radioCol.
        /// </summary>
        private RadioButton radioCol;

        /// <summary>
        /// Defines the label28.
        /// </summary>
        private Label label28;

        /// <summary>
        /// Defines the label29.
        /// </summary>
        private Label label29;

        /// <summary>
        /// Defines the txtColRow.
        /// </summary>
        private TextBox txtColRow;

        /// <summary>
        /// Defines the btnGrid.
        /// </summary>
        private Button btnGrid;

        /// <summary>
        /// Defines the label30.
        /// </summary>
        private Label label30;

        /// <summary>
        /// Defines the label31.
        /// </summary>
        private Label label31;

        /// <summary>
        /// Defines the lblDspX.
        /// </summary>
        private Label lblDspX;

        /// <summary>
        /// Defines the lblDspY.
        /// </summary>
        private Label lblDspY;

        /// <summary>
        /// Defines the chkHelpDsp.
        /// </summary>
        private CheckBox chkHelpDsp;

        /// <summary>
        /// Defines the chkImagePrint.
        /// </summary>
        private CheckBox chkImagePrint;

        /// <summary>
        /// Public, so code outside this form can reach its items and check states.
        /// </summary>
        public CheckedListBox chkListBarcode;

        /// <summary>
        /// Defines the txtMoveNo.
        /// </summary>
        public TextBox txtMoveNo;

        /// <summary>
        /// Defines the label33.
        /// </summary>
        private Label label33;

        /// <summary>
        /// Defines the btnAllChk1.
        /// </summary>
        private Button btnAllChk1;

        /// <summary>
        /// Defines the chkStopMouse.
        /// </summary>
        public CheckBox chkStopMouse;

        /// <summary>
        /// Defines the txtMemo.
        /// </summary>
        private TextBox txtMemo;

        /// <summary>
        /// Defines the label34.
        /// </summary>
        private Label label34;

        /// <summary>
        /// Defines the groupBox5.
        /// </summary>
        private GroupBox groupBox5;

        /// <summary>
        /// Defines the radioVect1.
        /// </summary>
        private RadioButton radioVect1;

        /// <summary>
        /// Defines the radioVect0.
        /// </summary>
        private RadioButton radioVect0;

        /// <summary>
        /// Defines the chkMouseTrace.
        /// </summary>
        public CheckBox chkMouseTrace;

        /// <summary>
        /// Defines the label35.
        /// </summary>
        private Label label35;

        /// <summary>
        /// Defines the txtRec.
        /// </summary>
        private TextBox txtRec;

        /// <summary>
        /// Defines the chkNot.
        /// </summary>
        private CheckBox chkNot;

        /// <summary>
        /// Defines the label36.
        /// </summary>
        private Label label36;

        /// <summary>
        /// Defines the label37.
        /// </summary>
        private Label label37;

        /// <summary>
        /// Defines the label38.
        /// </summary>
        private Label label38;

        /// <summary>
        /// Defines the label39.
        /// </summary>
        private Label label39;

        /// <summary>
        /// Defines the txtRituX.
        /// </summary>
        private TextBox txtRituX;

        /// <summary>
        /// Defines the txtRituY.
        /// </summary>
        private TextBox txtRituY;

        /// <summary>
        /// Defines the groupBox6.
        /// </summary>
        private GroupBox groupBox6;

        /// <summary>
        /// Defines the label41.
        /// </summary>
        private Label label41;

        /// <summary>
        /// Defines the btnShort.
        /// </summary>
        private Button btnShort;

        /// <summary>
        /// Defines the btnBig.
        /// </summary>
        private Button btnBig;

        /// <summary>
        /// Defines the radioKind1.
        /// </summary>
        private RadioButton radioKind1;

        /// <summary>
        /// Defines the radioKind.
        /// </summary>
        private RadioButton radioKind;

        /// <summary>
        /// Defines the txtKankakuY.
        /// </summary>
        private TextBox txtKankakuY;

        /// <summary>
        /// Defines the btnBig1.
        /// </summary>
        private Button btnBig1;

        /// <summary>
        /// Defines the btnShort1.
        /// </summary>
        private Button btnShort1;

        /// <summary>
        /// Defines the label40.
        /// </summary>
        private Label label40;

        /// <summary>
        /// Defines the label42.
        /// </summary>
        private Label label42;

        /// <summary>
        /// Defines the txtKankakuX.
        /// </summary>
        private TextBox txtKankakuX;

        /// <summary>
        /// Defines the txtWRec.
        /// </summary>
        private TextBox txtWRec;

        /// <summary>
        /// Defines the txtHRec.
        /// </summary>
        private TextBox txtHRec;

        /// <summary>
        /// Defines the label43.
        /// </summary>
        private Label label43;

        /// <summary>
        /// Defines the label44.
        /// </summary>
        private Label label44;

        /// <summary>
        /// Defines the label45.
        /// </summary>
        private Label label45;

        /// <summary>
        /// Defines the label46.
        /// </summary>
        private Label label46;

        /// <summary>
        /// Defines the txtMarjinX.
        /// </summary>
        public TextBox txtMarjinX;

        /// <summary>
        /// Defines the txtMarjinY.
        /// </summary>
        public TextBox txtMarjinY;

        /// <summary>
        /// Defines the btnMeisiStart.
        /// </summary>
        private Button btnMeisiStart;

        /// <summary>
        /// Defines the label47.
        /// </summary>
        private Label label47;

        /// <summary>
        /// Defines the txtMaisu.
        /// </summary>
        public TextBox txtMaisu;

        /// <summary>
        /// Defines the btnPrintRecChoise.
        /// </summary>
        private Button btnPrintRecChoise;

        /// <summary>
        /// Defines the btnOn.
        /// </summary>
        private Button btnOn;

        /// <summary>
        /// Defines the btnOff.
        /// </summary>
        private Button btnOff;

        /// <summary>
        /// Defines the groupBox7.
        /// </summary>
        private GroupBox groupBox7;

        /// <summary>
        /// Defines the lblKojinLbl.
        /// </summary>
        private Label lblKojinLbl;

        /// <summary>
        /// Defines the lblComLbl.
        /// </summary>
        private Label lblComLbl;

        /// <summary>
        /// Defines the lblComImage.
        /// </summary>
        private Label lblComImage;

        /// <summary>
        /// Defines the lblComBarcode.
        /// </summary>
        private Label lblComBarcode;

        /// <summary>
        /// Defines the lblKojinImage.
        /// </summary>
        private Label lblKojinImage;

        /// <summary>
        /// Defines the lblKojinBarcode.
        /// </summary>
        private Label lblKojinBarcode;

        /// <summary>
        /// Defines the btnAllChk4.
        /// </summary>
        private Button btnAllChk4;

        /// <summary>
        /// Defines the btnAllChk5.
        /// </summary>
        private Button btnAllChk5;

        /// <summary>
        /// Defines the btnAllChk6.
        /// </summary>
        private Button btnAllChk6;

        /// <summary>
        /// Defines the btnAllChk2.
        /// </summary>
        private Button btnAllChk2;

        /// <summary>
        /// Defines the btnAllChk3.
        /// </summary>
        private Button btnAllChk3;

        /// <summary>
        /// Defines the chkListKojinImage.
        /// </summary>
        public CheckedListBox chkListKojinImage;

        /// <summary>
        /// Defines the chkListKojinBarcode.
        /// </summary>
        public CheckedListBox chkListKojinBarcode;

        /// <summary>
        /// Defines the label11.
        /// </summary>
        private Label label11;

        /// <summary>
        /// Defines the label32.
        /// </summary>
        private Label label32;

        /// <summary>
        /// Defines the label48.
        /// </summary>
        private Label label48;

        /// <summary>
        /// Defines the btnPrintSeq.
        /// </summary>
        private Button btnPrintSeq;

        /// <summary>
        /// Defines the chk1mm.
        /// </summary>
        public CheckBox chk1mm;

        /// <summary>
        /// Defines the btnBackColor.
        /// </summary>
        private Button btnBackColor;
        /// <summary>
        /// Private, unlike the public checked lists, so only this form reads its state.
        /// </summary>
        private CheckBox chkOnlyKojin;
        /// <summary>
        /// Defines the components.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Public like txtMarjin, so code outside this form can read or set it. TrackBar.Value
        /// always stays between Minimum and Maximum, and assigning a value outside that range
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public TrackBar tbMarjin;
        private Label label49;
        private Label label50;
        /// <summary>
        /// Its Value is an int limited to the bar's Minimum to Maximum range. Any finer or negative
        /// adjustment has to be mapped from that integer rather than stored in it.
        /// </summary>
        private TrackBar tbFontAdjust;
        private Label label51;
        private Label lblFontAdjust;
        private GroupBox groupBox8;
        /// <summary>
        /// Radio buttons exclude each other only within their own parent container. The group box
        /// each alignment option is placed in therefore decides which choices switch each other
        /// off, so moving one to another container changes that behaviour.
        /// </summary>
        private GroupBox grpAlign1;
        private RadioButton radioLR1;
        private RadioButton radioLR;
        private RadioButton radioL;
        private RadioButton radioC;
        private RadioButton radioR;
        /// <summary>
        /// A second, separate container of alignment options. A choice here does not clear a choice
        /// in grpAlign1.
        /// </summary>
        private GroupBox grpAlign2;
        private RadioButton radioTop;
        private RadioButton radioTB;
        private RadioButton radioBottom;
        private CheckBox chkColRowMarjin;
        /// <summary>
        /// Radio buttons exclude each other only within their own container, so whether this and
        /// radioAutoX are exclusive depends on where they are placed.
        /// </summary>
        private RadioButton radioAutoX;
        private RadioButton radioAutoY;
        private Label label52;
        /// <summary>
        /// Public, so other code can fill or read it directly. Text is a string, so anyone reading
        /// it must parse it and decide what happens on empty or non-numeric input.
        /// </summary>
        public TextBox txtHeight;
        /// <summary>
        /// Holds its value as text like txtHeight, with the same parsing concern for empty or
        /// invalid entries.
        /// </summary>
        public TextBox txtWidth;
        private Button btnSizeChg;
        private CheckBox chkRatioUni;
        private Label label53;
        private TextBox txtWakuX;
        private TextBox txtWakuY;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label54;
        private Button button1;
        private Button button2;
        /// <summary>
        /// Defines the pri_frmSet.
        /// </summary>
        private frmSet pri_frmSet;

        /// <summary>
        /// Defines the pri_frmImage.
        /// </summary>
        private frmImage pri_frmImage;

        /// <summary>
        /// Defines the pri_frmBarcode.
        /// </summary>
        private frmBarcode pri_frmBarcode;

        /// <summary>
        /// The right-click menu of a parts list.
        /// </summary>
        private labelDelete pri_listMenu;

        /// <summary>
        /// Defines the pri_bFirst.
        /// </summary>
        private bool pri_bFirst;

        /// <summary>
        /// Defines the pub_bHelp.
        /// </summary>
        public bool pub_bHelp;

        /// <summary>
        /// Defines the pub_bStopMouse.
        /// </summary>
        public bool pub_bStopMouse;

        /// <summary>
        /// Defines the pub_bTraceMouse.
        /// </summary>
        public bool pub_bTraceMouse;

        /// <summary>
        /// Defines the pub_b1mm.
        /// </summary>
        public bool pub_b1mm;

        /// <summary>
        /// Defines the pri_iMouseClick.
        /// </summary>
        private int pri_iMouseClick;

        /// <summary>
        /// Defines the pri_myGraph.
        /// </summary>
        private My.MyGraphics pri_myGraph;

        /// <summary>
        /// Defines the pub_myGraph.
        /// </summary>
        public My.MyGraphics pub_myGraph;

        /// <summary>
        /// Defines the pri_RecChgKinsi.
        /// </summary>
        private int pri_RecChgKinsi;

        /// <summary>
        /// Defines the pri_ini.
        /// </summary>
        private int pri_ini;
        private GroupBox groupBox9;
        private CheckBox chkLapel;
        /// <summary>
        /// A separate field from chkRatioUni. The two names differ only by the trailing underscore,
        /// so check which one a handler refers to before changing it.
        /// </summary>
        private CheckBox chkRatioUni_;
        private CheckBox chkChg1;
        /// <summary>
        /// radioChg2 and radioChg1 switch each other off only while they share a parent container.
        /// chkChg1 is a CheckBox and toggles on its own.
        /// </summary>
        private RadioButton radioChg2;
        private RadioButton radioChg1;
        private Button btnMojiSize;

        /// <summary>
        /// The Dispose.
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer creates the components container only when the form holds a component
            // that needs one, so it can be null here. The check keeps Dispose from throwing in
            // that case.
            if (disposing && (components != null))
            {
                // Disposing the container also disposes every component added to it. Managed
                // objects like these are touched only when disposing is true, because on the
                // finalizer path they may already have been finalized.
                components.Dispose();
            }
            // Runs whether disposing is true or false, and runs after the owned components, so the
            // form's own controls and window handle are released on both paths. Leaving out this
            // call would leave them to the finalizer.
            base.Dispose(disposing);
        }
    }
}
