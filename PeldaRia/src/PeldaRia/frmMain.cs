/*
 * Main window and entry point. Main prepares the folders and settings, builds this form and checks
 * the licence level. It then either runs an automatic job and exits, or starts the message loop.
 * The constructor builds the menu into the pub_menuItem grid and a toolbar whose item positions
 * line up with ToolMenuCounts. Menu and toolbar clicks are routed by position to FileMenu,
 * EditMenu, DesignMenu, DbMenu and ToolMenu. Project state lives in static MyClass fields:
 * OpenProject loads it through dataDeSerialize, CloseProject asks to save and closes child forms,
 * and ClearData resets everything. Application_Idle keeps the toolbar's enabled state in step with
 * the menu.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using My;

namespace PeldaRia
{
	/// <summary>
	/// MDIメインフォーム
	/// </summary>
	public partial class frmMain : Form
	{
		/// <summary>
		/// Row is the top-level menu and column 0 is its heading. Columns 1 to 10 are sub-items
		/// whose index equals the matching enum value. Every cell is created, even unused ones, so
		/// indexing never yields null.
		/// </summary>
		public MenuItem[,] pub_menuItem = new MenuItem[20, 11];
		public ToolStrip toolStrip;
		public ToolStripTextBox tstbNo;
		public ToolStripLabel tslPage1;
		/// <summary>
		/// Its Tick polls the TCP server every 500 ms.
		/// </summary>
		public Timer Timer;
		/// <summary>
		/// Null or disposed means no designer is open; Application_Idle and OpenDesigner both test
		/// this.
		/// </summary>
		public frmLabel pub_frmLabel;
		public frmDesign pub_frmDesign;
		public frmLocalDB pub_frmLocalDb;
		public frmDB pub_frmDB;
		public frmSet pub_frmSet;
		public frmBarcode pub_frmBarcode;
		public frmChart pub_frmChart;
		public frmSetComData pub_frmSetComData;

		// ﾒﾆｭｰ見出し（Enum_Form.cs の列挙子のｺﾒﾝﾄ）
		private static readonly string[][] pri_sMenu = {
			new string[] { "ﾌｧｲﾙ", "新規", "開く", "閉じる", "保存", "印刷イメージ保存", "印刷ﾌﾟﾚﾋﾞｭｰ", "印刷", "twain", "履歴", "終了" },
			new string[] { "編集", "元に戻す", "やり直し", "切り取り", "項目コピー", "項目貼り付け", "項目削除", "すべて選択" },
			new string[] { "設計", "ﾃﾞｻﾞｲﾅｰ", "ｺﾝﾎﾟｰﾈﾝﾄ共有", "ｲﾒｰｼﾞ", "ﾗｲﾝ", "ｸﾞﾘｯﾄﾞ", "ﾊﾞｰｺｰﾄﾞ", "ﾒｲﾝｲﾒｰｼﾞの変更", "Gridﾗｲﾝﾌﾟﾛﾊﾟﾃｨ" },
			new string[] { "DB", "Excel読込", "localDB作成", "ﾃﾞｰﾀﾍﾞｰｽ選択", "ﾃﾞｰﾀﾍﾞｰｽ登録" },
			new string[] { "ﾂｰﾙ", "サムネイル", "ベースイメージコピー", "フィールドイメージ調整", "プロジェクトセット", "イメージサイズ", "チェックディジット", "tcpip設定" },
			new string[] { "ｳｨﾝﾄﾞｳ" },
			new string[] { "ヘルプ", "ﾍﾙﾌﾟ" } };
		/// <summary>
		/// Each entry's index becomes its toolbar item's Tag and is then passed on as frmBarcode's
		/// pub_iKind.
		/// </summary>
		private static readonly string[] pri_sBarcode = { "ｶｽﾀﾏ", "JAN", "Code39", "Code128", "NW7", "ITF", "QR" };
		/// <summary>
		/// Most recent first, capped at PROJECTHISTORYCOUNT, and saved to HISTORYFILE whenever it
		/// changes.
		/// </summary>
		private string[] pri_sHistory = new string[0];

		public frmMain()
		{
			// Set first so that child forms and static helpers can reach this window through
			// MyClass.FrmObj.
			MyClass.FrmObj = this;
			InitState();
			Text = "PeldaRia";
			IsMdiContainer = true;
			Size = new System.Drawing.Size(1024, 768);
			WindowState = FormWindowState.Maximized;
			Menu = new MainMenu();
			// Creates all 220 items, but attaches only those with a caption. Column 0 becomes a
			// top-level menu, and every other column becomes a sub-item wired to menuItem_Click.
			// The window row has only its heading, so its entries come from makeWindowMenu
			// instead.
			for (int m = 0; m < 20; m++) {
				for (int i = 0; i < 11; i++) {
					pub_menuItem[m, i] = new MenuItem();
					if (m < pri_sMenu.Length && i < pri_sMenu[m].Length) {
						pub_menuItem[m, i].Text = pri_sMenu[m][i];
						if (i == 0) {
							Menu.MenuItems.Add(pub_menuItem[m, 0]);
						} else {
							pub_menuItem[m, 0].MenuItems.Add(pub_menuItem[m, i]);
							pub_menuItem[m, i].Click += new EventHandler(menuItem_Click);
						}
					}
				}
			}
			// The settings file may rename this item; otherwise the built-in caption is kept.
			pub_menuItem[3, (int)MenuDb.Excel].Text = MyClass.ReadSettingFile("UserApliMenuName", pub_menuItem[3, (int)MenuDb.Excel].Text);

			toolStrip = new ToolStrip();
			// Each position must match ToolMenuCounts, because toolStrip_Click and
			// Application_Idle index items by position. Empty strings become separators.
			string[] sTool = { "新規", "開く", "更新", "印刷", "ﾌﾟﾚﾋﾞｭｰ", "ﾍﾙﾌﾟ", "", "ﾗﾍﾞﾙ", "ｲﾒｰｼﾞ", "ﾗｲﾝ", "ｸﾞﾘｯﾄﾞ", "ﾊﾞｰｺｰﾄﾞ", "", "Db", "前", "次" };
			for (int i = 0; i < sTool.Length; i++) {
				if (sTool[i] == "") {
					toolStrip.Items.Add(new ToolStripSeparator());
				} else if (i == (int)ToolMenuCounts.Barcode) {
					ToolStripDropDownButton tsdd = new ToolStripDropDownButton(sTool[i]);
					for (int k = 0; k < pri_sBarcode.Length; k++) {
						ToolStripItem tsi = tsdd.DropDownItems.Add(pri_sBarcode[k]);
						tsi.Tag = k;
						tsi.Click += new EventHandler(tsBarcode_Click);
					}
					toolStrip.Items.Add(tsdd);
				} else {
					// All plain buttons share toolStrip_Click, which works out which button was
					// pressed from its index.
					toolStrip.Items.Add(sTool[i], null, new EventHandler(toolStrip_Click));
				}
			}
			// The record-number box and page label are added after all the buttons, so they do not
			// shift the indexed positions.
			tstbNo = new ToolStripTextBox();
			tstbNo.KeyDown += new KeyEventHandler(tstbNo_KeyDown);
			tslPage1 = new ToolStripLabel();
			toolStrip.Items.Add(tstbNo);
			toolStrip.Items.Add(tslPage1);
			Controls.Add(toolStrip);

			Timer = new Timer();
			Timer.Interval = 500;
			Timer.Tick += new EventHandler(Timer_Tick);
			// Application.Idle is a static event, so frmMain_Closed unsubscribes from it.
			Application.Idle += new EventHandler(Application_Idle);
			Closing += new System.ComponentModel.CancelEventHandler(frmMain_Closing);
			Closed += new EventHandler(frmMain_Closed);
			// A history file that fails to load gives an empty history instead of an error.
			string sHis = MyClass.AppDataFolder + ClassConst.FILEFOLDER + "\\" + ClassConst.HISTORYFILE;
			if (File.Exists(sHis) && Serialize.MyDeSerialize(out pri_sHistory, sHis) != 0) {
				pri_sHistory = new string[0];
			}
			SetHistoryMenu();
			ClearData();
		}

		#region "起動"
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for dialogs and the clipboard.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			// Normalised to end in exactly one backslash, so constants can be appended directly.
			string sExe = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\";
			MyClass.InstallFolder = sExe;
			MyClass.PersonalFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "PeldaRia") + Path.DirectorySeparatorChar;  // its Image folder's files go to GDI+
			MyClass.AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\PeldaRia\\";
			MyClass.TempFolder = Path.Combine(Path.GetTempPath(), "PeldaRia") + Path.DirectorySeparatorChar;  // GDI+ saves/loads its work images natively, past MONO_IOMAP
			// Creates all working folders up front; CreateDirectory does nothing for folders that
			// already exist.
			foreach (string s in new string[] { MyClass.InstallFolder, MyClass.TempFolder, MyClass.AppDataFolder + ClassConst.FILEFOLDER,
				MyClass.PersonalFolder + ClassConst.PDATAFOLDER, MyClass.PersonalFolder + ClassConst.IMAGEFILEFOLDER, MyClass.PersonalFolder + ClassConst.DATAFILEFOLDER }) {
				Directory.CreateDirectory(s);
			}
			// Settings are read before the form is built because the constructor reads values from
			// them.
			Serialize.MySettingFileDeSerialize();
			frmMain frm = new frmMain();

			// -1 means no licence; LineupDspTitle and OnShown restrict the menus in that case.
			MyClass.Lineup = UserKey.CheckPeldaRiaIDKeycode();
			string sId = "", sKey = "";
			UserKey.GetUserIDAndKeycode(ref sId, ref sKey);
			// bTaiken is true only for this one fixed ID.
			MyClass.bTaiken = (sId == "000-00000000");
			frm.LineupDspTitle();

			// A first argument with the project extension opens that project. Any other first
			// argument is read as a serialized parameter file.
			if (args.Length > 0 && args[0].ToLower().EndsWith(ClassConst.YRZEXTENSION)) {
				MyClass.projectFile = args[0];
			} else if (args.Length > 0) {
				PeldaRiaParameter prm;
				Serialize.MyDeSerialize(out prm, args[0]);
				MyClass.spParameter = prm;
				// An automatic run needs a licence and a nonzero AutoMode. The job then runs
				// without a message loop and the process ends through EndProcess. A second
				// argument supplies the number for SubProcessEvent.
				if (MyClass.Lineup != -1 && prm.AutoMode != 0) {
					if (args.Length > 1) {
						MyPrinterSub.pub_Event = new SubProcessEvent(Convert.ToInt64(args[1]));
					}
					MyPrinterSub.SendPrintEvent(SubProcessEndEvents.PeldaRiaExeStart, SubProcessEndEvents1.PeldaRiaExeStart1);
					frm.RunAutoJob();
					frm.EndProcess();
					return;
				}
				MyClass.projectFile = prm.Project;
			}
			Application.Run(frm);
		}

		/// <summary>
		/// 全体変数と静的ｸﾗｽの初期化（設定ﾌｧｲﾙ読込後）
		/// </summary>
		private static void InitState()
		{
			// Shared static state is created before any menu or form can use it. The Tmp objects
			// serve as type references when EditMenu decides how to paste.
			MyClass.spParameter = new PeldaRiaParameter();
			MyClass.objSetDataKoteiTmp = new setData();
			MyClass.objSetImageTmp = new setImage();
			MyClass.objSetLineTmp = new setLine();
			MyClass.objSetGridTmp = new setGrid();
			MyClass.objSetChartTmp = new setChart();
			MyClass.objSetBarcodeTmp = new setBarcode();
			MyClass.BmpArray = new ArrayList();
			MyClass.BmpArray1 = new ArrayList();
			MyClass.RangeChoice = new rangeChoice();
			MyClass.PrintNum = new printNum[0];
			// Depends on Main having set InstallFolder before this form was constructed.
			TurnCursor.MakeCursor(MyClass.InstallFolder);
			MyEventProcess.TextBoxEventStart();
			ColorChange.pub_RGBHSI = new ColorRGBHSI();
			ColorChange.pub_RGBCMYK = new ColorRGBCMYK();
			ColorChange.pub_RGBYUV = new ColorRGBYUV();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Without a licence only the help form opens. Otherwise a project named on the command
			// line is opened now that the window is visible.
			if (MyClass.Lineup == -1) {
				MyClass.CreateChildForm(new frmHelp(), true, 0);
			} else if (MyClass.projectFile != "") {
				OpenProject(MyClass.projectFile);
			}
		}

		/// <summary>
		/// ｴﾃﾞｨｼｮﾝと体験版をﾀｲﾄﾙに表示し、ﾗｲｾﾝｽがない時はﾍﾙﾌﾟと終了のみ使用可能にする
		/// </summary>
		public void LineupDspTitle()
		{
			// For example, Lineup 1 with no trial and project "C:\p\sample.yrz" gives "PeldaRia
			// (Professional) - sample". A Lineup outside 0 to 2 shows the unregistered text.
			string[] sLine = { "(Standard)", "(Professional)", "(Developer)" };
			Text = "PeldaRia " + (MyClass.Lineup >= 0 && MyClass.Lineup <= 2 ? sLine[MyClass.Lineup] : "(未登録)")
				+ (MyClass.bTaiken ? " 体験版" : "")
				+ (MyClass.projectFile != "" ? " - " + Path.GetFileNameWithoutExtension(MyClass.projectFile) : "");
			// Without a licence every sub-item is disabled except File > End and Help; top-level
			// headings are left alone.
			if (MyClass.Lineup == -1) {
				for (int m = 0; m < 20; m++) {
					for (int i = 1; i < 11; i++) {
						pub_menuItem[m, i].Enabled = (m == 0 && i == (int)MenuFile.End) || (m == 6 && i == (int)MenuHelp.Help);
					}
				}
			} else {
				// A disabled Open item means the menu state was never set up. MenuChoice gets 1
				// when no project is open and 0 otherwise.
				if (!pub_menuItem[0, (int)MenuFile.Open].Enabled) {
					MyClass.MenuChoice(MyClass.projectFile == "" ? 1 : 0);
				}
				// TCP/IP is available only at Lineup 2. Image size and check digit are always
				// disabled here.
				pub_menuItem[4, (int)MenuTool.Tcpip].Enabled = (MyClass.Lineup == 2);
				pub_menuItem[4, (int)MenuTool.ImageSize].Enabled = false;
				pub_menuItem[4, (int)MenuTool.CheckDigit].Enabled = false;
			}
			// Runs the idle sync immediately so the toolbar matches the menus without waiting for
			// the next idle.
			Application_Idle(this, EventArgs.Empty);
		}
		#endregion

		#region "ﾒﾆｭｰ"
		/// <summary>
		/// Finds the sender in rows 0 to 6. When a row has no match, i ends at 11 and the search
		/// moves on; an item in no row leaves m at 7, which matches no branch. The window row is
		/// searched but never matches, because its entries are not stored in the grid.
		/// </summary>
		private void menuItem_Click(object sender, EventArgs e)
		{
			int m, i = 0;
			for (m = 0; m < 7; m++) {
				for (i = 1; i < 11; i++) {
					if (pub_menuItem[m, i] == sender) {
						break;
					}
				}
				if (i < 11) {
					break;
				}
			}
			try {
				if (m == 0) {
					FileMenu((MenuFile)i);
				} else if (m == 1) {
					EditMenu((MenuEdit)i);
				} else if (m == 2) {
					// From the menu, barcodes always start as Jan; the toolbar dropdown passes its
					// own kind instead.
					DesignMenu((MenuDesign)i, (int)BarcodeKind.Jan);
				} else if (m == 3) {
					DbMenu((MenuDb)i);
				} else if (m == 4) {
					ToolMenu((MenuTool)i);
				} else if (m == 6) {
					MyClass.CreateChildForm(new frmHelp(), true, 0);
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox(0, ex.Message, "frmMain.menuItem_Click", "", MessageBoxIcon.Error);
			}
		}

		private void FileMenu(MenuFile in_item)
		{
			switch (in_item) {
			// New first closes the current project and stops if the user cancels. frmSetFolder
			// must leave projectFile set, and an empty value means nothing was created. ExcelFile
			// "@" picks the database dialog over the CSV one.
			case MenuFile.New:
				if (CloseProject() != 0) {
					return;
				}
				MyClass.CreateChildForm(new frmSetFolder { pub_iPat = 0 }, true, 0);
				if (MyClass.projectFile == "") {
					return;
				}
				if (MyClass.MyProject.ExcelFile == "@") {
					MyClass.CreateChildForm(new frmDBSet { pub_iPat = 1 }, true, 0);
				} else {
					MyClass.CreateChildForm(new frmCsv { pub_iPat = 0 }, true, 0);
				}
				OpenProject(MyClass.projectFile);
				break;
			case MenuFile.Open:
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Filter = "ﾌﾟﾛｼﾞｪｸﾄ (*" + ClassConst.YRZEXTENSION + ")|*" + ClassConst.YRZEXTENSION;
				ofd.InitialDirectory = MyClass.PersonalFolder + ClassConst.PDATAFOLDER;
				// The dialog runs before CloseProject, so cancelling it keeps the open project
				// untouched.
				if (ofd.ShowDialog(this) == DialogResult.OK && CloseProject() == 0) {
					OpenProject(ofd.FileName);
				}
				break;
			case MenuFile.Close:
				CloseProject();
				break;
			case MenuFile.Save:
				// Saving clears the change flag, which also disables the toolbar update button on
				// the next idle.
				Serialize.SetDataSirialize();
				MyClass.updateFlag = false;
				break;
			case MenuFile.PrintImageSave:
				MyClass.CreateChildForm(new frmPrintImageSave(), true, 0);
				break;
			case MenuFile.Preview:
				new MyPrinter().Preview();
				break;
			case MenuFile.Print:
				new MyPrinter().Print();
				break;
			case MenuFile.Twain:
				Process.Start(MyClass.InstallFolder + ClassConst.BINFOLDER + ClassConst.TWAINDLG);
				break;
			case MenuFile.End:
				Close();
				break;
			}
		}

		private void EditMenu(MenuEdit in_item)
		{
			TextBoxEvent tbe = MyEventProcess.pub_TextBoxEvent;
			switch (in_item) {
			case MenuEdit.Undo:
			// Undo and redo replace the object arrays, so the bitmaps and item lists are rebuilt
			// afterwards.
			case MenuEdit.Redo:
				if (in_item == MenuEdit.Undo) {
					HistoryManagement.Undo();
				} else {
					HistoryManagement.Redo();
				}
				ColorChange.SetBmpArray(1, MyClass.dbNum);
				RefreshLists();
				break;
			case MenuEdit.Cut:
			case MenuEdit.Copy:
				// The copy list holds one entry: the first is removed and the current item added.
				// It must therefore already contain an entry.
				tbe.pub_CopyDataList.RemoveAt(0);
				tbe.pub_CopyDataList.Add(tbe.pub_objTb);
				tbe.CanPasteOut(this, tbe.pub_MyEventArgs);
				if (in_item == MenuEdit.Cut) {
					// DeleteObject's EndOut turns the edit menu off; the cut item can still be pasted.
					bool paste = pub_menuItem[1, 5].Enabled;
					DeleteObject();
					pub_menuItem[1, 5].Enabled = paste;
				}
				break;
			case MenuEdit.Paste:
				// The kind of paste is chosen from the runtime type of the copied object, compared
				// with the Tmp objects made in InitState.
				Type t = tbe.pub_CopyDataList[0].GetType();
				if (t == MyClass.objSetDataKoteiTmp.GetType()) {
					LabelPaste();
				} else if (t == MyClass.objSetImageTmp.GetType()) {
					ImagePaste();
				} else if (t == MyClass.objSetLineTmp.GetType()) {
					LinePaste();
				} else if (t == MyClass.objSetGridTmp.GetType()) {
					GridPaste();
				} else if (t == MyClass.objSetChartTmp.GetType()) {
					ChartPaste();
				} else if (t == MyClass.objSetBarcodeTmp.GetType()) {
					BarcodePaste();
				}
				RefreshLists();
				break;
			case MenuEdit.Delete:
				DeleteObject();
				break;
			// Uses reflection on every element of all nine arrays. Each element type must have a
			// public field named Checked, or GetField returns null and the call fails.
			case MenuEdit.SelectAll:
				foreach (IList a in new IList[] { MyClass.objSetDataKojin, MyClass.objSetDataKotei, MyClass.objSetImage, MyClass.objSetImageKojin,
					MyClass.objSetLine, MyClass.objSetGrid, MyClass.objSetChart, MyClass.objSetBarcode, MyClass.objSetBarcodeKojin }) {
					foreach (object o in a) {
						o.GetType().GetField("Checked").SetValue(o, true);
					}
				}
				MyClass.FrmLabelObj.checkedList();
				MyClass.FrmLabelObj.DrawBitmapImage();
				break;
			}
		}

		/// <summary>
		/// 選択中の項目を削除する（pat 0:ｲﾒｰｼﾞ 1:ﾊﾞｰｺｰﾄﾞ 2:ﾗﾍﾞﾙ 3:ﾗｲﾝ 4:ｸﾞﾘｯﾄﾞ 5:ﾁｬｰﾄ）
		/// </summary>
		private void DeleteObject()
		{
			object o = MyEventProcess.pub_TextBoxEvent.pub_objTb;
			frmLabel f = MyClass.FrmLabelObj;
			int[] iPat = { 3, 2, 0, 1, 4, 5 };
			IList[] a = { MyClass.objSetLine, MyClass.objSetDataKotei, MyClass.objSetImage, MyClass.objSetBarcode, MyClass.objSetGrid, MyClass.objSetChart };
			CheckedListBox[] chk = { null, f.chkListCom, f.chkListImage, f.chkListBarcode, null, null };
			// pub_iKind minus 2 indexes the parallel arrays. For example, a kind of 4 gives 2,
			// which selects objSetImage, chkListImage and pat 0.
			int k = MyEventProcess.pub_TextBoxEvent.pub_iKind - 2;
			// Nothing happens when the kind is out of range or the object is not found in its
			// array.
			if (k < 0 || k > 5 || a[k].IndexOf(o) < 0) {
				return;
			}
			// For labels, CalcIndexUpdate returning 0 stops the deletion.
			if (k == 1 && labelDelete.CalcIndexUpdate(a[k].IndexOf(o)) == 0) {
				return;
			}
			// The labelDelete constructor performs the deletion, and the instance is disposed
			// straight away.
			new labelDelete(chk[k], a[k].IndexOf(o), iPat[k]).Dispose();
			MyEventProcess.pub_TextBoxEvent.EndOut(this, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
		}

		/// <summary>
		/// ﾘｽﾄの更新と再描画
		/// </summary>
		private void RefreshLists()
		{
			// Each list is rebuilt by its own labelDelete, disposed after use, before the button
			// states and the drawing are refreshed.
			frmLabel f = MyClass.FrmLabelObj;
			labelDelete o = new labelDelete(f.chkListCom);
			o.comListKosin();
			o.Dispose();
			o = new labelDelete(f.chkListImage);
			o.imageListKosin();
			o.Dispose();
			o = new labelDelete(f.chkListBarcode);
			o.barcodeListKosin();
			o.Dispose();
			frmLabel.ToolUpdateButtonEnabled();
			f.DrawBitmapImage();
		}

		private void DesignMenu(MenuDesign in_item, int in_iKind)
		{
			switch (in_item) {
			case MenuDesign.Designer:
				OpenDesigner();
				break;
			case MenuDesign.Com:
				// The reference is kept in pub_frmSet so other code can reach the open form.
				pub_frmSet = new frmSet { pub_iPat = 0 };
				MyClass.CreateChildForm(pub_frmSet, false, 0);
				break;
			case MenuDesign.Image:
				OpenFileDialog ofd = new OpenFileDialog();
				ofd.Filter = "Image Files(*.BMP;*.JPG;*.GIF;*.PNG;*.TIF)|*.BMP;*.JPG;*.GIF;*.PNG;*.TIF;*.bmp;*.jpg;*.gif;*.png;*.tif|All files (*.*)|*.*";  // Mono's dialog matches case
				ofd.InitialDirectory = MyClass.PersonalFolder + ClassConst.IMAGEFILEFOLDER.TrimEnd('\\');
				// The label is redrawn only when addImage reports success (0).
				if (ofd.ShowDialog(this) == DialogResult.OK && addImage(ofd.FileName) == 0) {
					MyClass.FrmLabelObj.DrawBitmapImage();
				}
				break;
			case MenuDesign.Line:
				MyClass.CreateChildForm(new frmLine { pub_iPat = 0 }, false, 0);
				break;
			case MenuDesign.Grid:
				MyClass.CreateChildForm(new frmGrid { pub_iPat = 0 }, false, 0);
				break;
			case MenuDesign.Barcode:
				pub_frmBarcode = new frmBarcode { pub_iPat = 0, pub_iPat1 = 1, pub_iKind = in_iKind };
				MyClass.CreateChildForm(pub_frmBarcode, false, 0);
				break;
			case MenuDesign.MainImageChange:
				MyClass.CreateChildForm(new frmSetFolder { pub_iPat = 1 }, true, 0);
				break;
			case MenuDesign.GridLinePrpty:
				MyClass.CreateChildForm(new frmAdjust(), false, 0);
				break;
			}
		}

		private void DbMenu(MenuDb in_item)
		{
			if (in_item == MenuDb.Excel) {
				// The same "@" rule as for a new project, but these dialogs are opened with pat 1.
				if (MyClass.MyProject.ExcelFile == "@") {
					MyClass.CreateChildForm(new frmDBSet { pub_iPat = 1 }, true, 0);
				} else {
					MyClass.CreateChildForm(new frmCsv { pub_iPat = 1 }, true, 0);
				}
			} else if (in_item == MenuDb.Local) {
				pub_frmLocalDb = new frmLocalDB();
				MyClass.CreateChildForm(pub_frmLocalDb, false, 0);
			} else if (in_item == MenuDb.Select) {
				pub_frmDB = new frmDB();
				MyClass.CreateChildForm(pub_frmDB, false, 0);
			} else if (in_item == MenuDb.Regist) {
				pub_frmSetComData = new frmSetComData();
				MyClass.CreateChildForm(pub_frmSetComData, false, 0);
			}
		}

		private void ToolMenu(MenuTool in_item)
		{
			if (in_item == MenuTool.Thumb) {
				// Thumbnails open only after the current project closes; if the user cancels the
				// save prompt, nothing opens.
				if (CloseProject() == 0) {
					MyClass.CreateChildForm(new frmThumb(), false, 0);
				}
			} else if (in_item == MenuTool.Copy) {
				MyClass.CreateChildForm(new frmBaseImageCopy(), false, 0);
			} else if (in_item == MenuTool.Adjust) {
				MyClass.CreateChildForm(new frmAdjust(), false, 0);
			} else if (in_item == MenuTool.Project) {
				MyClass.CreateChildForm(new frmProSet { pub_sLblText = "@" + Path.GetFileName(MyClass.projectFile) }, false, 0);
			} else if (in_item == MenuTool.Tcpip) {
				MyClass.pub_FrmTcpip = new frmTcpip();
				MyClass.CreateChildForm(MyClass.pub_FrmTcpip, false, 0);
			}
		}

		private void SetHistoryMenu()
		{
			// The submenu is rebuilt each time, and each entry's text is the file path
			// HistoryItem_Click opens. An empty history shows one disabled "-" entry, so the
			// submenu is never empty.
			MenuItem mi = pub_menuItem[0, (int)MenuFile.History];
			mi.MenuItems.Clear();
			foreach (string s in pri_sHistory) {
				mi.MenuItems.Add(s, new EventHandler(HistoryItem_Click));
			}
			if (pri_sHistory.Length == 0) {
				mi.MenuItems.Add("-").Enabled = false;
			}
		}

		private void HistoryItem_Click(object sender, EventArgs e)
		{
			if (CloseProject() == 0) {
				OpenProject(((MenuItem)sender).Text);
			}
		}

		/// <summary>
		/// 履歴に追加して保存
		/// </summary>
		private void AddHistory(string in_sFile)
		{
			// Moves the file to the front without duplicating it. For example, [a, b, c] with b
			// added becomes [b, a, c]. Entries past PROJECTHISTORYCOUNT are dropped, then the list
			// is saved and the menu rebuilt.
			ArrayList al = new ArrayList(pri_sHistory);
			al.Remove(in_sFile);
			al.Insert(0, in_sFile);
			if (al.Count > ClassConst.PROJECTHISTORYCOUNT) {
				al.RemoveRange(ClassConst.PROJECTHISTORYCOUNT, al.Count - ClassConst.PROJECTHISTORYCOUNT);
			}
			pri_sHistory = (string[])al.ToArray(typeof(string));
			Serialize.MySerialize(pri_sHistory, MyClass.AppDataFolder + ClassConst.FILEFOLDER + "\\" + ClassConst.HISTORYFILE);
			SetHistoryMenu();
		}
		#endregion

		#region "ﾂｰﾙﾊﾞｰ"
		private void toolStrip_Click(object sender, EventArgs e)
		{
			// The first 11 toolbar positions map to menu items in sTool order, with the update
			// button mapped to Save. The separator's position holds null because it is never
			// clicked.
			MenuItem[] mi = { pub_menuItem[0, (int)MenuFile.New], pub_menuItem[0, (int)MenuFile.Open], pub_menuItem[0, (int)MenuFile.Save],
				pub_menuItem[0, (int)MenuFile.Print], pub_menuItem[0, (int)MenuFile.Preview], pub_menuItem[6, (int)MenuHelp.Help], null,
				pub_menuItem[2, (int)MenuDesign.Com], pub_menuItem[2, (int)MenuDesign.Image], pub_menuItem[2, (int)MenuDesign.Line], pub_menuItem[2, (int)MenuDesign.Grid] };
			int i = toolStrip.Items.IndexOf((ToolStripItem)sender);
			try {
				if (i < mi.Length) {
					// Reuses the menu handler, so toolbar and menu share one code path and error
					// handling.
					menuItem_Click(mi[i], e);
				} else if (i == (int)ToolMenuCounts.Db) {
					tsbDb_Click();
				} else if (i == (int)ToolMenuCounts.Before) {
					MyClass.FrmLabelObj.btnBefore_();
				} else if (i == (int)ToolMenuCounts.Next) {
					MyClass.FrmLabelObj.btnNext_();
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox(0, ex.Message, "frmMain.toolStrip_Click", "", MessageBoxIcon.Error);
			}
		}

		private void tsBarcode_Click(object sender, EventArgs e)
		{
			// The Tag is the index into pri_sBarcode set in the constructor.
			DesignMenu(MenuDesign.Barcode, (int)((ToolStripItem)sender).Tag);
		}

		private void tstbNo_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter jumps to the typed record, but only while the label form is open.
			if (e.KeyCode == Keys.Enter && MyClass.FrmLabelObj != null && !MyClass.FrmLabelObj.IsDisposed) {
				MyClass.FrmLabelObj.txtMoveNo_(tstbNo.Text);
			}
		}

		/// <summary>
		/// ﾃﾞｰﾀﾍﾞｰｽ抽出（frmDB.btnDb_Click と同じ）して再表示
		/// </summary>
		public void tsbDb_Click()
		{
			// When extraction finds records, the view moves to the first record and page and the
			// bitmaps are rebuilt. Otherwise dbNum becomes -1, unless it is -2, which ClearData
			// uses for no project.
			if (AppDB.DbExtraction(this) > 0) {
				MyClass.dbNum = 0;
				MyClass.nowPage = 0;
				ColorChange.SetBmpArray(0, MyClass.dbNum);
				MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
			} else if (MyClass.dbNum != -2) {
				MyClass.dbNum = -1;
			}
			LabelOption.CalcLabelOption(MyClass.dbNum);
			LabelOption.SetPage();
			SetDbNoPageNo();
			if (MyClass.FrmLabelObj != null && !MyClass.FrmLabelObj.IsDisposed) {
				MyClass.FrmLabelObj.DrawBitmapImage();
			}
		}

		/// <summary>
		/// ﾚｺｰﾄﾞ番号と頁番号の表示（1から）
		/// </summary>
		public void SetDbNoPageNo()
		{
			// Shown counting from 1: dbNum 0 and nowPage 2 display "1" and "3". A negative dbNum
			// blanks both.
			tstbNo.Text = MyClass.dbNum < 0 ? "" : (MyClass.dbNum + 1).ToString();
			tslPage1.Text = MyClass.dbNum < 0 ? "" : (MyClass.nowPage + 1).ToString();
		}

		private void Application_Idle(object sender, EventArgs e)
		{
			// b is true only when the designer is open and a licence exists.
			bool b = pub_frmLabel != null && !pub_frmLabel.IsDisposed && MyClass.Lineup != -1;
			// Because !b is part of the loop test, the design items are disabled only when b is
			// false. When b is true, their state is left as it is.
			for (int i = (int)MenuDesign.Com; i <= (int)MenuDesign.GridLinePrpty && !b; i++) {
				pub_menuItem[2, i].Enabled = false;
			}
			int[] iTool = { (int)MenuFile.New, (int)MenuFile.Open, (int)MenuFile.Save, (int)MenuFile.Print, (int)MenuFile.Preview };
			// The first five toolbar buttons copy the enabled state of the matching File items, in
			// the same order as sTool.
			for (int i = 0; i < iTool.Length; i++) {
				toolStrip.Items[i].Enabled = pub_menuItem[0, iTool[i]].Enabled;
			}
			// AND-ed with updateFlag, so here the button can only be switched off, and it stays
			// enabled only while unsaved changes exist.
			toolStrip.Items[(int)ToolMenuCounts.Update].Enabled &= MyClass.updateFlag;
			toolStrip.Items[(int)ToolMenuCounts.Help].Enabled = pub_menuItem[6, (int)MenuHelp.Help].Enabled;
			// The toolbar buttons from Label onward mirror the design menu from Com onward, one
			// position each.
			for (int i = (int)ToolMenuCounts.Label; i <= (int)ToolMenuCounts.Barcode; i++) {
				toolStrip.Items[i].Enabled = pub_menuItem[2, i - (int)ToolMenuCounts.Label + (int)MenuDesign.Com].Enabled;
			}
			for (int i = (int)ToolMenuCounts.Db; i <= (int)ToolMenuCounts.DbTb; i++) {
				toolStrip.Items[i].Enabled = b;
			}
		}
		#endregion

		#region "ｳｨﾝﾄﾞｳﾒﾆｭｰ"
		private MenuItem FindWindowMenu(string in_sText)
		{
			// Matches on exact title text and returns the first match, so two windows with the
			// same title share one entry.
			foreach (MenuItem mi in pub_menuItem[5, 0].MenuItems) {
				if (mi.Text == in_sText) {
					return mi;
				}
			}
			return null;
		}

		public void makeWindowMenu(Form in_frm)
		{
			if (FindWindowMenu(in_frm.Text) == null) {
				// Added once per title. Clicking restores a minimised window before activating it.
				pub_menuItem[5, 0].MenuItems.Add(in_frm.Text, delegate {
					if (in_frm.WindowState == FormWindowState.Minimized) {
						in_frm.WindowState = FormWindowState.Normal;
					}
					in_frm.Activate();
				});
			}
		}

		public void chkWindow(string in_sText, object in_obj, int pat = 1)
		{
			foreach (MenuItem mi in pub_menuItem[5, 0].MenuItems) {
				// Ticks the entry whose text matches and unticks all others.
				mi.Checked = (mi.Text == in_sText);
			}
		}

		public void delWindowMenu(string in_sText)
		{
			MenuItem mi = FindWindowMenu(in_sText);
			if (mi != null) {
				pub_menuItem[5, 0].MenuItems.Remove(mi);
			}
		}
		#endregion

		#region "ﾌﾟﾛｼﾞｪｸﾄ"
		/// <summary>
		/// ﾌﾟﾛｼﾞｪｸﾄを開き、ﾃﾞｻﾞｲﾅｰを表示して履歴に加える
		/// </summary>
		private void OpenProject(string in_sFile)
		{
			// projectFile is set before loading because dataDeSerialize reads it. The project list
			// and history are updated only after a successful load.
			MyClass.projectFile = in_sFile;
			if (OpenProjectSub() == 0) {
				MyClass.MakeProjectList(MyClass.projectFile);
				AddHistory(MyClass.projectFile);
			}
		}

		private int OpenProjectSub()
		{
			try {
				// DbStop is reset at the start of each open.
				MyClass.DbStop = 0;
				if (dataDeSerialize() != 0) {
					ClearData();
					return -1;
				}
				// The base image must be named and readable; a nonzero result from this overload
				// counts as failure. This check also guarantees a non-empty path for the Substring
				// call below.
				if (MyClass.MyProject.imageFile == "" || ImageInfo.GetAppConfigSub(MyClass.MyProject.imageFile) != 0) {
					MyClass.ExceptionMessageBox(0, "台紙が読めません: " + MyClass.MyProject.imageFile, "frmMain.OpenProjectSub", "", MessageBoxIcon.Hand);
					ClearData();
					return -1;
				}
				// With a stored width and a path not starting with "@", this overload is called
				// with the stored size, and the returned bitmap is only released.
				if (MyClass.MyProject.Width > 0 && MyClass.MyProject.imageFile.Substring(0, 1) != "@") {
					System.Drawing.Bitmap bmp = ImageInfo.GetAppConfigSub(MyClass.MyProject.imageFile, MyClass.MyProject.Width, MyClass.MyProject.Height);
					if (bmp != null) {
						bmp.Dispose();
					}
				}
				// ExcelFile "@" opens the first stored connection; other projects use the default
				// open.
				int iOpen = MyClass.MyProject.ExcelFile == "@" ? AppDB.OleDbProOpen(MyClass.MyProject.DbConn[0]) : AppDB.OleDbProOpen();
				// When records load, the view starts at the first record. Otherwise, KataFlag 1
				// builds dummy data for RecordCntX times RecordCntY records, for example 2 by 5
				// gives 10.
				if (iOpen == 0 && AppDB.DbSet(this) > 0) {
					MyClass.dbNum = 0;
					MyClass.nowPage = 0;
					ColorChange.SetBmpArray(0, MyClass.dbNum);
					MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
				} else if (MyClass.MyProject.KataFlag == 1) {
					MyGraphics.MeisiMakeDummyData(MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY);
				}
				// A return of -1 here only warns the user; the project still opens.
				if (ColorChange.SetBmpArray(1, MyClass.dbNum) == -1) {
					MyClass.ExceptionMessageBox(0, "画像ﾌｧｲﾙﾊﾟｽが不正です。画像ﾌｧｲﾙが正しいﾊﾟｽに配置されているか、又は画像設定ファイルが破壊されていないか確認して下さい", "frmMain.OpenProjectSub", "", MessageBoxIcon.Hand);
				}
				SetPrintNumber.SetPrintNumData_CompatibleLowRank(0);
				SetPrintNumber.SetPrintNumData();
				// The designer must exist before InitialObjHistory runs.
				OpenDesigner();
				HistoryManagement.InitialObjHistory();  // ｸﾞﾘｯﾄﾞの複写は FrmLabelObj を使う
				MyClass.MenuChoice(0);
				LineupDspTitle();
				// Loading is not an edit, so the change flag is cleared.
				MyClass.updateFlag = false;
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox(0, ex.Message, "frmMain.OpenProjectSub", "", MessageBoxIcon.Hand);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// frmDesign、frmLabel の順に開く
		/// </summary>
		private void OpenDesigner()
		{
			// An open label form is simply brought to the front. Otherwise frmDesign is created
			// before frmLabel, with FrmDesignObj set in between.
			if (pub_frmLabel != null && !pub_frmLabel.IsDisposed) {
				pub_frmLabel.Activate();
				return;
			}
			pub_frmDesign = new frmDesign();
			MyClass.FrmDesignObj = pub_frmDesign;
			MyClass.CreateChildForm(pub_frmDesign, false, 0);
			pub_frmLabel = new frmLabel();
			MyClass.CreateChildForm(pub_frmLabel, false, 0);
		}

		/// <summary>
		/// 変更があれば保存を確認する（-1:ｷｬﾝｾﾙ）
		/// </summary>
		private int AskSave()
		{
			// Asks only when there are changes and a project is open. Yes saves and No discards,
			// and both clear the flag. Cancel returns -1 and leaves the flag set.
			if (MyClass.updateFlag && MyClass.projectFile != "") {
				DialogResult dr = MessageBox.Show("ﾌﾟﾛｼﾞｪｸﾄが変更されています。保存しますか?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.Cancel) {
					return -1;
				}
				if (dr == DialogResult.Yes) {
					Serialize.SetDataSirialize();
				}
				MyClass.updateFlag = false;
			}
			return 0;
		}

		/// <summary>
		/// 開いているﾌﾟﾛｼﾞｪｸﾄを閉じる（-1:ｷｬﾝｾﾙ）
		/// </summary>
		private int CloseProject()
		{
			if (AskSave() != 0) {
				return -1;
			}
			// Closes every child except the label, design and TCP/IP forms, so the TCP/IP form
			// stays open across projects. The label form is then closed on its own.
			foreach (Form f in MdiChildren) {
				if (!(f is frmLabel) && !(f is frmDesign) && !(f is frmTcpip)) {
					f.Close();
				}
			}
			if (pub_frmLabel != null && !pub_frmLabel.IsDisposed) {
				pub_frmLabel.Close();
			}
			ClearData();
			return 0;
		}

		/// <summary>
		/// projectFile とﾃﾞｰﾀﾌｧｲﾙを読み込む（0:成功）
		/// </summary>
		public int dataDeSerialize()
		{
			myProject prj;
			// A project file that cannot be read stops the load before any data file is touched.
			if (Serialize.MyDeSerialize(out prj, MyClass.projectFile) != 0) {
				return -1;
			}
			MyClass.MyProject = prj;
			string d = prj.dataFile;
			// OR-ing the return codes makes any nonzero result nonzero overall (0 | -1 = -1),
			// while every file is still attempted.
			int r = 0;
			r |= LoadArray(out MyClass.objSetDataKojin, d + ClassConst.LABELKOJIN, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetDataKotei, d + ClassConst.LABELKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetImage, d + ClassConst.IMAGEKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetImageKojin, d + ClassConst.IMAGEKOJIN, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetLine, d + ClassConst.LINEKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetGrid, d + ClassConst.GRIDKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetChart, d + ClassConst.CHARTKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetBarcode, d + ClassConst.BARCODEKOTEI, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.objSetBarcodeKojin, d + ClassConst.BARCODEKOJIN, Serialize.MyDeSerialize);
			r |= LoadArray(out MyClass.FixLengthFile, d + ClassConst.FIXLENGTHFILE, Serialize.MyDeSerialize);
			// Defaults are created first, so a missing file leaves a fresh object instead of null.
			MyClass.objDb = new dbCondition();
			if (File.Exists(d + ClassConst.DBCONDITION)) {
				r |= Serialize.MyDeSerialize(out MyClass.objDb, d + ClassConst.DBCONDITION);
			}
			MyClass.AdjustParam = new adjustParam();
			if (File.Exists(d + ClassConst.ADJUSTPARAM)) {
				r |= Serialize.MyDeSerialize(out MyClass.AdjustParam, d + ClassConst.ADJUSTPARAM);
			}
			MyClass.DBData = new DatabaseData();
			// The database setup file is read only for "@" projects.
			if (prj.ExcelFile == "@" && File.Exists(d + ClassConst.DATABASESETFILE)) {
				r |= Serialize.MyDeSerialize(out MyClass.DBData, d + ClassConst.DATABASESETFILE);
			}
			return r;
		}

		/// <summary>
		/// Has the same shape as the Serialize.MyDeSerialize overloads, so the method group can be
		/// passed for each element type.
		/// </summary>
		private delegate int DeSerializer<T>(out T[] o, string f);

		/// <summary>
		/// 配列ﾌｧｲﾙの読込（ﾌｧｲﾙがなければ空の配列）
		/// </summary>
		private static int LoadArray<T>(out T[] o, string in_sFile, DeSerializer<T> in_des)
		{
			// Starts with an empty array, so a missing file yields an empty array and 0. When the
			// file exists, the deserializer overwrites o.
			o = new T[0];
			return File.Exists(in_sFile) ? in_des(out o, in_sFile) : 0;
		}

		/// <summary>
		/// ﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀを空にする
		/// </summary>
		public void ClearData()
		{
			// Resets every piece of project state to empty. It is called from the constructor,
			// after a failed open and when a project closes.
			MyClass.projectFile = "";
			MyClass.MyProject = new myProject();
			MyClass.objDb = new dbCondition();
			MyClass.DBData = new DatabaseData();
			MyClass.AppConfig = new appConfig();
			MyClass.AdjustParam = new adjustParam();
			MyClass.objSetDataKojin = new setData[0];
			MyClass.objSetDataKotei = new setData[0];
			MyClass.objSetImage = new setImage[0];
			MyClass.objSetImageKojin = new setImage[0];
			MyClass.objSetLine = new setLine[0];
			MyClass.objSetGrid = new setGrid[0];
			MyClass.objSetChart = new setChart[0];
			MyClass.objSetBarcode = new setBarcode[0];
			MyClass.objSetBarcodeKojin = new setBarcode[0];
			MyClass.FixLengthFile = new setFixLengthFile[0];
			MyClass.dbKojinInput = NewKojin();
			MyClass.dbKojinImage = NewKojin();
			MyClass.dbKojinBarcode = NewKojin();
			// Bitmaps in both arrays are disposed before the lists are cleared, which frees their
			// GDI resources straight away.
			foreach (ArrayList al in new ArrayList[] { MyClass.BmpArray, MyClass.BmpArray1 }) {
				if (al != null) {
					foreach (object o in al) {
						if (o is IDisposable) {
							((IDisposable)o).Dispose();
						}
					}
					al.Clear();
				}
			}
			// -2 marks that no project is open; tsbDb_Click keeps it distinct from -1.
			MyClass.dbNum = -2;
			MyClass.nowPage = 0;
			MyClass.AllRecCount = 0;
			MyClass.LabelDrawTiming = -1;
			MyClass.MeisiStartPoint = new System.Drawing.Point(0, 0);
			// Any open database connection is closed and dropped.
			if (MyClass.pub_Db != null) {
				MyClass.pub_Db.Close();
				MyClass.pub_Db = null;
			}
			SetDbNoPageNo();
			// Skipped without a licence, so the restricted menu set by LineupDspTitle is kept.
			if (MyClass.Lineup != -1) {
				MyClass.MenuChoice(1);
			}
			LineupDspTitle();
		}

		private static DBKojin NewKojin()
		{
			// Zero-length arrays rather than nulls, so code that reads their lengths sees 0.
			return new DBKojin { yuko = new bool[0], meisiYuko = new bool[0], dbKojinData = new string[0, 0], dbKojinDetail = new DBKojinDetail[0] };
		}

		/// <summary>
		/// 固定ｲﾒｰｼﾞの追加（0:追加）
		/// </summary>
		public int addImage(string in_sFile)
		{
			// A new image starts at ratio 1 with KojinCom 1.
			setImage si = new setImage { ImageFile = in_sFile, KojinCom = 1, nowRatioX = 1, nowRatioY = 1 };
			// Looks for a free name starting at count+1. With img1, img2 and img4 present, img4 is
			// taken and img5 is used. The loop relies on setImage.str starting as "".
			for (int n = MyClass.objSetImage.Length + 1; si.str == ""; n++) {
				if (Array.Find(MyClass.objSetImage, x => x.str == "img" + n) == null) {
					si.str = "img" + n;
				}
			}
			// A null bitmap means the file could not be read, and nothing is added.
			System.Drawing.Bitmap bmp = ImageInfo.GetAppConfigSub(si);
			if (bmp == null) {
				MyClass.ExceptionMessageBox(0, "画像ﾌｧｲﾙが読めません: " + in_sFile, "frmMain.addImage", "", MessageBoxIcon.Hand);
				return -1;
			}
			// The drawn size comes from the AppConfig that GetAppConfigSub filled in.
			si.pointWidth = si.AppConfig.PaperSizeX;
			si.pointHeight = si.AppConfig.PaperSizeY;
			bmp.Dispose();
			// The image is appended before it gets a print number and the history snapshot. Its
			// bitmap and list entry are then rebuilt and the project is marked changed.
			SetNewPrintNum(Add(ref MyClass.objSetImage, si));
			ColorChange.SetBmpArray(1, MyClass.dbNum);
			new labelDelete(MyClass.FrmLabelObj.chkListImage).imageListKosin();
			MyClass.updateFlag = true;
			return 0;
		}
		#endregion

		#region "貼り付け"
		/// <summary>
		/// 配列の末尾に追加する（複写先は追加後に複写する）
		/// </summary>
		private static T Add<T>(ref T[] a, T o)
		{
			// Array.Resize allocates a longer array and ref updates the caller's field; for
			// example, length 3 becomes 4 with the item at index 3. The item is returned so
			// callers can copy into it in place.
			Array.Resize(ref a, a.Length + 1);
			return a[a.Length - 1] = o;
		}

		/// <summary>
		/// 追加した項目に印刷番号を振り、履歴を取る
		/// </summary>
		private static void SetNewPrintNum(object o)
		{
			// The element type needs a public int field named PrintNum. The history snapshot is
			// taken last, so it includes the new item.
			SetPrintNumber.SetPrintNumPlus();
			o.GetType().GetField("PrintNum").SetValue(o, 0);
			SetPrintNumber.SetPrintNumData();
			HistoryManagement.MakeObjHistory();
		}

		private static object CopySrc()
		{
			// Pasting always uses the first entry of the copy list.
			return MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0];
		}

		public void LabelPaste()
		{
			setData o = Add(ref MyClass.objSetDataKotei, new setData());
			CopyObject.CopyLabelObj((setData)CopySrc(), o, 1);
			SetNewPrintNum(o);
		}

		public void ImagePaste()
		{
			setImage o = Add(ref MyClass.objSetImage, new setImage());
			CopyObject.CopyImageObj((setImage)CopySrc(), o, 1);
			SetNewPrintNum(o);
			// Images also need their bitmap array rebuilt after a paste; the other paste methods
			// do not do this.
			ColorChange.SetBmpArray(1, MyClass.dbNum);
		}

		public void LinePaste()
		{
			setLine o = Add(ref MyClass.objSetLine, new setLine());
			CopyObject.CopyLineObj((setLine)CopySrc(), o, 0);
			SetNewPrintNum(o);
		}

		public void GridPaste()
		{
			setGrid o = Add(ref MyClass.objSetGrid, new setGrid());
			CopyObject.CopyGridObj((setGrid)CopySrc(), o, 0);
			SetNewPrintNum(o);
		}

		public void ChartPaste()
		{
			setChart o = Add(ref MyClass.objSetChart, new setChart());
			CopyObject.CopyChartObj((setChart)CopySrc(), o, 0);
			SetNewPrintNum(o);
		}

		public void BarcodePaste()
		{
			setBarcode o = Add(ref MyClass.objSetBarcode, new setBarcode());
			CopyObject.CopyBarcodeObj((setBarcode)CopySrc(), o, 1);
			SetNewPrintNum(o);
		}
		#endregion

		#region "終了"
		/// <summary>
		/// TCPｻｰﾊﾞの受付ｲﾍﾞﾝﾄがあれば自動実行する
		/// </summary>
		private void Timer_Tick(object sender, EventArgs e)
		{
			// WaitOne(0) checks the server's event without blocking the UI thread.
			if (MyClass.pub_FrmTcpip != null && MyClass.pub_FrmTcpip.pub_TcpSvr != null && MyClass.pub_FrmTcpip.pub_TcpSvr.pub_Event.WaitOne(0)) {
				RunAutoJob();
			}
		}

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only a licensed session asks to save, and Cancel keeps the window open.
			if (MyClass.Lineup != -1 && AskSave() != 0) {
				e.Cancel = true;
				return;
			}
			if (MyClass.pub_FrmTcpip != null && MyClass.pub_FrmTcpip.pub_TcpSvr != null) {
				// A return of 1 means the server is still communicating, so closing is refused.
				// Otherwise the reference is dropped.
				if (MyClass.pub_FrmTcpip.pub_TcpSvr.Dispose(0) == 1) {
					MyClass.ExceptionMessageBox(0, "通信中のため終了できません", "frmMain.frmMain_Closing", "", MessageBoxIcon.Exclamation);
					e.Cancel = true;
					return;
				}
				MyClass.pub_FrmTcpip.pub_TcpSvr = null;
			}
		}

		private void frmMain_Closed(object sender, EventArgs e)
		{
			// Unsubscribing from the static Idle event stops it from calling this form after it
			// closes.
			Application.Idle -= new EventHandler(Application_Idle);
			EndProcess();
		}

		/// <summary>
		/// ｲﾍﾞﾝﾄ処理の終了と一時ﾌｧｲﾙの削除
		/// </summary>
		private void EndProcess()
		{
			// Also called directly from Main at the end of an automatic run.
			MyEventProcess.TextBoxEventEnd();
			MyPrinterSub.SendPrintEvent(SubProcessEndEvents.PeldaRiaExeEnd, SubProcessEndEvents1.PeldaRiaExeEnd1);
			try {
				// Only .bmp and .jpg files and the ERR file are removed from the temp folder. Any
				// error is ignored so that exiting is never blocked.
				foreach (string s in Directory.GetFiles(MyClass.TempFolder)) {
					string x = Path.GetExtension(s).ToLower();
					if (x == ".bmp" || x == ".jpg" || Path.GetFileName(s) == ClassConst.ERR) {
						File.Delete(s);
					}
				}
			} catch (Exception) {
			}
		}
		#endregion
	}
}
