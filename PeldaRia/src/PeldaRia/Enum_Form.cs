using PeldaRia;

namespace PeldaRia
{
    /// <summary>
    /// オブジェクトの種別を表す
    /// </summary>
    public enum ObjectKind
    {
        /// <summary>
        /// Kojin and Kotei pairs alternate, so each even value and the odd value after it share one
        /// object type.
        /// </summary>
        KojinLabel,     //0
        KoteiLabel,     //1
        KojinImage,     //2
        KoteiImage,     //3
        KojinBarcode,   //4
        KoteiBarcode,   //5
        Line,           //6
        Grid,           //7
        Chart,          //8
    }

    /// <summary>
    /// フォーム種別
    /// </summary>
    enum FormNames
    {
        /// <summary>
        /// Values are used as indices. Max is the number of forms, not a form itself.
        /// </summary>
        FormLabel,                  //0:Formラベル
        FormDesign,                 //1:FormDesign
        FormSet,                    //2:FormSet
        FormImage,                  //3:FormImage
        FormLine,                   //4:FormLine
        FormGrid,                   //5:FormGrid
        FormChart,                  //6:FormChart
        FormBarcode,                //7:FormBarcode
        FormMainImageChange,        //8:FormMainImageChange
        FormUser,                   //9:FormUser
        FormLocalDb,                //10:FormLocalDb
        FormDB,                     //11:FormDB
        FormSetComData,             //12:FormSetComData
        FormThumbNeil,              //13:FormThumbNeil
        FormBaseImageCopy,          //14:FormBaseImageCopy
        FormAdjust,                 //15:FormAdjust
        FormProject,                //16:FormProject
        FormImageSize,              //17:FormImageSize
        FormCheckDigit,             //18:FormCheckDigit
        FormTcpip,                  //19:FormTcpip
        FormHelp,                   //20:FormHelp
        Max                         //21:フォーム数
    }

        /// <summary>
    /// ﾁｪｯｸﾃﾞｨｼﾞｯﾄの定義
    /// </summary>
    public enum ChkDigitKind {
        /// <summary>
        /// Zero means no check digit. The weights and moduli in the comments describe each scheme.
        /// </summary>
        None,                               //0:なし
        Check7_1,                           //1:ﾁｪｯｸﾃﾞｨｼﾞｯﾄ７桁  weight 7,3,1    1.unit value  Mod10=0
        Check7_2,                           //2:ﾁｪｯｸﾃﾞｨｼﾞｯﾄ７桁  weight 1,3,1    2.unit value  Mod10=0
        Check9_1,                           //3:ﾁｪｯｸﾃﾞｨｼﾞｯﾄ９桁  weight 7,3   1    1.unit value  Mod10=0
        Check9_2,                           //4:ﾁｪｯｸﾃﾞｨｼﾞｯﾄ９桁  weight 1,3   7    2.unit value  Mod10=0
        Modulus10_1,                        //5:1ｼﾞｯﾄ目(weight 3,1)
        Modulus10_2,                        //6:2ｼﾞｯﾄ目(weight 1,2)
        Modulus10_3,                        //7:3ｼﾞｯﾄ目(weight 2,1)
        Modulus11_1,                        //8:1ｼﾞｯﾄ目(weight 二重等差数列 2,3,4,5,6,7,8,9,10,0)
        Modulus11_2,                        //9:2ｼﾞｯﾄ目(weight 二重等差数列 2,3,4,5,6,7,8,9,10,0)
        Modulus16,                          //10:ｲﾝﾀﾘｰﾍﾞﾝ、ｺｰﾄﾞﾍﾞｰ等 (weight 1,2 等差数列 0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F)
        Modulus43,                          //11:ｺｰﾄﾞ39等 (weight 重み等差数列  A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,空白,-,.,$,/,+,% 等差数列)
        Modulus103                          //12:PDF417ｺｰﾄﾞ用(weight 等差数列) なしで代用
    }

    /// <summary>
    /// ｲﾍﾞﾝﾄ出力指定区分
    /// </summary>
    public enum EventKinds
    {
        /// <summary>
        /// The values go from most to least output. NoEvent is 2.
        /// </summary>
        OutAllEvent,        //0:全て出力
        OutEndAndErrEvent,  //1:終了とErrのみ
        NoEvent             //2:なし
    }

    /// <summary>
    /// 各種メニューエレメント数
    /// </summary>
    enum MenuCounts {
        /// <summary>
        /// Values are positions of the top-level menus, from 0 for File to 6 for help.
        /// </summary>
        File,               //0:ﾌｧｲﾙ:メニュー数
        Edit,               //1:編集:メニュー数
        Design,             //2:設計:メニュー数
        Database,           //3:DB:メニュー数
        Tool,               //4:ﾂｰﾙ:メニュー数
        Window,             //5:ｳｨﾝﾄﾞｳ:メニュー数
        help,               //6: ヘルプ
    }

