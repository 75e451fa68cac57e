/*
 * Keeps an undo/redo list of snapshots of the nine MyClass object arrays and of the print order.
 * InitialObjHistory resets the list to one snapshot, and MakeObjHistory appends a snapshot after
 * each change. Undo and Redo move pri_iNow and write a copy of the chosen snapshot back into
 * MyClass. Each public method ends by pushing the undo and redo states to the menus.
 */
using System.Collections.Generic;

namespace My
{
    /// <summary>
    /// 元に戻す・やり直しの履歴（ｵﾌﾞｼﾞｪｸﾄ配列と印刷順のｽﾅｯﾌﾟｼｮｯﾄ）
    /// </summary>
    public static class HistoryManagement
    {
        /// <summary>
        /// When a new snapshot makes the list longer than 50, the oldest one is dropped, so at most
        /// 49 undo steps remain.
        /// </summary>
        private const int MAXHISTORY = 50;
        private static List<setObject> pri_History = new List<setObject>();
        /// <summary>
        /// This is -1 only before the first snapshot. MakeObjHistory also handles that case: with
        /// an empty list it adds one entry and sets the index to 0.
        /// </summary>
        private static int pri_iNow = -1;

        /// <summary>
        /// 履歴を消し、現在の状態を基点にする
        /// </summary>
        public static void InitialObjHistory()
        {
            pri_History.Clear();
            pri_History.Add(MakeSetObject());
            pri_iNow = 0;
            SetUndoRedoMenu();
        }

        /// <summary>
        /// 変更後の状態を履歴に加える（やり直し分は捨てる）
        /// </summary>
        public static void MakeObjHistory()
        {
            // After an undo, the entries past pri_iNow are redo steps, and a new change discards
            // them. Example: with 5 entries and pri_iNow 2, indexes 3 and 4 are removed before the
            // new snapshot is added.
            if (pri_iNow + 1 < pri_History.Count)
            {
                pri_History.RemoveRange(pri_iNow + 1, pri_History.Count - pri_iNow - 1);
            }
            pri_History.Add(MakeSetObject());
            if (pri_History.Count > MAXHISTORY)
            {
                pri_History.RemoveAt(0);
            }
            pri_iNow = pri_History.Count - 1;
            SetUndoRedoMenu();
        }

        public static void Undo()
        {
            // Index 0 is the base state, so undo stops there and only the menu state is refreshed.
            if (pri_iNow > 0)
            {
                pri_iNow--;
                SetMyClass(pri_History[pri_iNow]);
            }
            SetUndoRedoMenu();
        }

        public static void Redo()
        {
            if (pri_iNow + 1 < pri_History.Count)
            {
                pri_iNow++;
                SetMyClass(pri_History[pri_iNow]);
            }
            SetUndoRedoMenu();
        }

        internal static void SetUndoRedoMenu()
        {
            MyClass.SetUndoRedoMenu(pri_iNow > 0, pri_iNow + 1 < pri_History.Count);
        }

        private static setObject MakeSetObject()
        {
            setObject o = new setObject();
            // The current MyClass arrays are wrapped only to pass them to Copy. The stored
            // snapshot receives the new arrays that Copy builds.
            o.objSet = Copy(new setAllObject
            {
                objSetDataKojin = MyClass.objSetDataKojin, objSetDataKotei = MyClass.objSetDataKotei,
                objSetImage = MyClass.objSetImage, objSetImageKojin = MyClass.objSetImageKojin,
                objSetLine = MyClass.objSetLine, objSetGrid = MyClass.objSetGrid, objSetChart = MyClass.objSetChart,
                objSetBarcode = MyClass.objSetBarcode, objSetBarcodeKojin = MyClass.objSetBarcodeKojin
            });
            o.PrintNum = CopyPrintNum(MyClass.PrintNum);
            return o;
        }

        // 履歴の写しを MyClass に戻す（履歴自体は変えない）
        private static void SetMyClass(setObject in_o)
        {
            // The copy is made again here, so the arrays MyClass goes on editing are not the ones
            // in the list. This lets the same entry be restored more than once.
            setAllObject a = Copy(in_o.objSet);
            MyClass.objSetDataKojin = a.objSetDataKojin;
            MyClass.objSetDataKotei = a.objSetDataKotei;
            MyClass.objSetImage = a.objSetImage;
            MyClass.objSetImageKojin = a.objSetImageKojin;
            MyClass.objSetLine = a.objSetLine;
            MyClass.objSetGrid = a.objSetGrid;
            MyClass.objSetChart = a.objSetChart;
            MyClass.objSetBarcode = a.objSetBarcode;
            MyClass.objSetBarcodeKojin = a.objSetBarcodeKojin;
            MyClass.PrintNum = CopyPrintNum(in_o.PrintNum);
        }

        // 同じ位置・名前・印刷順の写し（CopyObject の完全複写: ﾗﾍﾞﾙ・ｲﾒｰｼﾞ・ﾊﾞｰｺｰﾄﾞは2、ﾗｲﾝ・ｸﾞﾘｯﾄﾞ・ﾁｬｰﾄは1）
        private static setAllObject Copy(setAllObject in_a)
        {
            setAllObject a = new setAllObject();
            a.objSetDataKojin = CopyArray(in_a.objSetDataKojin, (s, d) => CopyObject.CopyLabelObj(s, d, 2));
            a.objSetDataKotei = CopyArray(in_a.objSetDataKotei, (s, d) => CopyObject.CopyLabelObj(s, d, 2));
            a.objSetImage = CopyArray(in_a.objSetImage, (s, d) => CopyObject.CopyImageObj(s, d, 2));
            a.objSetImageKojin = CopyArray(in_a.objSetImageKojin, (s, d) => CopyObject.CopyImageObj(s, d, 2));
            a.objSetLine = CopyArray(in_a.objSetLine, (s, d) => CopyObject.CopyLineObj(s, d, 1));
            a.objSetGrid = CopyArray(in_a.objSetGrid, (s, d) => CopyObject.CopyGridObj(s, d, 1));
            a.objSetChart = CopyArray(in_a.objSetChart, (s, d) => CopyObject.CopyChartObj(s, d, 1));
            a.objSetBarcode = CopyArray(in_a.objSetBarcode, (s, d) => CopyObject.CopyBarcodeObj(s, d, 2));
            a.objSetBarcodeKojin = CopyArray(in_a.objSetBarcodeKojin, (s, d) => CopyObject.CopyBarcodeObj(s, d, 2));
            return a;
        }

        private static T[] CopyArray<T>(T[] in_src, System.Action<T, T> in_copy) where T : new()
        {
            // Each destination element is a fresh T from the parameterless constructor, filled by
            // in_copy. in_src must not be null; an empty array gives an empty copy.
            T[] dst = new T[in_src.Length];
            for (int i = 0; i < in_src.Length; i++)
            {
                dst[i] = new T();
                in_copy(in_src[i], dst[i]);
            }
            return dst;
        }

        private static printNum[] CopyPrintNum(printNum[] in_src)
        {
            printNum[] dst = new printNum[in_src.Length];
            for (int i = 0; i < in_src.Length; i++)
            {
                dst[i] = new printNum { Kind = in_src[i].Kind, Index = in_src[i].Index };
            }
            return dst;
        }
    }
}
