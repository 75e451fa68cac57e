/*
 * Dialog that either creates a new project (pub_iPat 0) or changes the main background image of
 * the open one (any other value), so pub_iPat must be set before the form loads. On load it fills
 * the paper-size list and, in change mode, rebuilds the controls from My.MyClass.MyProject.
 * Picking an image file, a paper size or a custom width and height all end in the shared
 * pri_imageFile field, while pri_ExcelFile holds the data-source choice. The OK handler checks
 * these values. It then writes them back into the open project, or creates the folder and
 * serializes a new project with its companion files, deleting the project file if a step throws.
 * The handlers in the last region forward designer events to the methods above.
 */
using System.Windows.Forms;
using System;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.IO;

namespace PeldaRia
{
	public partial class frmSetFolder : System.Windows.Forms.Form
	{
		#region コンストラクタ
		
		public frmSetFolder ()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
            InitializeComponent();
		}

		#endregion

		// 0:新規作成 1:台紙画像変更

        #region メンバー変数宣言
        public int pub_iPat;
        public string pri_imageFile;
        /// <summary>
        /// Mirrors chkImage through chkImage_CheckedChanged; btn2_Click reads chkImage.Checked
        /// directly when it saves.
        /// </summary>
        public bool pri_IsPrint;
        /// <summary>
        /// Data-source marker: a file path from btnFile_Click, "@" for the database, "NOT" for
        /// none, or empty after btnChkClr_Click. btn2_Click settles it to one of the first three
        /// before saving.
        /// </summary>
        public string pri_ExcelFile;
        #endregion