    /// <summary>
    /// ファイルメニューインデックス定義
    /// </summary>
    /// 
    enum MenuFile {
        /// <summary>
        /// Item indices start at 1 in this and the other menu enums.
        /// </summary>
        New = 1,        //1:新規
        Open,           //2:開く
        Close,          //3:閉じる
        Save,           //4:保存
        PrintImageSave, //5:印刷イメージ保存
        Preview,        //6:印刷ﾌﾟﾚﾋﾞｭｰ
        Print,          //7:印刷
        Twain,          //8:twain
        History,        //9:履歴
        End             //10:終了
    }

    /// <summary>
    /// 編集メニューインデックス定義
    /// </summary>
    enum MenuEdit {
        Undo = 1,       //1:元に戻す
        Redo,           //2:やり直し
        Cut,            //3:切り取り
        Copy,           //4:項目コピー
        Paste,          //5:項目貼り付け
        Delete,         //6:項目削除
        SelectAll       //7:すべて選択
    }

    /// <summary>
    /// 設計メニューインデックス定義
    /// </summary>
    enum MenuDesign {
        Designer = 1,           //1:ﾃﾞｻﾞｲﾅｰ
        Com,                    //2:ｺﾝﾎﾟｰﾈﾝﾄ(UC,LABEL,IMAGE,BARCODE等)共有
        Image,                  //3:ｲﾒｰｼﾞ
        Line,                   //4:LINE
        Grid,                   //5:GRID
        Barcode,                //6:BARCODE
        MainImageChange,        //7:ﾒｲﾝｲﾒｰｼﾞの変更
        GridLinePrpty           //8:Gridﾗｲﾝﾌﾟﾛﾊﾟﾃｨ
    }

    /// <summary>
    /// ﾃﾞｰﾀﾍﾞｰｽメニューインデックス定義
    /// </summary>
    enum MenuDb {
        /// <summary>
        /// Starts at 1 like the other menu indices.
        /// </summary>
        Excel = 1,         //1:Excel読込
        Local,             //2:localDB作成
        Select,            //3:ﾃﾞｰﾀﾍﾞｰｽ選択
        Regist,            //4:ﾃﾞｰﾀﾍﾞｰｽ登録
    }

        /// <summary>
    /// ﾂｰﾙメニューインデックス定義
    /// </summary>
    enum MenuTool {
        Thumb = 1,          //1:サムネイル
        Copy,               //2:ベースイメージコピー
        Adjust,             //3:フィールドイメージ調整
        Project,            //4:プロジェクトセット
        ImageSize,          //5:イメージサイズ
        CheckDigit,         //6:チェックディジット
        Tcpip,              //7:tcpip設定
    }

    /// <summary>
    /// ﾍﾙﾌﾟﾒﾆｭｰｲﾝﾃﾞｯｸｽ定義
    /// </summary>
    enum MenuHelp {
        Help = 1,           //1:ﾍﾙﾌﾟ
    }

    /// <summary>
    /// ﾂｰﾙﾊﾞｰｺｰﾄﾞ　列挙子
    /// </summary>
    enum BarcodeKind {
        Zip,
        Jan,
        Code39,
        Code128,
        Nw7,
        Itf,
        Qr
    }

    /// <summary>
    /// ファイルセーブ形式定義
    /// </summary>
    public enum FileKind
    {
        Bmp,    //0:bmp
        Gif,    //1:gif
        Jpeg,   //2:jpeg
        Png,    //3:png
        Tiff,   //4:tiff
        Pdf,    //5:pdf
    }

    /// <summary>
    /// ツールバーインデックス列挙子
    /// </summary>
    enum ToolMenuCounts {
        /// <summary>
        /// Values are toolbar item positions. Separators take their own slots, so later indices
        /// depend on them.
        /// </summary>
        Create,     //０：新規作成
        Open,       //１：オープン
        Update,     //2:　更新
        Print,      //3 : 印刷
        PrintPreview,  //4: 印刷:プレビュー
        Help,        //５ :ヘルプ
        Sep1,          //6 : セパレータ１

        Label,       //7 : ﾗﾍﾞﾙ
        Image,       //８ : ｲﾒｰｼﾞ
        Line,        //９ : ﾗｲﾝ
        Grid,        //１０： ｸﾞﾘｯﾄﾞ
        Barcode,     //11 : ﾊﾞｰｺｰﾄﾞ
        Sep2,             //12 : セパレータ２

