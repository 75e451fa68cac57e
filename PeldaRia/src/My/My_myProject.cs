/*
 * Plain data classes with public fields and default values, holding settings for a project, its
 * print-image export, layout objects (text, image, line, grid, arc, barcode, chart), database
 * conditions, loaded record data and run parameters. Objects nest by ownership: myProject creates
 * its own SavePrintImage, setData creates its own hemmingLabel, MakeSequenceNo and Calc, setImage
 * creates its appConfig and four colour sets, setGrid creates its setArc, and setChart creates its
 * fonts. setAllObject and setObject only gather arrays of these. The one line that runs other code
 * is the initializer of adjustParam.DspBaseSize, which reads and parses a setting whenever an
 * adjustParam is constructed. Array fields declared without an initializer stay null until a
 * caller assigns them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace My
{
    /// <summary>
    /// Settings are set directly by callers through public fields; nothing here validates a value
    /// or keeps two fields consistent.
    /// </summary>
    public class myProject {
        public double Width = 0;
        public double Height = 0;
        public string sUserSql = "";
        public string dataFile = "";
        public string mdbFile = "";
        public string imageFile = "";
        public string ExcelFile = "";
        public string Delimiter = ",";
        //--------------------
        public string[] DbConn = {"", "0", "", "", "", ""};
        //無し、Access、MySQL、SQLServerSQL、ODBC、OLEDB
        public byte DbGetKind = 3; // 0=>Text ,1 => Access , 2 => Excel , 3 => 無し 
        public string Memo = "";
        //--------------------
        public bool IsPrint = false;
        //--------------------
        public int PageRecordCnt = 1;
        /// <summary>
        /// RecordCntX, RecordCntY and PageRecordCnt all start at 1. No code here derives one from
        /// the others, so changing one leaves the others unchanged.
        /// </summary>
        public int RecordCntX = 1;
        public int RecordCntY = 1;
        public double MarjinX = 10;
        public double MarjinY = 10;
        //--------------------
        public int PrintSeq	= -1;
        public string BackColor = "White";
        //--------------------
        public int DbConnKind =	0;	//	データベースアクセス方法	0=>ADODB,1=>OLEDB
        public int KataFlag = 0;
        public bool MeisiOnlyKojin = false;
        /// <summary>
        /// Each myProject constructs its own export settings object, so two projects never share
        /// one unless a caller assigns the same instance to both.
        /// </summary>
        public SavePrintImage SavePrintImageToFile = new SavePrintImage();
    }
    /// <summary>
    /// Export options for printed images. Min and Max both start at 1, and Resolusion starts at 96,
    /// the same value as adjustParam.WinReso.
    /// </summary>
    public class SavePrintImage {
        public int PrintRange = 0;
        public PeldaRia.FileKind FileKind = PeldaRia.FileKind.Jpeg;// ０＝＞Jpeg , １＝＞Png , ２＝＞Bitmap
        public int Min = 1;
        public int Max = 1;
        public int Resolusion = 96;
        /// <summary>
        /// This is a verbatim string, so the single backslash is literal and the default folder is
        /// the drive root.
        /// </summary>
        public string FullPath = @"C:\";
        /// <summary>
        /// The file name's extension is stored apart from FileKind. Changing FileKind does not
        /// change this name.
        /// </summary>
        public string FileName = "Image.jpg";
        public bool PdfTateYoko = true; // True = 縦　False = 横
        public PdfSharp.PageSize PdfPaperSize = PdfSharp.PageSize.A3; // A4 , A3 , Custom 
        public double PdfCustomWidth = 297;  // PdfPaperSize=Customの時使用
        public double PdfCustomHeight = 210; // PdfPaperSize=Customの時使用
    }
    /// <summary>
    /// No field has an initializer, so every value starts at 0.0. A caller that divides by ResoX or
    /// ResoY before setting them gets infinity or NaN rather than an exception, because these are
    /// doubles.
    /// </summary>
    public class appConfig {
        public double PaperSizeX;	//通常：紙サイズ（単位：ミリ）
        public double PaperSizeY;	//通常：紙サイズ（単位：ミリ）
        public double RealPaperSizeX;	//画面記載：紙サイズ（単位：ドット）
        public double RealPaperSizeY;	//画面記載：紙サイズ（単位：ドット）
        public double BasePaperSizeX;	//通常：紙サイズ（基準）（単位：ミリ）
        public double BasePaperSizeY;	//通常：紙サイズ（基準）（単位：ミリ）
        public double BaseRealPaperSizeX;	//画面記載：紙サイズ（基準）（単位：ドット）
        public double BaseRealPaperSizeY;	//画面記載：紙サイズ（基準）（単位：ドット）
        public double ResoX;	//Ｘ分解能
        public double ResoY;	//Ｙ分解能
    }
    /// <summary>
    /// The pattern and sort arrays each have four slots. The selection indexes start at -1, which
    /// lies outside any zero-based index.
    /// </summary>
    public class dbCondition {
        public bool Choice = false;
        public string[] patStr = {"","","",""};
        public int[] patSelIndex = {-1,-1,-1,-1};
        public string[] patData = {"","","",""};
        /// <summary>
        /// andOr has three entries, one fewer than the four pattern slots. All three start at 0
        /// because the array is created without an initializer list.
        /// </summary>
        public int[] andOr = new int[3];
        public string[] sortpatStr = {"","","",""};
        public int[] sortpatSelIndex = {-1,-1,-1,-1};
        /// <summary>
        /// This array starts with four zeros, while sortpatSelIndex starts with four -1 values. A 0
        /// here cannot be told apart from a real first-item selection.
        /// </summary>
        public int[] sortpat_SelIndex = new int[4];
        public bool[] sortPatChgPage = new bool[4];
        /// <summary>
        /// All four SQL strings start empty rather than null.
        /// </summary>
        public string SQLCodition = "";
        public string SQLCoditionCount = "";
        public string SQL = "";
        public string SQLCount = "";
    }
    public class adjustParam {
        public double ScreenWidth = 0;
        public string UsePrinterName = "" ;
        public string PaperSize = "" ;
        public string Toray = "" ;	//トレイ
        /// <summary>
        /// Both gap values start negative, at -5.
        /// </summary>
        public double gapAdjustX = -5 ;
        public double gapAdjustY = -5 ;
        public double WinReso = 96;
        public double DspBaseSize = 
            Convert.ToDouble(MyClass.ReadSettingFile("DesignFormBaseSize" , "480"));
        public string fontName = "" ;
        public double GridInterval = 10 ;
        public string GridColor = "Red" ;
        public string ObjColor = "Black" ;
        public bool GridKind = true ;
        public bool bWH = false ;
        public bool AccessOptimize1 = true;
        public bool AccessOptimize2 = false;
        public bool AccessOptimize3 = false;
    }
    /// <summary>
    /// Sequence-number options stored as plain values. Nothing here generates numbers or reads
    /// Format.
    /// </summary>
    public class MakeSequenceNo {
        public bool Checked = false;
        public int StartNo = 1;
        /// <summary>
        /// AddStrIndex has no initializer, so it starts at 0. Per its comment that means "before",
        /// which matches AddBeforeAfter's default of true. The two are separate fields and nothing
        /// here keeps them matched.
        /// </summary>
        public int AddStrIndex; //=0「前に追加」　１＝＞「後に追加」
        public bool AddBeforeAfter = true; //True 前に追加 , False 後に追加
        public bool Kotei = true;
        public int Keta = 1;
        public bool AddTextKind = false;
        public string Text = "";
        public string Format = "YYYYMMDD";
        /// <summary>
        /// Zenkaku, OutPage and StartNoGroup have no initializers, so they start at false, 0 and
        /// false.
        /// </summary>
        public bool Zenkaku;
        /// <summary>
        /// Here and in the other object classes, GroupCol starts at -1, outside any zero-based
        /// column index.
        /// </summary>
        public int GroupCol =-1;
        public int OutPage;
        public bool StartNoGroup;
    }
    /// <summary>
    /// Fill, outline and shadow settings. The colours are kept as strings, not Color values.
    /// </summary>
    public class hemmingLabel {
        public bool yuko = false;
        public int inKind = 0;
        public string inColor = "White";
        public string inColor1 = "Black";
        public int inGradiention = 0;
        /// <summary>
        /// Declared without a value, so it holds HatchStyle's zero value until set.
        /// </summary>
        public System.Drawing.Drawing2D.HatchStyle inHs;
        public string inFile = "";
        public string outColor = "Black";
        /// <summary>
        /// Starts at 0.25, the same default as setLine.Thick and setGrid.Thick.
        /// </summary>
        public double outThick = 0.25;
        public bool IsShadow;
        public int ShadowCount = 1;
        public string ShadowColor = "Black";
        public double ShadowFontDecrement;
        public double ShadowDistance = 3;
        public double ShadowColorDecrement = 0.05;
    }
    /// <summary>
    /// One text item's settings. Position and size are held twice, as plain values and as _dot
    /// values, and nothing here converts between them.
    /// </summary>
    public class setData {
        public bool notDsp = false;
        public bool yuko = true;
        public double pointX = 0;
        public double pointY = 0;
        public double pointX_dot = 0;
        public double pointY_dot = 0;
        /// <summary>
        /// These two start at 20, while pointX_dot and pointY_dot start at 0. setChart uses the
        /// same 20 defaults, whereas setImage and setBarcode start theirs at 0.
        /// </summary>
        public double pointX_dot_ = 20;
        public double pointY_dot_ = 20;
        public double LineWidth = 0;
        public double LineHeight = 0;
        public double LineWidth_dot = 0;
        public double LineHeight_dot = 0;
        public double fontMargin = 0;
        public double ColRowMarjin = 0;
        public bool TateYoko = false;
        public double fontRituX = 1;
        public double fontRituY = 1;
        public bool FontStyle = false;
        public bool Bold = false;
        public bool Italic = false;
        public bool AntiAlias = false;
        /// <summary>
        /// fontSize is a float, the type System.Drawing uses for font sizes. The other sizes in
        /// this class are doubles.
        /// </summary>
        public float fontSize = 12;
        public string fontName = "ＭＳ ゴシック";
        public string str = "";
        public string kata = "";
        public string ColorName = "Black";
        /// <summary>
        /// 255 is the top of the 0–255 alpha range, so the text starts fully opaque if used as an
        /// ARGB alpha.
        /// </summary>
        public int Alpha = 255;
        public bool Checked = false;
        public string sData = "";
        public string sYmdFmt = "";
        public string NumberFormat = "";
        public double Angle = 0;
        public int AnglePat = 0;
        public double dspAngle = 0;
        public double RecordMarjinY = 0;
        public double RecordMarjinX = 0;
        public double lineRituX = 1;
        public double lineRituY = 1;
        public bool LabelRatioUniform = true;
        public bool SingleDsp = false;
        public bool StopRepeatData = false;
        /// <summary>
        /// HemmingLabel, CalcData and MakeSeqNo are created with each setData. A shallow copy such
        /// as MemberwiseClone would share these objects between the copy and the source.
        /// </summary>
        public hemmingLabel HemmingLabel = new hemmingLabel();
        public int TextAlign = 0;
        public int MaxLength = 0;
        public int FontAdjust = 0;
        public int MaxLengthB = 0;
        public bool ManualChg = false;
        public int Kind = 0; //0==>Text, 1 ==>連番 , 2==>日付,3==>計算
        public int LineAlign = 0; // 0=>左揃え , 1=>センタリング　,2=>右揃え
        public PeldaRia.frmCalc.Calc CalcData = new PeldaRia.frmCalc.Calc();
        public MakeSequenceNo MakeSeqNo = new MakeSequenceNo();
        public bool LabelSizeChange = false;
        public bool LabelLapel = false;
        public int ChkDigitKind = 0; // ０＝＞チェックディジットなし , １＝＞求める , ２＝＞求めて追加
        public int ChkDigitKeta = 0;
        public int PrintNum = 0;
        public int OutPage = 0;
        public int GroupCol = -1;
    }
    /// <summary>
    /// An image item's settings. The four nested classes hold alternative colour-adjustment values,
    /// and each setImage creates one of each.
    /// </summary>
    public class setImage {
        public class ImageColor {
            /// <summary>
            /// These four have no initializers, so they start at 0, like the explicitly zeroed
            /// fields of the other colour classes.
            /// </summary>
            public int A;
            public int R;
            public int G;
            public int B;
        }
        public class ImageColor1 {
            public int H = 0;
            public int S = 0;
            public int I = 0;
        }
        public class ImageColor2 {
            public int C = 0;
            public int M = 0;
            public int Y = 0;
            public int K = 0;
        }
        public class ImageColor3 {
            public int C = 0;
            public int I = 0;
        }
        public bool notDsp = false;
        public double pointX = 0;
        public double pointY = 0;
        public double pointX_dot = 0;
        public double pointY_dot = 0;
        public double pointX_dot_ = 0;
        public double pointY_dot_ = 0;
        public bool Checked = false;
        public string ImageFile = "";
        public double pointWidth = 0;
        public double pointHeight = 0;
        public double Angle = 0;
        public int AnglePat = 0;
        public double dspAngle = 0;
        public string str = "";
        public int GRAY = 0;
        public int ArgbCmyk = 0;
        public int Effect = 0;
        /// <summary>
        /// Each setImage gets its own appConfig, so every field in it starts at 0.0.
        /// </summary>
        public appConfig AppConfig = new appConfig();
        public ImageColor ARGB = new ImageColor();
        public ImageColor1 HSI = new ImageColor1();
        public ImageColor2 CMYK = new ImageColor2();
        public ImageColor3 CONT = new ImageColor3();
        public float Gamma = 1;
        /// <summary>
        /// Point and Rectangle are value types, so assigning these fields copies them. The two
        /// rectangles start empty at the origin.
        /// </summary>
        public Point ImageSize = new Point(1,1);
        public Point ImagePrptyPnlSize = new Point(1, 1);
        public Rectangle SelectionAreaPic = new Rectangle(0,0,0,0);
        public Rectangle SelectionAreaImage = new Rectangle(0,0,0,0);
        public int KojinCom = 1;
        public double RecordMarjinY = 0;
        public double RecordMarjinX = 0;
        public bool SingleDsp = false;
        public bool Texture = false;
        /// <summary>
        /// Declared without a value, so it holds WrapMode's zero value until set.
        /// </summary>
        public System.Drawing.Drawing2D.WrapMode TextureWrapMode;
        public int PrintNum = 0;
        public int OutPage = 0;
        public int GroupCol = -1;
        public double nowRatioX = 1 ;
        public double nowRatioY = 1 ;
        public bool ImageRatioUniform = true;
    }
    /// <summary>
    /// Mirrors the six colour members of setImage with the same types and names. The four colour
    /// fields are class references, so assigning them from a setImage shares the objects; an
    /// independent copy needs each inner int copied.
    /// </summary>
    public class backupImage {
        public setImage.ImageColor ARGB = new setImage.ImageColor();
        public setImage.ImageColor1 HSI = new setImage.ImageColor1();
        public setImage.ImageColor2 CMYK = new setImage.ImageColor2();
        public setImage.ImageColor3 CONT = new setImage.ImageColor3();
        public int GRAY = 0;
        public int ArgbCmyk = 0;
    }
    /// <summary>
    /// A line or shape item. Both corners are stored in two units, and nothing here keeps the two
    /// sets in step.
    /// </summary>
    public class setLine {
        public double pointX = 0;//左上Ｘ位置
        public double pointY = 0;//左上Ｙ位置
        public double pointX_ = 0;//右下Ｘ位置
        public double pointY_ = 0;//右下Ｙ位置
        public double pointX_dot = 0;//左上Ｘ位置 dot単位
        public double pointY_dot = 0;//左上Ｙ位置 dot単位
        public double pointX_dot_ = 0;//右下Ｘ位置 dot単位
        public double pointY_dot_ = 0;//右下Ｙ位置 dot単位
        public double Thick = 0.25;
        public bool Checked = false;
        public string ARGB="Black"; //線色
        public int Alpha=255; //線色
        public int DashStyle = 0;
        /// <summary>
        /// LineJoin starts at -1, while DashStyle starts at 0.
        /// </summary>
        public int LineJoin = -1;
        public int Kind = 0; //０＝＞ライン、１＝＞長方形、２＝＞塗りつぶし長方形,３＝＞楕円、
        //４＝＞塗りつぶし楕円
        public double Angle = 0;
        public int AnglePat = 0;
        public double dspAngle = 0;
        /// <summary>
        /// TYRatio starts at 1, and TYRatioFix starts false.
        /// </summary>
        public double TYRatio = 1;
        public bool TYRatioFix = false;
        public bool Fill = false;
        public int Gradiention = 0;
        public string ARGBFill = "White"; //塗りつぶし色
        public string ARGBFill1 = "White"; //塗りつぶし色
        public bool AntiAlias = false;
        public int PrintNum = 0;
        public int OutPage = 0;
        public int GroupCol = -1;
    }
    /// <summary>
    /// Four corner flags, all false, plus the X and Y amounts, both 3.
    /// </summary>
    public class setArc {
        public bool LTChecked =false ; //ArcX Y設定 表示設定
        public bool LBChecked =false ; //ArcX Y設定 表示設定
        public bool RBChecked =false ; //ArcX Y設定 表示設定
        public bool RTChecked =false ; //ArcX Y設定 表示設定
        public double ArcX = 3; //とんがり度 ドット単位
        public double ArcY = 3; //とんがり度 ドット単位
    }
    /// <summary>
    /// A table item that owns one setArc and three setLine arrays.
    /// </summary>
    public class setGrid {//表
        public double pointX = 0;
        public double pointY = 0;
        public double pointX_dot = 0;
        public double pointY_dot = 0;
        public bool AdjustCol = false;
        public bool AdjustRow = false;
        public System.Drawing.Size sizeWH = new System.Drawing.Size(1,1);
        public System.Drawing.Size sizeAdjust = 
            new System.Drawing.Size(0,0);	//列行のサイズを調整するための値（Ｘ値＝列、Ｙ値＝行）
        public double Thick = 0.25;
        public bool Checked = false;
        public string ARGB="Black"; //線色
        public int Alpha=255; //線色
        public int DashStyle = 0;
        public bool Fill = false;
        public int Gradiention = 0;
        public string ARGBFill = "White"; //塗りつぶし色
        public string ARGBFill1 = "White"; //塗りつぶし色
        public bool MoreTopFill = false;
        public int MoreTopGradiention = 0;
        public string MoreTopARGBFill = "White"; //塗りつぶし色
        public string MoreTopARGBFill1 = "White"; //塗りつぶし色
        public bool TopFill = false;
        public int TopGradiention = 0;
        public string TopARGBFill = "White"; //見出し行の塗りつぶし色
        public string TopARGBFill1 = "White"; //見出し行の塗りつぶし色
        public bool BottomFill = false;
        public int BottomGradiention = 0;
        public string BottomARGBFill = "White"; //見出し行の塗りつぶし色
        public string BottomARGBFill1 = "White"; //見出し行の塗りつぶし色
        public bool AntiAlias = false; //アンチエイリアス
        public int PrintNum = 0;
        public int OutPage = 0;
        /// <summary>
        /// new setLine[1] creates one slot holding null, not a setLine. objSetLine1[0], and
        /// likewise objSetLine2[0] and objSetLine3[0], must be assigned before their members are
        /// read.
        /// </summary>
        public setLine[] objSetLine1 = new setLine[1];//表の仕様
        public setArc objArc = new setArc();   //ArcX Y設定
        public setLine[] objSetLine2 = new setLine[1];//表の題名線
        public setLine[] objSetLine3 = new setLine[1];//列名線
        public int GroupCol = -1;
    }
    /// <summary>
    /// Barcode item settings. Many fields apply only to some symbol kinds, and nothing here checks
    /// them against Kind.
    /// </summary>
    public class setBarcode {
        public bool notDsp = false;
        public double pointX = 0;
        public double pointY = 0;
        public double pointX_dot = 0;
        public double pointY_dot = 0;
        public double pointX_dot_ = 0;
        public double pointY_dot_ = 0;
        public bool Checked = false;
        public int labelPat = -1;
        public double barHeight = 0; // mm
        public int Landscape = 0;
        /// <summary>
        /// zip has two entries and adr has four, all starting at 0.
        /// </summary>
        public int[] zip = new int[2];
        public int[] adr = new int[4];
        public double Width = 0;
        public double Height = 0;
        public int Kind = 0;
        public string str = "";
        public string color = "Black"; //線色 
        public double CharacterGap = 0;
        public double ElementRatio = 0;
        public double ModuleWidth = 0;
        public double QuietZone = 0;// マイクロＰＤＦ417	
        public bool DspOcr = false;
        public double AntiBlur = 0.0;
        public int Level = 0; //ＱＲ用	
        public int Version = 0; //マイクロＱＲ用	
        public bool QRNonDsp = false; //表示より抑止を優先させる	
        public int Default = 0; //Default Code	
        public string BarText = "";
        /// <summary>
        /// Mask starts at -1, while Level, Version and Default start at 0.
        /// </summary>
        public int Mask = -1; //Ｍａｓｋパタン指定	
        public int MaxSplit = 1;
        public double RecordMarjinY = 0;
        public double RecordMarjinX = 0;
        /// <summary>
        /// QRMarjinX and QRMarjinY start at 10, the same default as myProject.MarjinX and MarjinY.
        /// </summary>
        public double QRMarjinX = 10;
        public double QRMarjinY = 10;
        public int QRRow = 1;
        public int QRCol = 1;
        public bool SingleDsp = false;
        public int PrintNum = 0;
        public int OutPage = 0;
        public int KojinCom = 1;
        public int GroupCol = -1;
    }
    /// <summary>
    /// SetKind and SetKindIndex both start at -1. Both colours start as "Aqua".
    /// </summary>
    public class setChartData {
        public int SetKind = -1;//Chart Or StripLine
        public int SetKindIndex = -1;
        public string BackColor = "Aqua";
        public string BorderColor = "Aqua";
    }
    public class setChartFont {
        public string FontName = "ＭＳ ゴシック";
        public float FontSize = 12;
        public bool Bold = false;
        public bool Italic = false;
    }
    /// <summary>
    /// Chart item settings. The title, legend and series fonts are each a separate setChartFont
    /// instance.
    /// </summary>
    public class setChart {
        public bool Checked = false;
        public string str = "";
        public double pointX = 0;
        public double pointY = 0;
        public double pointX_dot = 0;
        public double pointY_dot = 0;
        public bool Is3D = false;
        public bool IsTitle = false;
        /// <summary>
        /// TitlePoint and TitleTextStyle have no initializers, so each holds its enum's zero value
        /// until set.
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.Docking TitlePoint;
        public double sizeX = 100;
        public double sizeY = 50;
        public double pointX_dot_ = 20;
        public double pointY_dot_ = 20;
        public double TitleOffSet = 0;
        public System.Windows.Forms.DataVisualization.Charting.TextStyle TitleTextStyle;
        public string ChartOutBackColor = "White";
        public string ChartInBackColor = "White";
        public string TitleName = "";
        public string TitleBackColor = "White";
        public string TitleForeColor = "Black";
        public setChartFont TitleFont = new setChartFont();
        public bool IsLegend = false;
        public string LegendName = "";
        public string LegendBackColor = "White";
        public string LegendBorderColor = "Black";
        public setChartFont LegendTitleFont = new setChartFont();
        public setChartFont LegendFont = new setChartFont();
        public double LegendShadowOffSet = 0  ;
        /// <summary>
        /// Has no initializer, so it starts at the zero value of PeldaRia.ChartDspKinds.
        /// </summary>
        public PeldaRia.ChartDspKinds SeriesChartDspKind;
        public System.Windows.Forms.DataVisualization.Charting.SeriesChartType SeriesChartType = 
            System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
        public string SeriesChartBackColor = "White";
        public string SeriesChartBorderColor = "Black";
        public bool SeriesUseBaseColor = true;
        public setChartFont SeriesChartFont = new setChartFont();
        /// <summary>
        /// Starts as an empty array rather than null, so Length is 0 and a loop over it runs no
        /// iterations.
        /// </summary>
        public setChartData[] SeriesChartData = new setChartData[0];
        public int PrintNum = 0;
    }
    /// <summary>
    /// Groups arrays of every object kind. None has an initializer, so each stays null until
    /// assigned.
    /// </summary>
    public class setAllObject {
        public setData[] objSetDataKojin;
        public setData[] objSetDataKotei;
        public setImage[] objSetImage;
        public setImage[] objSetImageKojin;
        public setLine[] objSetLine;
        public setGrid[] objSetGrid;
        public setChart[] objSetChart;
        public setBarcode[] objSetBarcode;
        public setBarcode[] objSetBarcodeKojin;
    }
    /// <summary>
    /// Both fields start null.
    /// </summary>
    public class setObject {
        public setAllObject objSet;
        public printNum[] PrintNum;
    }
    public class rangeChoice {
        public bool Choicing = false ;
        /// <summary>
        /// rect is a value-type Rectangle and starts as all zeros.
        /// </summary>
        public Rectangle rect;
    }
    public class printNum {
        public int Kind = 0;
        public int Index = 0 ;
    }
    public class DBKojinDetail {
        public int Page;
        public int Id;
        public int RecId;
        public int PageInId;
        /// <summary>
        /// Four shorts, all starting at 0.
        /// </summary>
        public short[] GROUPOUTPAGE = new short[4];
    }
    /// <summary>
    /// Every array starts null. dbKojinData is rectangular ([,]), so every row has the same number
    /// of columns.
    /// </summary>
    public class DBKojin {
        public bool[] yuko;
        public string[,] dbKojinData;
        public DBKojinDetail[] dbKojinDetail;
        public bool[] meisiYuko;
        public bool meisiRecChoise;
    }
    public class setFixLengthFile {
        /// <summary>
        /// Start and End are shorts, so each holds at most 32767.
        /// </summary>
        public short Start;
        public short End;
        public string ColName;
    }
    public class XMLReadRecord {
        public string[] Data;
    }
    /// <summary>
    /// Header is kept apart from Rec. Both are null until set.
    /// </summary>
    public class XMLReadFile {
        public XMLReadRecord Header;
        public XMLReadRecord[] Rec;
    }
    /// <summary>
    /// A string pair. Nothing here enforces unique keys.
    /// </summary>
    public class settingFile {
        public string key;
        public string str;
    }
    public class setVariable {
        public bool Checked = false ;
        public string objSetDataName;
        public string ClassName;
        public string VariableName;
        public string Data;
    }
    /// <summary>
    /// Run parameters. PrintMinPage and PrintMaxPage both start at 1, and PrintAllPage starts true.
    /// </summary>
    public class PeldaRiaParameter {
        public string Project = "";
        public int AutoMode = 0;
        public PeldaRia.MoveModes MoveMode = PeldaRia.MoveModes.AutoPrint;
        public bool PrintAllPage = true;
        public int PrintMinPage = 1;
        public int PrintMaxPage = 1;
        public short Copies = 1;
        public bool PBar = true;
        /// <summary>
        /// Has no initializer, so it starts at the zero value of PeldaRia.EventKinds.
        /// </summary>
        public PeldaRia.EventKinds EventKind;
        /// <summary>
        /// Timeout is a long starting at 0. This class gives no unit.
        /// </summary>
        public long Timeout;
        public string ExcelFile = "";
        /// <summary>
        /// SetVariableCount is a separate int, not SetVariable.Length. Both start at 0, but nothing
        /// here keeps them equal.
        /// </summary>
        public int SetVariableCount;
        public setVariable[] SetVariable = new setVariable[0];
    }
}