        #region frmSetFolder_Load()
        /// <summary>
        /// Runs once at form load. Many assignments here fire the designer-wired CheckedChanged,
        /// SelectedIndexChanged and TextChanged handlers, which clear or rebuild pri_imageFile and
        /// lblImage. In change mode the stored values are therefore copied in only after the radios
        /// have been set.
        /// </summary>
        private void frmSetFolder_Load()
        {
            // Only Lineup 0 keeps the database choice disabled; any other value enables it.
            if (My.MyClass.Lineup == 0)
            {
                radioDb.Enabled = false;      //'standardはDBを見えないように変更
            }
            else
            {
                radioDb.Enabled = true;       //'premiumは見えるように変更
            }

            // Starting state before the mode branch: neither image radio is chosen, and the size,
            // width and height inputs stay disabled until radioWhite or cmbSize enables them.
            radioFile.Enabled = true;
            radioFile.Checked = false;
            radioWhite.Enabled = true;
            radioWhite.Checked = false;
            lblImage.Enabled = true;
            chkImage.Enabled = false;
            btnImage.Enabled = false;
            cmbSize.Enabled = false;
            lblWidth.Enabled = false;
            lblHeight.Enabled = false;
            txtWidth.Enabled = false;
            txtHeight.Enabled = false;

            // The order of these entries is the index contract with the switch in
            // cmbSize_SelectedIndexChanged, from 0 for A0縦 through 32 for ﾕｰｻﾞ定義. Inserting or
            // reordering an item shifts the code that every later entry selects.
            cmbSize.Items.Add("A0縦");
            cmbSize.Items.Add("A0横");
            cmbSize.Items.Add("B1縦");
            cmbSize.Items.Add("B1横");
            cmbSize.Items.Add("A1縦");
            cmbSize.Items.Add("A1横");
            cmbSize.Items.Add("B2縦");
            cmbSize.Items.Add("B2横");
            cmbSize.Items.Add("A2縦");
            cmbSize.Items.Add("A2横");
            cmbSize.Items.Add("B3縦");
            cmbSize.Items.Add("B3横");
            cmbSize.Items.Add("A3縦");
            cmbSize.Items.Add("A3横");
            cmbSize.Items.Add("B4縦");
            cmbSize.Items.Add("B4横");
            cmbSize.Items.Add("A4縦");
            cmbSize.Items.Add("A4横");
            cmbSize.Items.Add("B5縦");
            cmbSize.Items.Add("B5横");
            cmbSize.Items.Add("A5縦");
            cmbSize.Items.Add("A5横");
            cmbSize.Items.Add("ﾊｶﾞｷ縦");
            cmbSize.Items.Add("ﾊｶﾞｷ横");
            cmbSize.Items.Add("封筒105×235");
            cmbSize.Items.Add("封筒114×162");
            cmbSize.Items.Add("封筒120×176");
            cmbSize.Items.Add("封筒120×235");
            cmbSize.Items.Add("封筒90×205");
            cmbSize.Items.Add("封筒98×148");
            cmbSize.Items.Add("往復ﾊｶﾞｷ");
            cmbSize.Items.Add("4面ﾊｶﾞｷ");
            cmbSize.Items.Add("ﾕｰｻﾞ定義");

            // Only 0 takes the new-project path; any other value is treated as the image-change
            // mode.
            if (pub_iPat == 0)
            {
                //新規作成の場合
                this.Text = "ﾌﾟﾛｼﾞｪｸﾄ新規作成";
                // A fresh project object replaces the shared one; btn2_Click later fills it and
                // serializes it. Cancelling the form leaves this fresh object in place.
                My.MyClass.MyProject = new My.myProject();
                txtPro.Text = "MyProject";
                txtRec.Text = "1";              //'1ﾍﾟｰｼﾞあたり1ﾚｺｰﾄﾞで初期化しておく
                txtHRec.Text = "1";             //'1ﾍﾟｰｼﾞあたり1ﾚｺｰﾄﾞで初期化しておく
                txtWRec.Text = "1";             //'1ﾍﾟｰｼﾞあたり1ﾚｺｰﾄﾞで初期化しておく
                // No data file can be picked until radioExcel is checked, which enables this
                // button again.
                btnFile.Enabled = false;
                groupBox1.Enabled = true;
                radioDb.Checked = false;
                radioExcel.Checked = false;
                // Checking this fires radioKind_CheckedChanged with tag 0, which hides the
                // print-order pictures and clears their borders. PrintSeq therefore ends as -1
                // unless the user switches to card mode.
                radioKind1.Checked = true;      //'通常印字にしておく
                txtRec.Enabled = true;
                txtHRec.Enabled = false;
                txtWRec.Enabled = false;
                // The auto/manual open choice is restored from the value that btn2_Click stored on
                // the last successful creation.
                if (My.MyClass.AutoManualOpen == true)
                {
                    radioAutoOpen.Checked = true;
                    radioManualOpen.Checked = false;
                }
                else
                {
                    radioAutoOpen.Checked = false;
                    radioManualOpen.Checked = true;
                }
            }
            else      //'台紙画像変更の場合
            {
                // This title is the key that makeWindowMenu, chkWindow and delWindowMenu receive,
                // so it must stay the same for the life of the form.
                this.Text = "ﾒｲﾝ画像変更";
                // In change mode the folder, name, data-source and record-layout inputs are
                // locked, and only the main-image group stays usable.
                label1.Enabled = false;
                label2.Enabled = false;
                btn1.Enabled = false;
                txt.Enabled = false;
                txtPro.Enabled = false;
                lblPrintSeq.Visible = false;
                lblPattern1.Visible = false;
                lblPattern2.Visible = false;
                lblPattern3.Visible = false;
                picPrintSeq1.Visible = false;
                picPrintSeq2.Visible = false;
                picPrintSeq3.Visible = false;
                groupBox1.Enabled = false;
                groupBox2.Enabled = true;
                groupBox3.Enabled = false;
                // Setting Checked fires chkImage_CheckedChanged, which copies the value into
                // pri_IsPrint.
                chkImage.Checked = My.MyClass.MyProject.IsPrint;
                // A leading "@" marks a blank sheet of a given size rather than an image path.
                // Substring(0, 1) needs a non-empty imageFile.
                if (My.MyClass.MyProject.imageFile.Substring(0, 1) == "@")           //'白紙だった場合
                {
                    // Checking radioWhite fires radioWhite_CheckedChanged, which clears
                    // pri_imageFile, so the stored value is copied in on the lines after this.
                    radioFile.Checked = false;
                    radioWhite.Checked = true;
                    lblImage.Enabled = true;
                    cmbSize.Enabled = true;
                    txtWidth.Enabled = false;
                    txtHeight.Enabled = false;
                    pri_imageFile = My.MyClass.MyProject.imageFile;
                    pri_IsPrint = My.MyClass.MyProject.IsPrint;
                    // Each known code selects its list entry. Setting cmbSize.Text fires
                    // cmbSize_SelectedIndexChanged, which writes the label and the code from its
                    // own switch into pri_imageFile.
                    if (pri_imageFile == "@08411189")
                    {
                        cmbSize.Text = "A0縦";
                    }
                    else if (pri_imageFile == "@11890841")
                    {
                        cmbSize.Text = "A0横";
                    }
                    else if (pri_imageFile == "@07281030")
                    {
                        cmbSize.Text = "B1縦";
                    }
                    else if (pri_imageFile == "@10300728")
                    {
                        cmbSize.Text = "B1横";
                    }
                    else if (pri_imageFile == "@05940841")
                    {
                        cmbSize.Text = "A1縦";
                    }
                    else if (pri_imageFile == "@08410594")
                    {
                        cmbSize.Text = "A1横";
                    }
                    else if (pri_imageFile == "@05150728")
                    {
                        cmbSize.Text = "B2縦";
                    }
                    else if (pri_imageFile == "@07280515")
                    {
                        cmbSize.Text = "B2横";
                    }
                    else if (pri_imageFile == "@04200594")
                    {
                        cmbSize.Text = "A2縦";
                    }
                    else if (pri_imageFile == "@05940420")
                    {
                        cmbSize.Text = "A2横";
                    }
                    else if (pri_imageFile == "@03640515")
                    {
                        cmbSize.Text = "B3縦";
                    }
                    else if (pri_imageFile == "@05150364")
                    {
                        cmbSize.Text = "B3横";
                    }
                    else if (pri_imageFile == "@02970420")
                    {
                        cmbSize.Text = "A3縦";
                    }
                    else if (pri_imageFile == "@04200297")
                    {
                        cmbSize.Text = "A3横";
                    }
                    else if (pri_imageFile == "@02570364")
                    {
                        cmbSize.Text = "B4縦";
                    }
                    else if (pri_imageFile == "@03640257")
                    {
                        cmbSize.Text = "B4横";
                    }
                    else if (pri_imageFile == "@02100297")
                    {
                        cmbSize.Text = "A4縦";
                    }
                    else if (pri_imageFile == "@02970210")
                    {
                        cmbSize.Text = "A4横";
                    }
                    else if (pri_imageFile == "@01820257")
                    {
                        cmbSize.Text = "B5縦";
                    }
                    else if (pri_imageFile == "@02570182")
                    {
                        cmbSize.Text = "B5横";
                    }
                    else if (pri_imageFile == "@01480210")
                    {
                        cmbSize.Text = "A5縦";
                    }
                    else if (pri_imageFile == "@02100148")
                    {
                        cmbSize.Text = "A5横";
                    }
                    else if (pri_imageFile == "@01000148")
                    {
                        cmbSize.Text = "ﾊｶﾞｷ縦";
                    }
                    else if (pri_imageFile == "@01480100")
                    {
                        cmbSize.Text = "ﾊｶﾞｷ横";
                    }
                    else if (pri_imageFile == "@01050235")
                    {
                        cmbSize.Text = "封筒105×235";
                    }
                    else if (pri_imageFile == "@01140162")
                    {
                        cmbSize.Text = "封筒114×162";
                    }
                    else if (pri_imageFile == "@01200176")
                    {
                        cmbSize.Text = "封筒120×176";
                    }
                    else if (pri_imageFile == "@01200235")
                    {
                        cmbSize.Text = "封筒120×235";
                    }
                    else if (pri_imageFile == "@00900205")
                    {
                        cmbSize.Text = "封筒90×205";
                    }
                    else if (pri_imageFile == "@00980148")
                    {
                        cmbSize.Text = "封筒98×148";
                    }
                    else if (pri_imageFile == "@01480200")
                    {
                        cmbSize.Text = "往復ﾊｶﾞｷ";
                    }
                    else if (pri_imageFile == "@02000297")
                    {
                        cmbSize.Text = "4面ﾊｶﾞｷ";
                    }
                    else
                    {
                        // Codes not in the list are shown as user-defined. Selecting that entry
                        // clears pri_imageFile; writing the two text boxes then fires their
                        // TextChanged handlers, which rebuild it from the boxes.
                        txtWidth.Enabled = true;
                        txtHeight.Enabled = true;
                        cmbSize.Text = "ﾕｰｻﾞ定義";
                        // Only a nine-character code has the layout that is split here: "@", the
                        // width digits at positions 2 to 5 and the height digits at 6 to 9.
                        // Example: "@00500075" puts 0050 and 0075 into the boxes.
                        if (Strings.Len(My.MyClass.MyProject.imageFile) == 9)
                        {
                            txtWidth.Text = Strings.Mid(My.MyClass.MyProject.imageFile, 2, 4);
                            txtHeight.Text = Strings.Mid(My.MyClass.MyProject.imageFile, 6, 4);
                        }
                    }
                }
                else
                {
                    // Checking radioFile fires radioFile_CheckedChanged, which blanks the label,
                    // pri_imageFile, the size boxes and the list selection. The stored path is
                    // restored on the lines below.
                    radioFile.Checked = true;
                    radioWhite.Checked = false;
                    lblImage.Enabled = true;
                    chkImage.Enabled = true;
                    btnImage.Enabled = true;
                    pri_imageFile = My.MyClass.MyProject.imageFile;
                    pri_IsPrint = My.MyClass.MyProject.IsPrint;
                    string p_savePath;
                    // The label shows only the text GetAfterMarkString returns for the backslash
                    // marker, while pri_imageFile keeps the full stored path.
                    My.MyClass.GetAfterMarkString(pri_imageFile, "\\", out p_savePath);    //ﾌｧｲﾙ名を取り出す
                    lblImage.Text = p_savePath;
                }
                // The stored data-source marker picks which radio is shown. The group stays
                // disabled, so this is for display only.
                pri_ExcelFile = My.MyClass.MyProject.ExcelFile;
                groupBox1.Enabled = false;
                if (pri_ExcelFile == "@")        //'Dbを使用する場合
                {
                    radioDb.Checked = true;
                }
                else if (pri_ExcelFile == "NOT")
                {
                    radioDb.Checked = false;
                    radioExcel.Checked = false;
                }
                else
                {
                    radioExcel.Checked = true;
                }
                // The open-mode choice applies only when a project is created, so it is locked
                // here.
                grpOpen.Enabled = false;
                // Only the change path registers the form with makeWindowMenu.
                My.MyClass.FrmObj.makeWindowMenu(this);
            }
        }
        #endregion