        Db,            //13 : Db
        Before,        //14: 前レコード
        Next,          //15 : 次レコード
        /// <summary>
        /// DbTb and DbLbl are positions of the table and label combo boxes on the toolbar.
        /// </summary>
        DbTb,          //16 : ﾃｰﾌﾞﾙ：Comboboxｲﾝﾃﾞｯｸｽ
        DbLbl,          //17 : ﾗﾍﾞﾙ : Comboboxｲﾝﾃﾞｯｸｽ
    }

    //***************//
    //* ﾗﾍﾞﾙ関係定義　*//
    //***************//

    /// <summary>
    /// Labelﾌｧｲﾙ削除に用いる定義
    /// </summary>
    public enum DelFile
    {
        /// <summary>
        /// The values are single bits, so kinds can be OR-ed together to delete more than one file
        /// type at once.
        /// </summary>
        Label = 0x01,              //Labelのみ
        Image = 0x02,              //Imageのみ
        Barcode = 0x04,             //Barcodeのみ
    }

    //**********************//
    //* プロジェクト関係定義　*//
    //**********************//

    /// <summary>
    /// Label,Image出力頁指定時の定義
    /// </summary>
    public enum OutPageKind
    {
        /// <summary>
        /// Zero means every page, so the default value prints on all pages.
        /// </summary>
        All,                        //0:すべての頁
        GroupTop,                   //1:ｸﾞﾙｰﾌﾟ先頭頁
        GroupEnd,                   //2:ｸﾞﾙｰﾌﾟ終了頁
        Top,                        //3:先頭頁
        End                         //4:終了頁
    }

    /// <summary>
    /// 移動時変数のﾓｰﾄﾞ
    /// </summary>
    public enum MoveModes
    {
        /// <summary>
        /// Zero is the project-open counting mode.
        /// </summary>
        ProjectOpen,            //0:ﾌﾟﾛｼﾞｪｸﾄ･ｵｰﾌﾟﾝ時のﾌｧｲﾙ存在ﾁｪｯｸｶｳﾝﾄをｶｳﾝﾄｱｯﾌﾟ
        AutoPrint,              //1：自動印刷時
        AutoPreview,            //2:自動プレビュー
        AutoMakeImageFile,      //3:イメージメイクファイル時
    }

/// <summary>
/// サブプロセスの終了事由
/// </summary>
    public enum SubProcessEndEvents {
            /// <summary>
            /// Values are fixed from 0 to 9 in this order, so the events are identified by their
            /// numbers.
            /// </summary>
            PeldaRiaExeStart,		        //0には「ＥＸＥファイルチェック終了」させた事象を設定します。
            PeldaRiaStart,		            //1には「印刷起動時」に起こした事象を設定します。
            PeldaRiaGetDataEnd,		    //2には「ホストデータ受信」完了した事象を設定します。
            PeldaRiaGetPrintEnd,		    //3には「印刷完了」した事象を設定します。
            PeldaRiaGetImageEnd,		    //4には「イメージ取得」が完了した事象を設定します。
            PeldaRiaEnd,		            //5には「ＥＸＥプロセス正常終了」した事象を設定します。
            PeldaRiaTimeout,		        //6には「ＥＸＥプロセスタイムアウト」した事象を設定します。
            PeldaRiaDrawErr,		        //7には「印刷描画エラー」が発生した事象を設定します。
            PeldaRiaExeEnd,                //8には「ＥＸＥプロセス終了」させた事象を設定します。
            PeldaRiautclException          //9      utcl例外
    };

    /// <summary>
    /// Same order and numbering as SubProcessEndEvents, with names ending in 1.
    /// </summary>
    public enum SubProcessEndEvents1 {
        PeldaRiaExeStart1,		            //0には「ＥＸＥファイルチェック終了」させた事象を設定します。
        PeldaRiaStart1,		            //1には「印刷起動時」に起こした事象を設定します。
        PeldaRiaGetDataEnd1,		        //2には「ホストデータ受信」完了した事象を設定します。
        PeldaRiaGetPrintEnd1,		        //3には「印刷完了」した事象を設定します。
        PeldaRiaGetImageEnd1,		        //4には「イメージ取得」が完了した事象を設定します。
        PeldaRiaEnd1,		                //5には「ＥＸＥプロセス正常終了」した事象を設定します。
        PeldaRiaTimeout1,		            //6には「ＥＸＥプロセスタイムアウト」した事象を設定します。
        PeldaRiaDrawErr1,		            //7には「印刷描画エラー」が発生した事象を設定します。
        PeldaRiaExeEnd1,                   //8には「ＥＸＥプロセス終了」させた事象を設定します。
        PeldaRiautclException1             //9      utcl例外
    };
}
