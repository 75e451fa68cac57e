/*
 * Defines numbered constants for context menus, label kinds, chart display kinds and formula
 * operator kinds. The three menu enums match in positions 0 to 12 and differ afterward. Each of
 * them ends with a Count member equal to its number of items. Every value except the first of
 * LabelKindIndex is implicit and sequential, so reordering members changes their numbers.
 */
using System;

namespace PeldaRia {
    /// <summary>
    /// PictureBox,Chart,Label所属のコンテキストメニューインデックス定義
    /// </summary>
    public enum CMID {
        /// <summary>
        /// Members are positional indexes, so inserting one shifts every later value, including
        /// Count.
        /// </summary>
        Title,              //0
        Line1,              //1
        Cut,                //2
        Copy,               //3
        Paste,              //4
        Delete,             //5
        Line2,              //6
        MaxBefore,              //7
        MaxAfter,              //8
        Line3,              //9
        Lock,               //10
        Scroll,             //11
        Line4,              //12
        Property,           //13
        /// <summary>
        /// Count is 14, the number of members before it.
        /// </summary>
        Count               //14
    }

    /// <summary>
    /// Gridの属するコンテキストメニュー
    /// </summary>
    public enum CMIDG {
        Title,              //0
        Line1,              //1
        Cut,                //2
        Copy,               //3
        Paste,              //4
        Delete,             //5
        Line2,              //6
        MaxBefore,              //7
        MaxAfter,              //8
        Line3,              //9
        Lock,               //10
        Scroll,             //11
        Line4,              //12
        /// <summary>
        /// Col and Row take 13 and 14, which pushes Property to 16 and Count to 17.
        /// </summary>
        Col,                //13
        Row,                //14
        Line5,              //15
        Property,           //16
        Count               //17
    }

    /// <summary>
    /// Lineの含まれるコンテキストメニュー
    /// </summary>
    public enum CMIDL {
        Title,              //0
        Line1,              //1
        Cut,                //2
        Copy,               //3
        Paste,              //4
        Delete,             //5
        Line2,              //6
        MaxBefore,              //7
        MaxAfter,              //8
        Line3,              //9
        Lock,               //10
        Scroll,             //11
        Line4,              //12
        /// <summary>
        /// AttriCopy and AttriPaste sit where CMIDG has Col and Row, so Property and Count line up
        /// with CMIDG.
        /// </summary>
        AttriCopy,          //13
        AttriPaste,         //14
        Line5,              //15
        Property,           //16
        Count               //17
    }

    /// <summary>
    /// ラベル種別の定義
    /// </summary>
    public enum LabelKind {
        Usually,            //0:通常
        Address,            //1:ADDRESS
        NowDay,             //2:現在日付
        Page,               //3:ページ
        RecCount,           //4:RECｶｳﾝﾄ
        Formula             //5:Formula
    }

    /// <summary>
    /// ラベル種別入出力時のインデックス定義
    /// </summary>
    public enum LabelKindIndex {
        /// <summary>
        /// The explicit 0 matches the implicit start of LabelKind, so both enums pair the same
        /// names with the values 0..5.
        /// </summary>
        Usually = 0,        //0:通常
        Address,            //1:ADDRESS
        NowDay,             //2:現在日付
        Page,               //3:ページ
        RecCount,           //4:RECｶｳﾝﾄ
        Formula,            //5:Formula
    }

    /// <summary>
    /// Chartの表示種別の定義
    /// </summary>
    public enum ChartDspKinds {
        /// <summary>
        /// Values run from 0 to 6 in declaration order, with no Count member.
        /// </summary>
        YAxisData,      //0:Y軸データ
        XAxisData,      //1:X軸データ
        Percent,        //2:比率
        Avg,            //3:平均
        Total,          //4:合計
        Max,            //5:最大
        Min,            //6:最小
    }

    /// <summary>
    /// Chart定義(機能)ﾌﾟﾛﾊﾟﾃｨの演算子種別の定義
    /// </summary>
    public enum OperatorKind {
        /// <summary>
        /// Each member stands for a whole token class; AddSub covers both '+' and '-', and MulDiv
        /// covers both '*' and '/'.
        /// </summary>
        AddSub,             //0:'+' or '-'
        MulDiv,             //1:'*' or '/'
        LPar,               //2:左ｶｯｺ
        RPar,               //3:右ｶｯｺ
        Num,                //4:値
        SetData,            //5:ﾃﾞｰﾀ設定
        Func                //6:関数
    }

    /// <summary>
    /// Format式演算子定義(n分木でも使用)
    /// </summary>
    public enum OpeKind {
        /// <summary>
        /// None takes 0, so the default value of an OpeKind field is None.
        /// </summary>
        None,               //0:演算子無し
        Usually,            //1:通常
        Record1,            //2:同一項目内の同じﾚｺｰﾄﾞ
        SubTotal,           //3:ｸﾞﾙｰﾌﾟ間集計合計
        RecordAll,          //4:全ﾚｺｰﾄﾞ数
        Condition           //5:条件
    }
}