        #region frmSetFolder_Activated()
        private void frmSetFolder_Activated()
        {
            // Passes the window title, null and 1 to FrmObj.chkWindow each time the form gains
            // focus.
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }
        #endregion

        #region frmSetFolder_Closed()
        private void frmSetFolder_Closed()
        {
            // Removes the entry keyed by the title, which must match the Text used when the form
            // was registered.
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }
        #endregion

        #region btn1_Click()
        /// <summary>
        /// Opens the folder browser in the Pdata folder under PersonalFolder and copies the chosen
        /// path into txt.
        /// </summary>
        private void btn1_Click()
        {
            folderBrowserDlg.SelectedPath = My.MyClass.PersonalFolder + "Pdata";
            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A drive root such as "C:\" already ends with the separator, so the system's one is
                // added only when missing. btn2_Click joins file names straight onto this text.
                if (folderBrowserDlg.SelectedPath.ToString().EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false)
                {
                    txt.Text = folderBrowserDlg.SelectedPath + System.IO.Path.DirectorySeparatorChar;
                }
                else
                {
                    txt.Text = folderBrowserDlg.SelectedPath;
                }
            }
            // The designer-created dialog is disposed after each use, whether or not a folder was
            // chosen.
            folderBrowserDlg.Dispose();
        }
        #endregion

        #region btn2_Click()
        /// <summary>
        /// OK handler. Change mode (pub_iPat 1) checks pri_imageFile and writes it into the open
        /// project. Create mode checks every input, creates the folder on request, and writes the
        /// project file, DbCondition.xml, AdjustParam.xml and, for the database choice,
        /// DatabaseSetFile.xml. Each failed check shows a message and returns with the form left
        /// open.
        /// </summary>
        private void btn2_Click()
        {
            // Becomes true only once projectFile names the new file. Without it, the catch block
            // could delete a project path left over from before this run.
            bool newProjectFileSet = false;
            try
            {
                // The finally block restores the default cursor on every exit, including the early
                // returns.
                this.Cursor = Cursors.WaitCursor;
                int returnValue;

                //選択サイズ以外の時は異常終了
                if (cmbSize.Text == "ﾕｰｻﾞ定義")
                {
                    // A user-defined size needs both boxes to parse as Int32; the parsed value
                    // itself is discarded. Example: width "50" with an empty height fails the
                    // check.
                    if (Int32.TryParse(txtWidth.Text, out returnValue) == false || Int32.TryParse(txtHeight.Text, out returnValue) == false)
                    {
                        My.MyClass.ExceptionMessageBox(0, "ﾕｰｻﾞ定義ｻｲｽﾞを選択した場合は、縦横のｻｲｽﾞを入力して下さい",
                            "frmSetFolder.btn2_Click",
                            "", MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                //プロジェクト作成を始めた時はﾒｲﾝ画像の選択がないのでエラーにしないように処理を変更
                if (pub_iPat == 1)
                {
                    // Rebuilds pri_imageFile from the current controls by calling the handlers
                    // directly. For a preset, cmbSize_SelectedIndexChanged sets its code and
                    // clears the boxes, so the two text handlers find both boxes empty and leave
                    // the code alone. For ﾕｰｻﾞ定義 that handler clears the code, and the text
                    // handlers rebuild it from the boxes.
                    if (radioWhite.Checked == true)
                    {
                        System.EventArgs e = new System.EventArgs();
                        cmbSize_SelectedIndexChanged(cmbSize, e);
                        txtWidth_TextChanged(txtWidth, e);
                        txtHeight_TextChanged(txtHeight, e);
                        // When nothing is chosen, the project keeps its old image and the form
                        // closes without changes.
                        if ((pri_imageFile == ""))
                        {
                            My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの指定がない為、元の画像又は用紙ｻｲｽﾞに戻します",
                                "frmSetFolder.btn2_Click",
                                "", MessageBoxIcon.Asterisk);
                            Close();
                            return;
                        }
                        // A blank-sheet code must be exactly nine characters: the "@" plus two
                        // four-digit fields.
                        if (pri_imageFile.Substring(0, 1) == "@" & pri_imageFile.Length != 9)
                        {
                            My.MyClass.ExceptionMessageBox(0, "白紙指定が不正です",
                                "frmSetFolder.btn2_Click",
                                "", MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    else
                    {
                        // For an image file, only emptiness is checked here; the GetAppConfigSub
                        // call below is the remaining check.
                        if ((pri_imageFile == ""))
                        {
                            My.MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀの指定がない為、元の画像又は用紙ｻｲｽﾞに戻します",
                                "frmSetFolder.btn2_Click",
                                "", MessageBoxIcon.Asterisk);
                            Close();
                            return;
                        }
                    }
                    // A non-zero result from GetAppConfigSub is treated as an unusable image. The
                    // project is left unchanged and the form closes.
                    if (My.ImageInfo.GetAppConfigSub(pri_imageFile) != 0)
                    {
                        My.MyClass.ExceptionMessageBox(0, "画像ﾌｧｲﾙｴﾗｰの為、元の画像又は用紙ｻｲｽﾞに戻します",
                            "frmSetFolder.btn2_Click",
                            "", MessageBoxIcon.Asterisk);
                        Close();
                        return;
                    }
                    //台紙の情報を新しくして再書き込みできるように
                    My.MyClass.ExceptionMessageBox(0, "ﾃﾞｻﾞｲﾝ画面を閉じて開き直してください",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Asterisk);
                    // Width and Height are reset to 0 together with the new image and print flag.
                    // The message above asks the user to reopen the design screen so the new sheet
                    // takes effect.
                    My.MyClass.MyProject.imageFile = pri_imageFile;
                    My.MyClass.MyProject.IsPrint = chkImage.Checked;
                    My.MyClass.MyProject.Width = 0;
                    My.MyClass.MyProject.Height = 0;
                    frmLabel.ToolUpdateButtonEnabled();
                    Close();
                    return;
                }

                // Create mode from here on. The emptiness checks run before anything is written,
                // in the order folder, name, main image.
                if (txt.Text == "")
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄﾌｫﾙﾀﾞが入力されていません",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Hand);
                    return;
                }
                if (txtPro.Text == "")
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾌﾟﾛｼﾞｪｸﾄ名が入力されていません",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Hand);
                    return;
                }
                if (lblImage.Text == "")
                {
                    My.MyClass.ExceptionMessageBox(0, "ﾒｲﾝ画像でﾌｧｲﾙを選択するにしていますが、ﾌｧｲﾙが選択されていません",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Hand);
                    return;
                }
                // The same nine-character rule as in change mode applies to a blank-sheet choice.
                if (pri_imageFile.Substring(0, 1) == "@" & pri_imageFile.Length != 9)
                {
                    My.MyClass.ExceptionMessageBox(0, "白紙指定が不正です",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Hand);
                    return;
                }

                // The data file must exist at the moment OK is pressed. DbConnKind 0 is set only
                // for this choice.
                if (radioExcel.Checked == true)
                {
                    if (System.IO.File.Exists(pri_ExcelFile) == false)
                    {
                        My.MyClass.ExceptionMessageBox(0, "使用するExcelﾃﾞｰﾀﾌｧｲﾙを正しく選択して下さい",
                            "frmSetFolder.btn2_Click",
                            "", MessageBoxIcon.Hand);
                        return;
                    }
                    My.MyClass.MyProject.DbConnKind = 0;       //'ExcelにDB
                }
                else if (radioDb.Checked == true)
                {
                    // The database choice is recorded as the "@" marker. A DatabaseData is created
                    // here and again just before it is serialized below.
                    pri_ExcelFile = "@";
                    My.MyClass.DBData = new My.DatabaseData();
                }

                // When neither data source is chosen, "NOT" is saved, the marker that Load maps
                // back to both radios unchecked.
                if (radioExcel.Checked == false && radioDb.Checked == false)
                {
                    pri_ExcelFile = "NOT";
                }
                else if (radioExcel.Checked == true && pri_ExcelFile == "")
                {
                    pri_ExcelFile = "NOT";
                }

                // The folder text keeps a trailing separator (the system's, so a folder from 参照
                // and one from 開く give the same project path) because file names are appended to it
                // directly below; choosePath drops it for the directory calls. Example: "D:\Work"
                // becomes "D:\Work\" in the box and "D:\Work" in choosePath.
                if (txt.Text.ToString().EndsWith(@"\") == false && txt.Text.EndsWith("/") == false)
                {
                    //フォルダの後ろに\がない時はエラーチェックで利用するので\をつける
                    txt.Text = txt.Text + System.IO.Path.DirectorySeparatorChar;
                }
                string choosePath = txt.Text;
                // パスの後ろの\を取る
                if (choosePath.EndsWith(@"\"))
                {
                    choosePath = choosePath.Substring(0, choosePath.Length - 1);
                }

                //ﾌｫﾙﾀﾞがなければ新規に作成する
                if (System.IO.Directory.Exists(choosePath) == false)
                {
                    // The default button is No, so pressing Enter cancels and the form stays open
                    // without creating anything.
                    if (System.Windows.Forms.MessageBox.Show("指定したﾃﾞｨﾚｸﾄﾘが存在しません。新しく作成しますか?",
                        "frmSetFolder.btn2_Click",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // CreateDirectory also creates any missing parent folders.
                        System.IO.Directory.CreateDirectory(choosePath);
                    }
                    else
                    {
                        return;
                    }
                }

                //既に存在するﾌﾟﾛｼﾞｪｸﾄ名でないかﾁｪｯｸする
                if (System.IO.File.Exists(txt.Text.Trim() + txtPro.Text.Trim() + ".yrz") == true)
                {
                    // An existing <folder><name>.yrz blocks creation, and dataFile and mdbFile on
                    // the shared project are cleared. Example: folder "D:\Work\" and name "Sales"
                    // check for "D:\Work\Sales.yrz".
                    My.MyClass.ExceptionMessageBox(0, "既に存在するﾌﾟﾛｼﾞｪｸﾄ名です。別の名前で作成し直して下さい",
                        "frmSetFolder.btn2_Click",
                        "", MessageBoxIcon.Hand);
                    My.MyClass.MyProject.dataFile = "";
                    My.MyClass.MyProject.mdbFile = "";
                    return;
                }

                // The project file path is the folder text, which ends in its separator, joined
                // directly with the trimmed name and ".yrz".
                My.MyClass.projectFile = txt.Text.Trim() + txtPro.Text.Trim() + ".yrz";
                newProjectFileSet = true;
                // dataFile keeps the trailing separator, so the XML files below are written as
                // dataFile plus the file name, for example "D:\Work\DbCondition.xml".
                My.MyClass.MyProject.dataFile = txt.Text.Trim();
                My.MyClass.MyProject.ExcelFile = pri_ExcelFile;
                // Only the .mdb file name is stored here, not a path.
                My.MyClass.MyProject.mdbFile = txtPro.Text.Trim() + ".mdb";
                My.MyClass.MyProject.imageFile = pri_imageFile;
                My.MyClass.MyProject.IsPrint = chkImage.Checked;

                //1ﾚｺｰﾄﾞ数のﾁｪｯｸ
                try
                {
                    // Each count falls back to 1 when Convert.ToInt32 throws, which covers empty,
                    // non-numeric and out-of-range text.
                    My.MyClass.MyProject.PageRecordCnt = System.Convert.ToInt32(txtRec.Text);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    My.MyClass.MyProject.PageRecordCnt = 1;
                }

                try
                {
                    My.MyClass.MyProject.RecordCntX = System.Convert.ToInt32(txtWRec.Text);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    My.MyClass.MyProject.RecordCntX = 1;
                }
                try
                {
                    My.MyClass.MyProject.RecordCntY = System.Convert.ToInt32(txtHRec.Text);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    My.MyClass.MyProject.RecordCntY = 1;
                }
                // Normal mode clears all three print-order borders, so none of the checks below
                // matches and PrintSeq stays -1.
                if (radioKind1.Checked == true)
                {
                    My.MyClass.MyProject.KataFlag = 0;      //'通常ﾓｰﾄﾞ
                    picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    My.MyClass.MyProject.PrintSeq = -1;
                }
                else if (radioKind.Checked == true)
                {
                    My.MyClass.MyProject.KataFlag = 1;      //'名刺ﾓｰﾄﾞ
                    // Card mode ignores txtRec: a page holds columns times rows. Example:
                    // RecordCntX 3 and RecordCntY 4 give PageRecordCnt 12.
                    My.MyClass.MyProject.PageRecordCnt = My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY;
                }

                //打ち出し順序
                if (picPrintSeq1.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    // The picture with the Fixed3D border, set by picInputSeq_Click or by
                    // switching to card mode, gives PrintSeq 0, 1 or 2 in tag order.
                    My.MyClass.MyProject.PrintSeq = 0;
                }
                else if (picPrintSeq2.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    My.MyClass.MyProject.PrintSeq = 1;
                }
                else if (picPrintSeq3.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
                {
                    My.MyClass.MyProject.PrintSeq = 2;
                }

                //ﾌﾟﾛｼﾞｪｸﾄﾌｧｲﾙに書込み
                if (My.Serialize.MySerialize(My.MyClass.MyProject, My.MyClass.projectFile) != 0)
                {
                    // A non-zero MySerialize result counts as failure. DataWriteError reports it,
                    // clears the paths and deletes the project file.
                    DataWriteError("ﾌﾟﾛｼﾞｪｸﾄ");
                    return;
                }
                //ﾃﾞｰﾀの書込み
                My.MyClass.objSetDataKotei = new My.setData[0];
                // Every shared item list is replaced with an empty array before SetDataSirialize
                // runs, so nothing from a project opened earlier carries over in these lists.
                My.MyClass.objSetImage = new My.setImage[0];
                My.MyClass.objSetLine = new My.setLine[0];
                My.MyClass.objSetGrid = new My.setGrid[0];
                My.MyClass.objSetChart = new My.setChart[0];
                My.MyClass.objSetBarcode = new My.setBarcode[0];
                My.MyClass.FixLengthFile = new My.setFixLengthFile[0];
                My.MyClass.objSetDataKojin = new My.setData[0];
                My.MyClass.objSetImageKojin = new My.setImage[0];
                My.MyClass.objSetBarcodeKojin = new My.setBarcode[0];

                // Same non-zero failure rule as the project write; from here on the project file
                // already exists on disk.
                if (My.Serialize.SetDataSirialize() != 0)
                {
                    DataWriteError("ﾃﾞｰﾀ");
                    return;
                }
                // The condition and adjustment objects are recreated with their defaults and
                // written into the project folder next to the .yrz file.
                My.MyClass.objDb = new My.dbCondition();
                if (My.Serialize.MySerialize(My.MyClass.objDb, My.MyClass.MyProject.dataFile + "DbCondition.xml") != 0)
                {
                    DataWriteError("DB条件ﾌｧｲﾙ");
                    return;
                }
                My.MyClass.AdjustParam = new My.adjustParam();
                if (My.Serialize.MySerialize(My.MyClass.AdjustParam, My.MyClass.MyProject.dataFile + "AdjustParam.xml") != 0)
                {
                    DataWriteError("調整ﾊﾟﾗﾒｰﾀ");
                    return;
                }
                // DatabaseSetFile.xml is written only for the database choice.
                if (radioDb.Checked == true)
                {
                    My.MyClass.DBData = new My.DatabaseData();
                    if (My.Serialize.MySerialize(My.MyClass.DBData, My.MyClass.MyProject.dataFile + "DatabaseSetFile.xml") != 0)
                    {
                        DataWriteError("DB連携ﾃﾞｰﾀ");
                        return;
                    }
                }

                // Registration and state updates run only after every write has succeeded. nowPage
                // resets to 0, and the open-mode choice is kept as the default for the next new
                // project.
                My.MyClass.MakeProjectList(My.MyClass.projectFile);
                My.MyClass.nowPage = 0;
                My.MyClass.AutoManualOpen = radioAutoOpen.Checked;
                Close();
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message,
                    "frmSetFolder.btn2_Click",
                    "", MessageBoxIcon.Hand);
                // Any exception in the steps above lands here. Once projectFile names the new
                // project, that file is removed.
                if (newProjectFileSet)
                {
                    // File.Delete does nothing when the file was never written, so this also
                    // covers an exception thrown before the first serialize.
                    System.IO.File.Delete(My.MyClass.projectFile);
                }
            }
            finally
            {
                // Runs after every return inside the try as well as after the catch.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region btn3_Click()
        /// <summary>
        /// Cancel closes without writing anything, though a MyProject created in Load for a new
        /// project stays in place.
        /// </summary>
        private void btn3_Click()
        {
            Close();
        }
        #endregion

        #region btnImage_Click()
        /// <summary>
        /// Lets the user pick an image. The full path goes to pri_imageFile, and the label shows
        /// the part that GetAfterMarkString returns.
        /// </summary>
        private void btnImage_Click()
        {
            try
            {
                OpenFileDialog openFileDlg = new OpenFileDialog();
                // Starts in the Image folder under PersonalFolder, with common raster and metafile
                // extensions plus an all-files filter.
                openFileDlg.InitialDirectory = My.MyClass.PersonalFolder + @"Image\";
                openFileDlg.Filter = "image files (*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.wmf;*.emf)|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.wmf;*.emf|All files (*.*)|*.*";
                openFileDlg.RestoreDirectory = false;
                if (openFileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    pri_imageFile = openFileDlg.FileName;
                    string p_savePath;
                    My.MyClass.GetAfterMarkString(openFileDlg.FileName, @"\", out p_savePath);
                    lblImage.Text = p_savePath;
                }
                // An exception before this line skips the Dispose, and the catch shows the
                // message.
                openFileDlg.Dispose();
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message,
                    "frmSetFolder.btnImage_Click",
                    "", MessageBoxIcon.Hand);
            }
        }
        #endregion

        #region radioExcel_CheckedChanged()
        /// <summary>
        /// This only ever enables the button; radioDb_CheckedChanged and btnChkClr_Click disable it
        /// again.
        /// </summary>
        private void radioExcel_CheckedChanged()
        {
            if (radioExcel.Checked == true)
            {
                btnFile.Enabled = true;
            }
        }
        #endregion

        #region radioDb_CheckedChanged()
        /// <summary>
        /// Choosing the database disables file selection, but an already chosen pri_ExcelFile is
        /// left as it is.
        /// </summary>
        private void radioDb_CheckedChanged()
        {
            if (radioDb.Checked == true)
            {
                btnFile.Enabled = false;
            }
        }
        #endregion

        #region btnChkClr_Click()
        /// <summary>
        /// Clears both data radios and the chosen file. With neither radio checked, btn2_Click
        /// saves "NOT".
        /// </summary>
        private void btnChkClr_Click()
        {
            radioDb.Checked = false;
            radioExcel.Checked = false;
            pri_ExcelFile = "";
            lblExcel.Text = "";
            btnFile.Enabled = false;
        }
        #endregion

        #region btnFile_Click()
        /// <summary>
        /// Picks the data file. Lineup 0 offers only .xls and .xlsx files and rejects other
        /// extensions after the dialog; other lineups also allow .csv, .dat, .xml and any file.
        /// </summary>
        private void btnFile_Click()
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.InitialDirectory = My.MyClass.PersonalFolder + "DataFile";
            if (My.MyClass.Lineup == 0)
            {
                openFileDlg.Filter = "excel files (*.xls;*.xlsx)|*.xls;*.xlsx";
            }
            else
            {
                openFileDlg.Filter = "data files (*.xls;*.xlsx;*.csv;*.dat;*.xml)|*.xls;*.xlsx;*.csv;*.dat;*.xml|All files (*.*)|*.*";
            }
            openFileDlg.RestoreDirectory = false;
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string ext;
                if (My.MyClass.Lineup == 0)
                {
                    // The extension is compared exactly, so the text that GetAfterMarkString
                    // returns after the dot must be xls or xlsx.
                    My.MyClass.GetAfterMarkString(openFileDlg.FileName, ".", out ext);
                    if (ext != "xls" && ext != "xlsx")
                    {
                        // The dialog is disposed before the message because the method returns
                        // right after it.
                        openFileDlg.Dispose();
                        My.MyClass.ExceptionMessageBox(0, "Standard版はExcelﾌｧｲﾙのみ差込みができます",
                            "frmSetFolder.btnFile_Click",
                            "", MessageBoxIcon.Hand);
                        return;
                    }
                }
                // Repaints the form before the label and the path are updated.
                this.Update();
                pri_ExcelFile = openFileDlg.FileName;
                string p_savePath;
                My.MyClass.GetAfterMarkString(openFileDlg.FileName, @"\", out p_savePath);
                lblExcel.Text = p_savePath;
            }
            openFileDlg.Dispose();
        }
        #endregion

        #region radioFile_CheckedChanged()
        /// <summary>
        /// Enables the print checkbox and image button only while radioFile is checked. Because it
        /// fires both on checking and on unchecking, every switch between the two image radios
        /// clears the label, pri_imageFile, the size boxes and the list selection.
        /// </summary>
        private void radioFile_CheckedChanged(object sender)
        {
            System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton)sender;
            if (radio.Checked == true)
            {
                chkImage.Enabled = true;
                btnImage.Enabled = true;
            }
            else
            {
                chkImage.Enabled = false;
                btnImage.Enabled = false;
            }
            lblImage.Text = "";
            pri_imageFile = "";
            txtWidth.Text = "";
            txtHeight.Text = "";
            // Setting SelectedIndex to -1 fires cmbSize_SelectedIndexChanged, which returns at
            // once for -1.
            cmbSize.SelectedIndex = -1;
        }
        #endregion

        #region radioWhite_CheckedChanged()
        /// <summary>
        /// Enables the size list and its labels only while radioWhite is checked; the width and
        /// height boxes stay under the control of cmbSize_SelectedIndexChanged.
        /// </summary>
        private void radioWhite_CheckedChanged(object sender)
        {
            System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton)sender;
            if (radio.Checked == true)
            {
                cmbSize.Enabled = true;
                lblWidth.Enabled = true;
                lblHeight.Enabled = true;
            }
            else
            {
                cmbSize.Enabled = false;
                lblWidth.Enabled = false;
                lblHeight.Enabled = false;
            }
            lblImage.Text = "";
            // Together with radioFile's handler, this leaves no image chosen until a size or file
            // is picked.
            pri_imageFile = "";
        }
        #endregion

        #region chkImage_CheckedChanged()
        private void chkImage_CheckedChanged(object sender)
        {
            System.Windows.Forms.CheckBox chk = (System.Windows.Forms.CheckBox)sender;
            // Keeps pri_IsPrint in step with the checkbox each time it changes, including when
            // Load sets it.
            pri_IsPrint = chk.Checked;
        }
        #endregion

        #region cmbSize_SelectedIndexChanged()
        /// <summary>
        /// Turns the selected list entry into a blank-sheet code. Index -1 means nothing is
        /// selected and changes nothing.
        /// </summary>
        private void cmbSize_SelectedIndexChanged(object sender)
        {
            System.Windows.Forms.ComboBox cmb = (System.Windows.Forms.ComboBox)sender;
            if (cmb.SelectedIndex == -1)
            {
                return;
            }
            // The user-defined entry enables the boxes and clears the code; txtWidth_TextChanged
            // and txtHeight_TextChanged build the code as the user types.
            if (cmb.SelectedItem.ToString() == "ﾕｰｻﾞ定義")
            {
                txtWidth.Enabled = true;
                txtHeight.Enabled = true;
                lblImage.Text = "";
                pri_imageFile = "";
                return;
            }
            // The boxes are cleared before the switch because clearing fires their TextChanged
            // handlers, which may write pri_imageFile. The switch runs afterwards, so the preset
            // code is what stays.
            txtWidth.Enabled = false;
            txtHeight.Enabled = false;
            txtWidth.Text = "";
            txtHeight.Text = "";
            // Each index sets the label and a nine-character code. Index 32 is the user-defined
            // entry already handled above.
            switch (cmb.SelectedIndex)
            {
                case 0:
                    lblImage.Text = "A0縦"; pri_imageFile = "@08411189";
                    break;
                case 1:
                    lblImage.Text = "A0横"; pri_imageFile = "@11890841";
                    break;
                case 2:
                    lblImage.Text = "B1縦"; pri_imageFile = "@07281030";
                    break;
                case 3:
                    lblImage.Text = "B1横"; pri_imageFile = "@10300728";
                    break;
                case 4:
                    lblImage.Text = "A1縦"; pri_imageFile = "@05940841";
                    break;
                case 5:
                    lblImage.Text = "A1横"; pri_imageFile = "@08410594";
                    break;
                case 6:
                    lblImage.Text = "B2縦"; pri_imageFile = "@05150728";
                    break;
                case 7:
                    lblImage.Text = "B2横"; pri_imageFile = "@07280515";
                    break;
                case 8:
                    lblImage.Text = "A2縦"; pri_imageFile = "@04200594";
                    break;
                case 9:
                    lblImage.Text = "A2横"; pri_imageFile = "@05940420";
                    break;
                case 10:
                    lblImage.Text = "B3縦"; pri_imageFile = "@03640515";
                    break;
                case 11:
                    lblImage.Text = "B3横"; pri_imageFile = "@05150364";
                    break;
                case 12:
                    lblImage.Text = "A3縦"; pri_imageFile = "@02970420";
                    break;
                case 13:
                    lblImage.Text = "A3横"; pri_imageFile = "@04200297";
                    break;
                case 14:
                    lblImage.Text = "B4縦"; pri_imageFile = "@02570364";
                    break;
                case 15:
                    lblImage.Text = "B4横"; pri_imageFile = "@03640257";
                    break;
                case 16:
                    lblImage.Text = "A4縦"; pri_imageFile = "@02100297";
                    break;
                case 17:
                    lblImage.Text = "A4横"; pri_imageFile = "@02970210";
                    break;
                case 18:
                    lblImage.Text = "B5縦"; pri_imageFile = "@01820257";
                    break;
                case 19:
                    lblImage.Text = "B5横"; pri_imageFile = "@02570182";
                    break;
                case 20:
                    lblImage.Text = "A5縦"; pri_imageFile = "@01480210";
                    break;
                case 21:
                    lblImage.Text = "A5横"; pri_imageFile = "@02100148";
                    break;
                case 22:
                    lblImage.Text = "ﾊｶﾞｷ縦"; pri_imageFile = "@01000148";
                    break;
                case 23:
                    lblImage.Text = "ﾊｶﾞｷ横"; pri_imageFile = "@01480100";
                    break;
                case 24:
                    lblImage.Text = "封筒105×235"; pri_imageFile = "@01050235";
                    break;
                case 25:
                    lblImage.Text = "封筒114×162"; pri_imageFile = "@01140162";
                    break;
                case 26:
                    lblImage.Text = "封筒120×176"; pri_imageFile = "@01200176";
                    break;
                case 27:
                    lblImage.Text = "封筒120×235"; pri_imageFile = "@01200235";
                    break;
                case 28:
                    lblImage.Text = "封筒90×205"; pri_imageFile = "@00900205";
                    break;
                case 29:
                    lblImage.Text = "封筒98×148"; pri_imageFile = "@00980148";
                    break;
                case 30:
                    lblImage.Text = "往復ﾊｶﾞｷ"; pri_imageFile = "@02000148";
                    break;
                case 31:
                    lblImage.Text = "4面ﾊｶﾞｷ"; pri_imageFile = "@02000297";
                    break;
                case 32:
                    lblImage.Text = ""; pri_imageFile = "";
                    break;
            }
        }
        #endregion

        #region txtWidth_TextChanged()
        private void txtWidth_TextChanged(object sender)
        {
            System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)sender;
            // When both boxes are empty, only the label is cleared; pri_imageFile keeps its last
            // value.
            if (txt.Text == "" && txtHeight.Text == "")
            {
                lblImage.Text = "";
                return;
            }
            lblImage.Text = txt.Text + " × " + txtHeight.Text;
            string vsn = "0000" + txt.Text.Trim();
            string hsn = "0000" + txtHeight.Text.Trim();
            pri_imageFile = "@" + Strings.Right(vsn, 4) + Strings.Right(hsn, 4);
        }
        #endregion

        #region txtHeight_TextChanged()
        /// <summary>
        /// Mirrors txtWidth_TextChanged with the roles swapped: txtWidth always supplies the first
        /// four digits and this box the last four.
        /// </summary>
        private void txtHeight_TextChanged(object sender)
        {
            System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)sender;
            if (txt.Text == "" && txtWidth.Text == "")
            {
                lblImage.Text = "";
                return;
            }
            lblImage.Text = txtWidth.Text + " × " + txt.Text;
            string vsn = "0000" + txtWidth.Text.Trim();
            string hsn = "0000" + txt.Text.Trim();
            pri_imageFile = "@" + Strings.Right(vsn, 4) + Strings.Right(hsn, 4);
        }
        #endregion

        #region radioKind_CheckedChanged()
        /// <summary>
        /// Switches between normal and card layout. The designer wires only radioKind1 (tag 0) to
        /// this handler. Both radios share groupBox3, so radioKind1's Checked flips on every
        /// switch, and the tag 0 branch handles both directions.
        /// </summary>
        private void radioKind_CheckedChanged(object sender)
        {
            System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton)sender;
            // The designer sets Tag as the text "0" or "1", and Convert.ToInt16 turns it into the
            // branch index.
            short index = Convert.ToInt16(radio.Tag);

            //1ﾍﾟｰｼﾞあたりﾚｺｰﾄﾞ数と縦横数の設定と印字順序
            if (index == 0)
            {
                // Normal mode: only the single per-page count is editable, and all print-order
                // borders are cleared so PrintSeq becomes -1.
                if (radio.Checked == true)
                {
                    txtRec.Enabled = true;          //'1ﾍﾟｰｼﾞあたりの縦・横の表示順序を使用不可にする
                    txtHRec.Enabled = false;
                    txtWRec.Enabled = false;
                    lblPrintSeq.Visible = false;
                    lblPattern1.Visible = false;
                    lblPattern2.Visible = false;
                    lblPattern3.Visible = false;
                    picPrintSeq1.Visible = false;
                    picPrintSeq2.Visible = false;
                    picPrintSeq3.Visible = false;
                    picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
                else
                {
                    // Card mode: the row and column counts become editable, and picPrintSeq1 is
                    // preselected so PrintSeq defaults to 0.
                    txtRec.Enabled = false;          //'1ﾍﾟｰｼﾞあたりの縦・横の表示順序を使用可にする
                    txtHRec.Enabled = true;
                    txtWRec.Enabled = true;
                    lblPrintSeq.Visible = true;
                    lblPattern1.Visible = true;
                    lblPattern2.Visible = true;
                    lblPattern3.Visible = true;
                    picPrintSeq1.Visible = true;
                    picPrintSeq2.Visible = true;
                    picPrintSeq3.Visible = true;
                    picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }
            else if (index == 1)
            {
                // Same two layouts as the tag 0 branch, chosen by this radio's own Checked state.
                if (radio.Checked == true)
                {
                    txtRec.Enabled = false;          //'1ﾍﾟｰｼﾞあたりの縦・横の表示順序を使用可にする
                    txtHRec.Enabled = true;
                    txtWRec.Enabled = true;
                    lblPrintSeq.Visible = true;
                    lblPattern1.Visible = true;
                    lblPattern2.Visible = true;
                    lblPattern3.Visible = true;
                    picPrintSeq1.Visible = true;
                    picPrintSeq2.Visible = true;
                    picPrintSeq3.Visible = true;
                    picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
                else
                {
                    txtRec.Enabled = true;          //'1ﾍﾟｰｼﾞあたりの縦・横の表示順序を使用不可にする
                    txtHRec.Enabled = false;
                    txtWRec.Enabled = false;
                    lblPrintSeq.Visible = false;
                    lblPattern1.Visible = false;
                    lblPattern2.Visible = false;
                    lblPattern3.Visible = false;
                    picPrintSeq1.Visible = false;
                    picPrintSeq2.Visible = false;
                    picPrintSeq3.Visible = false;
                    picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
                }
            }



        }
        #endregion

        #region picInputSeq_Click()
        /// <summary>
        /// Marks the clicked print-order picture with a Fixed3D border and clears the other two, so
        /// at most one is marked when btn2_Click reads them.
        /// </summary>
        private void picInputSeq_Click(object sender)
        {
            System.Windows.Forms.PictureBox pic = (System.Windows.Forms.PictureBox)sender;
            // The tags 0, 1 and 2 come from the designer and match picPrintSeq1, 2 and 3.
            short index = Convert.ToInt16(pic.Tag);
            if (index == 0)
            {
                pic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
                picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            else if (index == 1)
            {
                pic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                picPrintSeq3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            else if (index == 2)
            {
                pic.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                picPrintSeq1.BorderStyle = System.Windows.Forms.BorderStyle.None;
                picPrintSeq2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }
        #endregion

        #region DataWriteError()
        /// <summary>
        /// Shared failure path for the serialize steps in btn2_Click. It names the file that
        /// failed, clears dataFile and mdbFile, and tries to delete the project file.
        /// </summary>
        private void DataWriteError(string in_err)
        {
            My.MyClass.ExceptionMessageBox(0, in_err + "の書込みが失敗しました。作成されたﾌｧｲﾙはすべて削除して下さい。また予期せぬ原因になるのでもう一度立上げから行なって下さい",
                "frmSetFolder.DataWriteError",
                "", MessageBoxIcon.Hand);
            My.MyClass.MyProject.dataFile = "";
            My.MyClass.MyProject.mdbFile = "";
            // A failed delete is ignored, so the message above stays the only one shown.
            try
            {
                System.IO.File.Delete(My.MyClass.projectFile);
            }
            catch
            {
            }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// The designer-wired handlers below forward to the methods above and pass sender only
        /// where the method reads it.
        /// </summary>
        private void frmSetFolder_Load(object sender, System.EventArgs e)
        {
            frmSetFolder_Load();
        }

        private void frmSetFolder_Activated(object sender, System.EventArgs e)
        {
            frmSetFolder_Activated();
        }

        private void frmSetFolder_Closed(object sender, System.EventArgs e)
        {
            frmSetFolder_Closed();
        }

        private void btn1_Click(object sender, System.EventArgs e)
        {
            btn1_Click();
        }

        private void btn2_Click(object sender, System.EventArgs e)
        {
            btn2_Click();
        }

        private void btn3_Click(object sender, System.EventArgs e)
        {
            btn3_Click();
        }

        private void btnImage_Click(object sender, System.EventArgs e)
        {
            btnImage_Click();
        }

        private void radioExcel_CheckedChanged(object sender, System.EventArgs e)
        {
            radioExcel_CheckedChanged();
        }

        private void radioDb_CheckedChanged(object sender, System.EventArgs e)
        {
            radioDb_CheckedChanged();
        }

        private void btnChkClr_Click(object sender, System.EventArgs e)
        {
            btnChkClr_Click();
        }

        private void btnFile_Click(object sender, System.EventArgs e)
        {
            btnFile_Click();
        }

        private void radioFile_CheckedChanged(object sender, System.EventArgs e)
        {
            radioFile_CheckedChanged(sender);
        }

        private void radioWhite_CheckedChanged(object sender, System.EventArgs e)
        {
            radioWhite_CheckedChanged(sender);
        }

        private void chkImage_CheckedChanged(object sender, System.EventArgs e)
        {
            chkImage_CheckedChanged(sender);
        }

        private void cmbSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cmbSize_SelectedIndexChanged(sender);
        }

        private void txtWidth_TextChanged(object sender, System.EventArgs e)
        {
            txtWidth_TextChanged(sender);
        }

        private void txtHeight_TextChanged(object sender, System.EventArgs e)
        {
            txtHeight_TextChanged(sender);
        }

        private void radioKind_CheckedChanged(object sender, System.EventArgs e)
        {
            radioKind_CheckedChanged(sender);
        }

        private void picInputSeq_Click(object sender, System.EventArgs e)
        {
            picInputSeq_Click(sender);
        }

        #endregion
    }
}
