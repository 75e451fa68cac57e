/*
 * Declares only constants, so nothing here changes at run time: file names, relative folder paths,
 * an extension, small integer values and four folder-name strings.
 */
namespace PeldaRia
{
	public class ClassConst
	{
		/// <summary>
		/// A fixed absolute executable path that is not looked up at run time.
		/// </summary>
		public const string IEXPLORE = "C:\\Program Files\\Internet Explorer\\IEXPLORE.EXE";

		/// <summary>
		/// SETFILE and TWAINDLG begin with a backslash, so they append directly to a folder path;
		/// the other file names carry no separator and need one added.
		/// </summary>
		public const string SETFILE = "\\SetFile.xml";

		public const string LABELKOJIN = "LabelKojin.xml";

		public const string LABELKOTEI = "LabelKotei.xml";

		public const string IMAGEKOJIN = "ImageKojin.xml";

		public const string IMAGEKOTEI = "Image.xml";

		public const string BARCODEKOJIN = "BarcodeKojin.xml";

		public const string BARCODEKOTEI = "Barcode.xml";

		public const string LINEKOTEI = "Line.xml";

		public const string GRIDKOTEI = "Grid.xml";

		public const string CHARTKOTEI = "Chart.xml";

		public const string ADJUSTPARAM = "AdjustParam.xml";

		public const string DBCONDITION = "DbCondition.xml";

		public const string PROJECTLIST = "ProjectList.xml";

		public const string HISTORYFILE = "HistoryFile.xml";

		public const string FIXLENGTHFILE = "FixLengthFile.xml";

		public const string DATABASESETFILE = "DatabaseSetFile.xml";

		public const string TAIKENFILE = "Taiken.gif";

		public const string TWAINDLG = "\\TwainDlg.exe";

		public const string TMP = "tmp.xml";

		public const string ERR = "err.txt";

		public const string TMPBMP = "tmp.bmp";

		public const string DATAFILEFOLDER = "DataFile";

		/// <summary>
		/// These folder paths end in a backslash, so a file name appends directly. CURSORFOLDER is
		/// the same prefix that the cursor file names in TurnCursor begin with.
		/// </summary>
		public const string IMAGEFILEFOLDER = "Image\\";

		public const string CURSORFOLDER = "Image\\Cursor\\";

		public const string ICONFOLDER = "Image\\Chart\\";

		public const string PDATAFOLDER = "Pdata";

		public const string BINFOLDER = "Bin";

		public const string FILEFOLDER = "File";

		public const string YRZEXTENSION = ".yrz";

		public const int JUDGEOBJECTMARJIN = 2;

		public const int JUDGEGRIDMARJIN = 10;

		public const int JUDGEGRIDLMARJIN = 1;

		public const int JUDGEKAITENMARJIN = 6;

		public const int JUDGERESIZEMARJIN = 5;

		public const int MENUITEMHEIGHT = 20;

		public const int MENUITEMWIDTH = 20;

		public const int PROJECTHISTORYCOUNT = 30;

		public const string INSTALLFOLDER = "萬屋！ぴったりプリントInstallFolder";

		public const string APPDATAFOLDER = "萬屋！ぴったりプリントAppDataFolder";

		public const string PERSONALFOLDER = "萬屋！ぴったりプリントPersonalFolder";

		public const string TEMPFOLDER = "萬屋！ぴったりプリントTempFolder";
	}
}
