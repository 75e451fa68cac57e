/*
 * Computes the values printed in label fields and decides whether printable objects appear on a
 * given record or page. Results are written as text into the sData of setData entries, mostly
 * those in MyClass.objSetDataKotei. Record counts, formulas and SUM/AVG/MAX/MIN aggregates read
 * the shared record grid MyClass.dbKojinInput: cell text in dbKojinData[record, column], validity
 * flags in yuko and per-group markers in GROUPOUTPAGE. Group boundaries are found by comparing a
 * record with the next one on the sort columns. Subtotals build up in two static arrays that
 * CalcShoukeiClear must allocate before CalcShoukei adds to them and CalcShoukeiEnd writes them
 * out; sequence numbers advance shared counters in MyClass on each SetPage or SetPagePrint call.
 */
using System;
using System.Windows.Forms;
using PeldaRia;

namespace My
{
    /// <summary>
    /// Holds no instance state: every member is static, so the subtotal arrays and the MyClass
    /// counters it touches are shared by all callers.
    /// </summary>
    public class LabelOption
    {
        /// <summary>
        /// One running subtotal per column of dbKojinData, indexed by the column number passed to
        /// CalcShoukei; it stays null until CalcShoukeiClear allocates it.
        /// </summary>
        private static double[] pri_shoukeiKojin;
        /// <summary>
        /// One running subtotal per objSetDataKotei entry, fed from that entry's current sData
        /// text; it also stays null until CalcShoukeiClear runs.
        /// </summary>
        private static double[] pri_shoukeiKotei;
        /// <summary>
        /// Runs two full passes over the entries for record in_rec, first every record-count entry
        /// and then every formula entry. A formula whose SetData operand points at a count entry
        /// therefore reads a count already updated for this record.
        /// </summary>
        public static void CalcLabelOption(int in_rec)
        {
            LabelKind[] aryLKind = { LabelKind.RecCount, LabelKind.Formula };

            foreach (LabelKind iKind in aryLKind)
            {
                for (int j = 0; j < MyClass.objSetDataKotei.Length; j++)
                {
                    setData objSD = MyClass.objSetDataKotei[j];

                    if (objSD.Kind == (int)iKind)
                    {
                        // CalcAll picks the calculation from the entry's Kind, so an entry whose
                        // Kind matches a pass but is neither 4 nor 5 is left untouched.
                        CalcAll(objSD, in_rec);
                    }
                }
            }
        }

        // 計算実行
        //----------------------------------------------
        public static int CalcAll(setData in_SetData, int in_dbNum)
        {
            // Any exception is swallowed here, so a failed record count leaves the entry's
            // previous sData in place. SetFuncData has its own catch that clears sData instead.
            try
            {
                // Kind 4 stores a record count and Kind 5 evaluates a formula that may contain
                // aggregate functions. Any other Kind changes nothing, and the method returns 0 in
                // every case.
                if (in_SetData.Kind == 4)
                {
                    // レコード件数
                    CalcRecCount(in_SetData, in_dbNum);
                }
                else if (in_SetData.Kind == 5)
                {
                    // 式設定
                    SetFuncData(in_SetData, in_dbNum);
                }
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Must run before the first CalcShoukei call. It replaces both arrays with zero-filled
        /// ones sized to the current entry counts, so a change in the number of entries also needs
        /// a fresh clear.
        /// </summary>
        public static void CalcShoukeiClear()
        {
            pri_shoukeiKojin = new double[MyClass.objSetDataKojin.Length];
            pri_shoukeiKotei = new double[MyClass.objSetDataKotei.Length];
        }

        /// <summary>
        /// in_Kind 0 adds cell [in_Rec, in_iDim] of the record grid and in_Kind 1 adds Kotei entry
        /// in_iDim's sData; any other value adds nothing. Text that does not parse adds 0, because
        /// TryParse sets data to 0 on failure. Example: adding "12", "abc" and "3.5" gives 15.5.
        /// </summary>
        public static void CalcShoukei(int in_Kind, int in_iDim, int in_Rec)
        {
            double data;

            if (in_Kind == 0)
            {
                double.TryParse(MyClass.dbKojinInput.dbKojinData[in_Rec, in_iDim], out data);
                pri_shoukeiKojin[in_iDim] = pri_shoukeiKojin[in_iDim] + data;
            }
            else if (in_Kind == 1)
            {
                double.TryParse(MyClass.objSetDataKotei[in_iDim].sData, out data);
                pri_shoukeiKotei[in_iDim] = pri_shoukeiKotei[in_iDim] + data;
            }
        }

        /// <summary>
        /// Copies subtotals into every compiled Kind 5 entry whose formula kind is SubTotal. The
        /// first operand's ObjKind chooses the array (0 for grid columns, 1 for Kotei entries) and
        /// its Index chooses the slot.
        /// </summary>
        public static void CalcShoukeiEnd()
        {
            for (int j = 0; j < MyClass.objSetDataKotei.Length; j++)
            {
                setData objSD = MyClass.objSetDataKotei[j];

                if (objSD.Kind == 5)
                {
                    if (objSD.CalcData.Kind == OpeKind.SubTotal)
                    {
                        if (objSD.CalcData.Compile)
                        {
                            frmCalc.OperatorAnaly aryOpeAnaly = objSD.CalcData.OpeAnal[0];      // 小計は先頭に入っている

                            if (aryOpeAnaly.ObjKind == 0)
                            {
                                // RoundingOff works on the array slot by reference, so the stored
                                // subtotal itself is rounded. Later CalcShoukei calls add to the
                                // rounded value until the next clear.
                                MyClass.RoundingOff(ref pri_shoukeiKojin[aryOpeAnaly.Index], objSD.CalcData.DecimalLength, objSD.CalcData.Method);
                                objSD.sData = pri_shoukeiKojin[aryOpeAnaly.Index].ToString();
                            }
                            else if (aryOpeAnaly.ObjKind == 1)
                            {
                                MyClass.RoundingOff(ref pri_shoukeiKotei[aryOpeAnaly.Index], objSD.CalcData.DecimalLength, objSD.CalcData.Method);
                                objSD.sData = pri_shoukeiKotei[aryOpeAnaly.Index].ToString();
                            }
                        }
                    }
                }
            }
        }

        // 式の実行ルーチン
        //-------------------------------------
        // 反復計算
        //-------------------------------------
        public static double FormulaCalc(setData in_SetData, int in_dbNum)
        {
            double Answer = 0;

            try
            {
                if (in_SetData.Kind == 5)
                {
                    if (in_SetData.CalcData.Kind == OpeKind.Usually || in_SetData.CalcData.Kind == OpeKind.Record1)
                    {
                        frmCalc.OperatorAnaly OA;

                        for (int i = 0; i < in_SetData.CalcData.OpeAnal.Length; i++)
                        {
                            OA = in_SetData.CalcData.OpeAnal[i];

                            if (OA.OpeKind == OperatorKind.SetData)
                            {
                                // ObjKind 0 reads column OA.Index of record in_dbNum; any other
                                // value reads the current sData of Kotei entry OA.Index.
                                // Unparsable text becomes 0.
                                if (OA.ObjKind == 0)
                                {
                                    double.TryParse(MyClass.dbKojinInput.dbKojinData[in_dbNum, OA.Index], out OA.Data);
                                }
                                else
                                {
                                    double.TryParse(MyClass.objSetDataKotei[OA.Index].sData, out OA.Data);
                                }
                            }
                        }
                        // Only a compiled formula is evaluated. An uncompiled one shows "0", and
                        // an exception shows an empty string, both returning 0.
                        if (in_SetData.CalcData.Compile)
                        {
                            frmCalc.CalculationMutex(in_SetData.CalcData, out Answer);
                            // Uses the default number format, unlike SetFuncData, which applies
                            // the entry's NumberFormat.
                            in_SetData.sData = Answer.ToString();
                        }
                        else
                        {
                            in_SetData.sData = "0";
                            Answer = 0f;
                        }
                    }
                }
            }
            catch
            {
                in_SetData.sData = "";
                Answer = 0;
            }

            return Answer;
        }

        /// <summary>
        /// Like FormulaCalc, but it does not check the formula kind, it also evaluates Func
        /// operands through CalcSumAve, and it formats the result with NumberFormat. An uncompiled
        /// formula leaves sData unchanged and returns 0. CalcSumAve calls this method again for
        /// each record when it aggregates a Record1 formula entry.
        /// </summary>
        public static double SetFuncData(setData in_SetData, int in_dbNum)
        {
            double Answer = 0;

            try
            {
                if (in_SetData.Kind == 5)
                {
                    for (int i = 0; i < in_SetData.CalcData.OpeAnal.Length; i++)
                    {
                        frmCalc.OperatorAnaly OA = in_SetData.CalcData.OpeAnal[i];
                        if (OA.OpeKind == OperatorKind.Func)
                        {
                            // The owning entry is passed along because its OutPage and GroupCol
                            // decide which records the aggregate covers.
                            OA.Data = CalcSumAve(in_SetData, OA, in_dbNum);
                        }
                        else if (OA.OpeKind == OperatorKind.SetData)
                        {
                            if (OA.ObjKind == 0)
                            {
                                double.TryParse(MyClass.dbKojinInput.dbKojinData[in_dbNum, OA.Index], out OA.Data);
                            }
                            else
                            {
                                double.TryParse(MyClass.objSetDataKotei[OA.Index].sData, out OA.Data);
                            }
                        }
                    }
                    if (in_SetData.CalcData.Compile)
                    {
                        frmCalc.CalculationMutex(in_SetData.CalcData, out Answer);
                        in_SetData.sData = Answer.ToString(in_SetData.NumberFormat);
                    }
                }
            }
            catch
            {
                in_SetData.sData = "";
                Answer = 0;
            }

            return Answer;
        }

        // 集計計算
        //------------------------------------------
        public static double CalcSumAve(setData in_SetData, frmCalc.OperatorAnaly in_OpalAnal, int in_dbNum)
        {
            int cnt = 0;
            int j;
            int AllRec = 0;
            double Answer = 0;
            double Data;
            // With no valid record in range, MAX returns double.MinValue, MIN returns
            // double.MaxValue, SUM returns 0, and AVG returns 0 because it divides only when cnt
            // is above 0.
            double Max = double.MinValue;
            double Min = double.MaxValue;

            // マイナスの時はスルー
            if (in_dbNum < 0)
            {
                return 0;
            }

            // OutPage 0, 3 and 4 treat all records as one range, computed only at record 0; every
            // later record reuses the stored result.
            if (in_SetData.OutPage == 3 || in_SetData.OutPage == 4 || in_SetData.OutPage == 0)
            {
                // 通算と１to１で印刷の場合特別な場合を除いて
                // 一件目のレコードの時以外はスルー
                if (in_dbNum > 0)
                {
                    double.TryParse(in_SetData.sData, out Data);
                    return Data;
                }
            }
            else if (in_SetData.OutPage == 1 || in_SetData.OutPage == 2)
            {
                // グループ印刷のページか
                if (MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[in_SetData.GroupCol] != -1 &&
                    MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[in_SetData.GroupCol] != 1)
                {
                    // In group modes a record computes a new value only when its GROUPOUTPAGE for
                    // the entry's group column is -1 or 1; any other value reuses the stored
                    // result.
                    double.TryParse(in_SetData.sData, out Data);
                    return Data;
                }
            }

            // IsGroupDataChange compares record j with record j+1, so in group modes the loop
            // stops one short of the last record and adds that record separately below. In
            // whole-data modes IsGroupDataChange returns false before reading any record, so the
            // loop can run to AllRecCount.
            if (in_SetData.OutPage == 3 || in_SetData.OutPage == 4 || in_SetData.OutPage == 0)
            {
                AllRec = MyClass.AllRecCount;
            }
            else
            {
                AllRec = MyClass.AllRecCount - 1;
            }

            if (in_OpalAnal.ObjKind == 0)
            {
                for (j = in_dbNum; j < AllRec; j++)
                {
                    if (MyClass.dbKojinInput.yuko[j])
                    {
                        double.TryParse(MyClass.dbKojinInput.dbKojinData[j, in_OpalAnal.Index], out Data);
                        Answer = Answer + Data;
                        if (Max < Data)
                        {
                            Max = Data;
                        }
                        if (Min > Data)
                        {
                            Min = Data;
                        }
                        cnt++;

                        // A true result means the next record starts a new group, so this record
                        // closes the range. Example in a group mode with five records valued 2, 4,
                        // 6, 8 and 10, where the group changes after record 2: the loop adds
                        // records 0 to 2 and breaks at j = 2, giving SUM 12 and AVG 4, and the
                        // block below is skipped because j is not 4.
                        if (IsGroupDataChange(in_SetData, j, 0))
                        {
                            break;
                        }
                    }
                }

                // When a group-mode loop runs to the end without a break, the last record is
                // added here as well. With 5 records and no break, record 4, which the loop
                // bound never reaches, is added here.
                if (j == AllRec && AllRec == MyClass.AllRecCount - 1 && MyClass.dbKojinInput.yuko[j])
                {
                    double.TryParse(MyClass.dbKojinInput.dbKojinData[j, in_OpalAnal.Index], out Data);
                    Answer = Answer + Data;
                    if (Max < Data)
                    {
                        Max = Data;
                    }
                    if (Min > Data)
                    {
                        Min = Data;
                    }
                    cnt++;
                }

                // With a single record, the total, maximum and minimum are reset to that record's
                // value, and cnt keeps the count the blocks above produced.
                if (MyClass.AllRecCount == 1 && MyClass.dbKojinInput.yuko[in_dbNum])
                {
                    double.TryParse(MyClass.dbKojinInput.dbKojinData[in_dbNum, in_OpalAnal.Index], out Data);
                    Answer = Data;
                    Max = Data;
                    Min = Data;
                }
            }
            else
            {
                // Only entries whose formula kind is Record1 are aggregated. For any other kind
                // nothing is added and no group break is checked, so SUM gives 0 and the loop runs
                // to AllRec.
                for (j = in_dbNum; j < AllRec; j++)
                {
                    if (MyClass.dbKojinInput.yuko[j])
                    {
                        setData objSD_F = MyClass.objSetDataKotei[in_OpalAnal.Index];

                        if (objSD_F.CalcData.Kind == OpeKind.Record1)
                        {
                            // Each call recomputes the referenced entry for record j and, when the
                            // entry is compiled, overwrites its sData. After the loop that entry
                            // shows the result for the last record processed.
                            Data = SetFuncData(objSD_F, j);
                            Answer = Answer + Data;
                            if (Max < Data)
                            {
                                Max = Data;
                            }
                            if (Min > Data)
                            {
                                Min = Data;
                            }
                            cnt++;

                            if (IsGroupDataChange(in_SetData, j, 0))
                            {
                                break;
                            }
                        }
                    }
                }

                // This is the same last-record step as in the data branch, with the referenced
                // entry also required to be a Record1 formula.
                if (j == AllRec && AllRec == MyClass.AllRecCount - 1 && MyClass.dbKojinInput.yuko[j] &&
                    MyClass.objSetDataKotei[in_OpalAnal.Index].CalcData.Kind == OpeKind.Record1)
                {
                    Data = SetFuncData(MyClass.objSetDataKotei[in_OpalAnal.Index], j);
                    Answer = Answer + Data;
                    if (Max < Data)
                    {
                        Max = Data;
                    }
                    if (Min > Data)
                    {
                        Min = Data;
                    }
                    cnt++;
                }

                if (MyClass.AllRecCount == 1 && MyClass.dbKojinInput.yuko[in_dbNum])
                {
                    // No Record1 check is made here, so the referenced formula is evaluated for
                    // the single record whatever its kind.
                    Data = SetFuncData(MyClass.objSetDataKotei[in_OpalAnal.Index], in_dbNum);
                    // Like the data branch, this replaces the loop result with that record's value.
                    Answer = Data;
                    Max = Data;
                    Min = Data;
                }
            }

            // Any FuncString other than AVG, MAX or MIN, SUM included, returns the plain total.
            // Example: valid values 3, 9 and 6 give SUM 18, AVG 6, MAX 9 and MIN 3.
            if (in_OpalAnal.FuncString == "SUM")
            {
            }
            else if (in_OpalAnal.FuncString == "AVG")
            {
                if (cnt > 0)
                {
                    Answer = Answer / cnt;
                }
            }
            else if (in_OpalAnal.FuncString == "MAX")
            {
                Answer = Max;
            }
            else if (in_OpalAnal.FuncString == "MIN")
            {
                Answer = Min;
            }

            return Answer;
        }

        // グループデータの変わり目を見つける（最後レコードの見つけ方は異なる）
        private static bool IsGroupDataChange(setData in_SetData, int in_RecNo, int in_Pat)
        {
            bool isChange = false;      // 変わり目
            int ColNo;
            int RecNo;
            short OutPage;

            if (in_Pat == 0)
            {
                // ColNo holds the neighbouring record index, not a column. Callers in this class
                // pass 0 only, and they keep in_RecNo below AllRecCount - 1 so that in_RecNo + 1
                // is a valid record.
                ColNo = in_RecNo + 1;
            }
            else
            {
                ColNo = in_RecNo - 1;
            }

            // The whole-data modes return before any record is read, so in those modes the
            // neighbour index is never used.
            if (in_SetData.OutPage == 3 || in_SetData.OutPage == 4 || in_SetData.OutPage == 0)
            {
                return false;
            }
            // If this marker is neither 2 nor -1, the loops below compare nothing and the result
            // stays false.
            OutPage = MyClass.dbKojinInput.dbKojinDetail[in_RecNo].GROUPOUTPAGE[in_SetData.GroupCol];

            // The sort key list comes from DBData.ListSort when the project's ExcelFile is "@",
            // otherwise from objDb; both branches apply the same rules.
            if (MyClass.MyProject.ExcelFile == "@")
            {
                for (int i = 0; i < MyClass.DBData.ListSort.sortpatSelIndex.Length; i++)
                {
                    if (OutPage == 2 || OutPage == -1)
                    {
                        // Keys after position GroupCol are ignored, so a group is defined by its
                        // own key and the keys before it.
                        if (in_SetData.GroupCol < i)
                        {
                            break;
                        }
                        RecNo = MyClass.DBData.ListSort.sortpatSelIndex[i];
                        // A key value of -1 ends the list. The stored values are 1-based column
                        // numbers, so 1 is subtracted to get the grid column.
                        if (RecNo == -1) break;
                        RecNo = RecNo - 1;
                        // Cells are compared as exact strings, so "1" and "01" count as different
                        // groups.
                        if (MyClass.dbKojinInput.dbKojinData[in_RecNo, RecNo] != MyClass.dbKojinInput.dbKojinData[ColNo, RecNo])
                        {
                            isChange = true;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < MyClass.objDb.sortpatSelIndex.Length; i++)
                {
                    if (OutPage == 2 || OutPage == -1)
                    {
                        if (in_SetData.GroupCol < i)
                        {
                            break;
                        }
                        RecNo = MyClass.objDb.sortpatSelIndex[i];
                        if (RecNo == -1) break;
                        RecNo = RecNo - 1;
                        if (MyClass.dbKojinInput.dbKojinData[in_RecNo, RecNo] != MyClass.dbKojinInput.dbKojinData[ColNo, RecNo])
                        {
                            isChange = true;
                        }
                    }
                }
            }

            return isChange;
        }

        // 件数計算
        //---------------------------------
        private static void CalcRecCount(setData in_SetData, int in_dbNum)
        {
            int cnt = 0;
            int j;

            // A negative record number leaves sData unchanged.
            if (in_dbNum < 0)
            {
                return;
            }


            if (in_SetData.OutPage == 3 || in_SetData.OutPage == 4 || in_SetData.OutPage == 0)
            {
                if (in_dbNum > 0)
                {
                    return;
                }
            }
            else if (in_SetData.OutPage == 1 || in_SetData.OutPage == 2)
            {
                if (MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[in_SetData.GroupCol] != -1 &&
                    MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[in_SetData.GroupCol] != 1)
                {
                    return;
                }
            }

            // The bound is AllRecCount - 1 in every mode, because IsGroupDataChange reads record j
            // + 1. In whole-data modes no break happens, so all records before the last are
            // visited.
            for (j = in_dbNum; j < MyClass.AllRecCount - 1; j++)
            {
                if (MyClass.dbKojinInput.yuko[j])
                {
                    cnt++;
                    if (IsGroupDataChange(in_SetData, j, 0))
                    {
                        break;
                    }
                }
            }

            // The last record counts only when the loop reached it without a break; after a break
            // j is below AllRecCount - 1. With zero records the bound is -1, so j stays at
            // in_dbNum and no count is added.
            if (j == MyClass.AllRecCount - 1 && MyClass.dbKojinInput.yuko[j])
            {
                cnt++;
            }

            // With exactly one record the count is decided only by that record's flag.
            if (MyClass.AllRecCount == 1)
            {
                if (MyClass.dbKojinInput.yuko[0])
                {
                    cnt = 1;
                }
                else
                {
                    cnt = 0;
                }
            }

            in_SetData.sData = cnt.ToString();
        }

        // グループ印刷のページか
        //-------------------------------
        // dim = 配列数
        // dbNum = 最終セットデータ(rec = dbNum + 1)
        // pat = 個人か公通 注(ラべル固定値はkojinの場合も公通になる）
        // page = 現在のページ
        //-------------------------------
        public static int ChkOutPage(int in_dim, int in_dbNum, int in_kind, int in_pat, int in_page)
        {
            try
            {
                if (in_dbNum < 0)
                {
                    return 1;
                }

                int GroupCol;
                int setOutPage;
                int dataOutPage;

                if (in_pat == 0)
                {
                    // 固定値
                    if (in_kind == 0)
                    {
                        GroupCol = MyClass.objSetDataKojin[in_dim].GroupCol;
                        setOutPage = MyClass.objSetDataKojin[in_dim].OutPage;
                    }
                    else
                    {
                        GroupCol = MyClass.objSetDataKotei[in_dim].GroupCol;
                        setOutPage = MyClass.objSetDataKotei[in_dim].OutPage;
                    }
                }
                else if (in_pat == 1)
                {
                    // 印影
                    if (in_kind == 0)
                    {
                        GroupCol = MyClass.objSetImageKojin[in_dim].GroupCol;
                        setOutPage = MyClass.objSetImageKojin[in_dim].OutPage;
                    }
                    else
                    {
                        GroupCol = MyClass.objSetImage[in_dim].GroupCol;
                        setOutPage = MyClass.objSetImage[in_dim].OutPage;
                    }
                }
                else if (in_pat == 2)
                {
                    // 罫線
                    GroupCol = MyClass.objSetLine[in_dim].GroupCol;
                    setOutPage = MyClass.objSetLine[in_dim].OutPage;
                }
                else if (in_pat == 3)
                {
                    // グリッド
                    GroupCol = MyClass.objSetGrid[in_dim].GroupCol;
                    setOutPage = MyClass.objSetGrid[in_dim].OutPage;
                }
                else if (in_pat == 4)
                {
                    // バーコード
                    if (in_kind == 0)
                    {
                        GroupCol = MyClass.objSetBarcodeKojin[in_dim].GroupCol;
                        setOutPage = MyClass.objSetBarcodeKojin[in_dim].OutPage;
                    }
                    else
                    {
                        GroupCol = MyClass.objSetBarcode[in_dim].GroupCol;
                        setOutPage = MyClass.objSetBarcode[in_dim].OutPage;
                    }
                }
                else
                {
                    GroupCol = -1;
                    setOutPage = 0;
                    dataOutPage = 0;
                    return 1;
                }

                // OutPage 3 outputs only on the first page, and OutPage 4 only on the last page.
                if (setOutPage == 3)
                {
                    // 通算
                    if (in_page == 0)
                    {
                        return 1;
                    }
                }
                else if (setOutPage == 4)
                {
                    int PageRec;
                    int MaxPage;

                    PageRec = MyClass.MyProject.PageRecordCnt;
                    if (MyClass.AllRecCount == 0)
                    {
                        MaxPage = 0;
                    }
                    else
                    {
                        // The last page index comes from integer division. Example: 25 records at
                        // 10 per page gives (25 - 1) / 10 = 2, so only page 2 qualifies. A
                        // PageRecordCnt of 0 throws, and the catch then returns 0.
                        MaxPage = (MyClass.AllRecCount - 1) / PageRec;
                    }
                    if (in_page == MaxPage)
                    {
                        return 1;
                    }
                }
                else
                {
                    // Other OutPage values are compared with the record's GROUPOUTPAGE for the
                    // object's group column. No group column, or a marker of -1, sets both sides
                    // to 0, so such objects are always output. Example: setting 2 against a marker
                    // of 1 returns 0.
                    if (GroupCol == -1)
                    {
                        setOutPage = 0;
                        dataOutPage = 0;
                    }
                    else
                    {
                        dataOutPage = MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[GroupCol];
                        if (dataOutPage == -1)
                        {
                            setOutPage = 0;
                            dataOutPage = 0;
                        }
                    }

                    if (setOutPage == dataOutPage)
                    {
                        return 1;
                    }
                }
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Applies the same group comparison to a sequence-number setting. StartNoGroup forces the
        /// setting to 1, so the check passes at records whose marker is 1, and at every record when
        /// there is no group column or the marker is -1.
        /// </summary>
        public static int ChkOutPageLabelSeqNo(MakeSequenceNo in_MakeSequenceNo, int in_dbNum, int in_page)
        {
            try
            {
                if (in_dbNum < 0)
                {
                    return 1;
                }

                int GroupCol;
                int setOutPage;
                int dataOutPage;

                GroupCol = in_MakeSequenceNo.GroupCol;
                if (in_MakeSequenceNo.StartNoGroup)
                {
                    setOutPage = 1;
                }
                else
                {
                    setOutPage = in_MakeSequenceNo.OutPage;
                }

                if (GroupCol == -1)
                {
                    setOutPage = 0;
                    dataOutPage = 0;
                }
                else
                {
                    dataOutPage = MyClass.dbKojinInput.dbKojinDetail[in_dbNum].GROUPOUTPAGE[GroupCol];
                    if (dataOutPage == -1)
                    {
                        setOutPage = 0;
                        dataOutPage = 0;
                    }
                }

                if (setOutPage == dataOutPage)
                {
                    return 1;
                }
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// Stores in_OutPageKind through the reference, except that -1 is stored as 0.
        /// </summary>
        public static void SetOutPage(ref int in_OutPage, int in_OutPageKind)
        {
            if (in_OutPageKind == -1)
            {
                in_OutPage = 0;
                return;
            }

            in_OutPage = in_OutPageKind;
        }

        // シーケンシャルナンバー
        // -------------------------------------------
        // setPage = 作る
        // setPagePrint = 印刷ルーチン用
        //-------------------------------
        public static void SetPage()
        {
            for (int j = 0; j < MyClass.objSetDataKotei.Length; j++)
            {
                setData objSD = MyClass.objSetDataKotei[j];

                if (objSD.Kind == 3)
                {
                    SetPageSub(objSD);
                }
            }
        }

        public static void SetPageSub(setData in_SetData)
        {
            // Without the sequence option the entry shows the 1-based page number as plain text.
            if (in_SetData.MakeSeqNo.Checked)
            {
                if (in_SetData.MakeSeqNo.OutPage == 0)
                {
                    if (in_SetData.MakeSeqNo.StartNoGroup)
                    {
                        // ラベルグループごとに連番が開始
                        if (LabelOption.ChkOutPageLabelSeqNo(in_SetData.MakeSeqNo, MyClass.dbNum, MyClass.nowPage) == 1)
                        {
                            MyClass.nowPageGroup = 0;
                        }
                        else
                        {
                            MyClass.nowPageGroup = MyClass.nowPageGroup + 1;
                        }
                        in_SetData.sData = LabelOption.MakeSequenceNo(in_SetData.MakeSeqNo, MyClass.nowPageGroup + 1);
                    }
                    else
                    {
                        // ページごと
                        in_SetData.sData = LabelOption.MakeSequenceNo(in_SetData.MakeSeqNo, MyClass.nowPage + 1);
                    }
                }
                else if (in_SetData.MakeSeqNo.OutPage == 1)
                {
                    // ラベルグループの印刷
                    // グループラベル出力の時にはラベルグループ単位で連番をふる
                    if (LabelOption.ChkOutPageLabelSeqNo(in_SetData.MakeSeqNo, MyClass.dbNum, MyClass.nowPage) == 1)
                    {
                        if (MyClass.nowPage == 0)
                        {
                            MyClass.nowPageGroup = 0;
                        }
                        else
                        {
                            MyClass.nowPageGroup = MyClass.nowPageGroup + 1;
                        }
                    }
                    in_SetData.sData = LabelOption.MakeSequenceNo(in_SetData.MakeSeqNo, MyClass.nowPageGroup + 1);
                }
            }
            else
            {
                in_SetData.sData = (MyClass.nowPage + 1).ToString();
            }
        }

        /// <summary>
        /// Mirrors SetPage for the print routine. MyPrinter.pub_iRecCnt is used as the page number,
        /// its first record is pub_iRecCnt × PageRecordCnt (page 2 at 10 per page checks record
        /// 20), and the separate counter MyClass.nowPageGroup1 is advanced, so printing does not
        /// disturb nowPageGroup.
        /// </summary>
        public static void SetPagePrint()
        {
            for (int j = 0; j < MyClass.objSetDataKotei.Length; j++)
            {
                setData objSD = MyClass.objSetDataKotei[j];

                if (objSD.Kind == 3)
                {
                    if (objSD.MakeSeqNo.Checked)
                    {
                        if (objSD.MakeSeqNo.OutPage == 0)
                        {
                            //ページごと
                            if (objSD.MakeSeqNo.StartNoGroup)
                            {
                                // ラベルグループごとに連番が開始
                                if (ChkOutPageLabelSeqNo(objSD.MakeSeqNo, MyPrinter.pub_iRecCnt * MyClass.MyProject.PageRecordCnt, MyPrinter.pub_iRecCnt) == 1)
                                {
                                    MyClass.nowPageGroup1 = 0;
                                }
                                else
                                {
                                    MyClass.nowPageGroup1 = MyClass.nowPageGroup1 + 1;
                                }
                                objSD.sData = MakeSequenceNo(objSD.MakeSeqNo, MyClass.nowPageGroup1 + 1);
                            }
                            else
                            {
                                objSD.sData = MakeSequenceNo(objSD.MakeSeqNo, MyPrinter.pub_iRecCnt + 1);
                            }
                        }
                        else if (objSD.MakeSeqNo.OutPage == 1)
                        {
                            // ラベルグループの印刷
                            if (ChkOutPageLabelSeqNo(objSD.MakeSeqNo, MyPrinter.pub_iRecCnt * MyClass.MyProject.PageRecordCnt, MyPrinter.pub_iRecCnt) == 1)
                            {
                                if (MyPrinter.pub_iRecCnt == 0)
                                {
                                    MyClass.nowPageGroup1 = 0;
                                }
                                else
                                {
                                    MyClass.nowPageGroup1 = MyClass.nowPageGroup1 + 1;
                                }
                            }
                            objSD.sData = MakeSequenceNo(objSD.MakeSeqNo, MyClass.nowPageGroup1 + 1);

                        }
                    }
                    else
                    {
                        objSD.sData = (MyPrinter.pub_iRecCnt + 1).ToString();
                    }
                }
            }
        }

        // 文字作成
        //=====================================
        public static string MakeSequenceNo(MakeSequenceNo in_MakeSequenceNo, int in_SeqNo)
        {
            string zero = "";
            string sBuf = "";
            string sBuf2;

            if (in_MakeSequenceNo.Checked == false)
            {
                return in_SeqNo.ToString();
            }

            if (in_MakeSequenceNo.AddTextKind)
            {
                sBuf2 = in_MakeSequenceNo.Text;
            }
            else
            {
                // When fixed text is not chosen, the current date and time are formatted with the
                // user's custom format string.
                sBuf2 = DateTime.Now.ToString(in_MakeSequenceNo.Format);
            }
            in_SeqNo = in_SeqNo + in_MakeSequenceNo.StartNo - 1;

            if (in_MakeSequenceNo.Kotei)
            {
                for (int i = 0; i < in_MakeSequenceNo.Keta; i++)
                {
                    zero += "0";
                }
                // A format of Keta zeros pads to at least Keta digits without cutting longer
                // numbers; with Keta 0 the format is empty and gives the general format.
                sBuf = in_SeqNo.ToString(zero);
            }
            else
            {
                sBuf = in_SeqNo.ToString();
            }

            // AddStrIndex 1 inserts "-" and 2 inserts "_"; any other value joins the two parts
            // directly.
            if (in_MakeSequenceNo.AddBeforeAfter)
            {
                if (in_MakeSequenceNo.AddStrIndex == 1)
                {
                    sBuf2 += "-";
                }
                else if (in_MakeSequenceNo.AddStrIndex == 2)
                {
                    sBuf2 += "_";
                }
                sBuf2 += sBuf;
            }
            else
            {
                if (in_MakeSequenceNo.AddStrIndex == 1)
                {
                    sBuf += "-";
                }
                else if (in_MakeSequenceNo.AddStrIndex == 2)
                {
                    sBuf += "_";
                }
                sBuf += sBuf2;
                sBuf2 = sBuf;
            }

            if (in_MakeSequenceNo.Zenkaku)
            {
                // Converts narrow characters of the whole result, text or date included, to their
                // full-width forms.
                sBuf2 = Microsoft.VisualBasic.Strings.StrConv(sBuf2, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            }

            return sBuf2;
        }

        // チェックデジット作成の計算
        //--------------------------
        public static void CalcChkDigit(setData in_SetData, ref string in_str)
        {
            string sChkData = "";
            string sBuf;
            char resultChar = '\u007F';

            if (in_str == "")
            {
                return;
            }

            // 計算対象値の選択
            if (in_SetData.ChkDigitKeta == 0)
            {
                sChkData = in_str;
            }
            // 先頭桁
            else if (in_SetData.ChkDigitKeta == 1)
            {
                sChkData = in_str;
            }
            // 後尾桁
            else if (in_SetData.ChkDigitKeta == 2)
            {
                sChkData = in_str.Substring(0, in_str.Length - 1);
            }
            // 先頭後尾桁
            else if (in_SetData.ChkDigitKeta == 3)
            {
                sChkData = in_str.Substring(1, in_str.Length - 2);
            }

            if (in_SetData.ChkDigitKind == 0)
            {
                return;
            }
            else if (in_SetData.ChkDigitKind == 1 || in_SetData.ChkDigitKind == 2)
            {
                resultChar = MyCheckDigit.Check7(sChkData, in_SetData.ChkDigitKind);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 3 || in_SetData.ChkDigitKind == 4)
            {
                resultChar = MyCheckDigit.Check9(sChkData, in_SetData.ChkDigitKind);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 5 || in_SetData.ChkDigitKind == 6 || in_SetData.ChkDigitKind == 7)
            {
                resultChar = MyCheckDigit.Modulus10(sChkData, in_SetData.ChkDigitKind);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 8 || in_SetData.ChkDigitKind == 9)
            {
                resultChar = MyCheckDigit.Modulus11(sChkData, in_SetData.ChkDigitKind);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 10)
            {
                resultChar = MyCheckDigit.Modulus16(sChkData);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 11)
            {
                resultChar = MyCheckDigit.Modulus43(sChkData);
                if (resultChar == '\u007F') return;
            }
            else if (in_SetData.ChkDigitKind == 12)
            {
                resultChar = MyCheckDigit.Modulus103(sChkData);
                if (resultChar == '\u007F') return;
            }

            if (resultChar == '\u007F')
            {
                return;
            }

            int i = 0;
            sBuf = "";
            // 先頭に連続してスペースがある場合は別扱いにして後ろのほうで加える
            // インターリーブなどの先頭に偶数個のスペースが無いと結果がおかしくなる
            for (; i < in_str.Length; i++)
            {
                if (in_str[i] != ' ')
                {
                    break;
                }
                sBuf += ' ';
            }

            // Example with in_str "1234" and check character c: ChkDigitKeta 0 gives "1234c",
            // while 1, 2 and 3 all give "123c4". They differ only in which characters fed the
            // calculation.
            if (in_SetData.ChkDigitKeta == 0)
            {
                in_str = sBuf + in_str + resultChar;
            }
            // 先頭桁
            else if (in_SetData.ChkDigitKeta == 1)
            {
                in_str = sBuf + in_str.Substring(0, in_str.Length - 1) + resultChar + in_str.Substring(in_str.Length - 1);
            }
            // 後尾桁
            else if (in_SetData.ChkDigitKeta == 2)
            {
                in_str = sBuf + sChkData + resultChar + in_str.Substring(in_str.Length - 1);
            }
            // 先頭後尾桁
            else if (in_SetData.ChkDigitKeta == 3)
            {
                in_str = sBuf + in_str[0] + sChkData + resultChar + in_str.Substring(in_str.Length - 1);
            }
        }

        // 文字列作成（固定文字列、データ、式結果　表のような抽出、特定データの抽出、条件判断）
        //========================================================
        public static int ExecConditionStrings(setData in_SetData, int in_dbNum)
        {
            PeldaRia.frmCalc.ConditionStrings objConStr = null;
            try
            {
                if (in_SetData.CalcData.Kind == OpeKind.Condition)
                {
                    int i;
                    bool isMatch = false;

                    for (i = 0; i < in_SetData.CalcData.ConStr.Length; i++)
                    {
                        objConStr = in_SetData.CalcData.ConStr[i];

                        if (objConStr.If == 0 || objConStr.If == 1)
                        {
                            for (int j = 0; j < objConStr.ConIf.Length; j++)
                            {
                                int IsEnd;
                                int f;

                                // The last condition of a clause is judged in "last" mode, which
                                // only returns 0 or 2, so a clause never ends still waiting for
                                // another condition.
                                if (j == objConStr.ConIf.Length - 1)
                                {
                                    IsEnd = 1;
                                }
                                else
                                {
                                    IsEnd = 0;
                                }

                                // Kind 0 compares a grid cell of this record. Otherwise the
                                // referenced Kotei entry is first recalculated as a formula and as
                                // a conditional string, so that nested conditions are resolved
                                // before its sData is compared.
                                if (objConStr.ConIf[j].Kind == 0)
                                {
                                    f = IsConStrJudge(objConStr.ConIf[j], in_dbNum, IsEnd, MyClass.dbKojinInput.dbKojinData[in_dbNum, objConStr.ConIf[j].objIndex]);
                                }
                                else
                                {
                                    // 式設定
                                    LabelOption.FormulaCalc(MyClass.objSetDataKotei[objConStr.ConIf[j].objIndex], in_dbNum);
                                    LabelOption.ExecConditionStrings(MyClass.objSetDataKotei[objConStr.ConIf[j].objIndex], in_dbNum);
                                    f = IsConStrJudge(objConStr.ConIf[j], in_dbNum, IsEnd, MyClass.objSetDataKotei[objConStr.ConIf[j].objIndex].sData);
                                }

                                // 2 fails this clause and moves to the next one, 0 accepts it, and
                                // 1 goes on to the clause's next condition. A clause with no
                                // conditions neither matches nor fails, so the walk continues with
                                // the next clause.
                                if (f == 2)
                                {
                                    break;
                                }
                                else if (f == 0)
                                {
                                    isMatch = true;
                                    break;
                                }

                            }

                            if (isMatch)
                            {
                                break;
                            }
                        }
                        else if (objConStr.If == 2)
                        {
                            // ELSE
                            break;
                        }
                    }

                    // Running past the last clause means no clause matched and there was no ELSE;
                    // sData keeps its previous value.
                    if (i == in_SetData.CalcData.ConStr.Length)
                    {
                        return 0;
                    }

                    if (objConStr != null)
                    {
                        if (objConStr.Kind == 0)
                        {
                            // 固定値
                            if (objConStr.SetDataIndex == 0)
                            {
                                return 0;
                            }
                            in_SetData.sData = objConStr.SetData;
                        }
                        else if (objConStr.Kind == 1)
                        {
                            // データ
                            in_SetData.sData = MyClass.dbKojinInput.dbKojinData[in_dbNum, objConStr.SetDataIndex];
                        }
                        else if (objConStr.Kind == 2)
                        {
                            // The referenced Kotei entry is recalculated first, and only Usually
                            // or Record1 formulas update its sData before it is copied.
                            LabelOption.FormulaCalc(MyClass.objSetDataKotei[objConStr.SetDataIndex], in_dbNum);
                            in_SetData.sData = MyClass.objSetDataKotei[objConStr.SetDataIndex].sData;
                        }
                    }
                    return 1;
                }
            }
            catch (Exception ex)
            {
                // The entry's str is added to the message so the failing entry can be identified;
                // the method then returns 0.
                MyClass.ExceptionMessageBox(1, ex.Message + "(" + in_SetData.str + ")", "LabelOption.ExecConditionStrings", ex.Message, MessageBoxIcon.Error);
            }

            return 0;
        }

        /// <summary>
        /// Sign 0 to 5 means ==, &gt;=, &gt;, &lt;=, &lt; and !=. Returns 1 when the comparison
        /// holds and 0 otherwise, including for any other Sign.
        /// </summary>
        private static int IsConditionJudge(PeldaRia.frmCalc.ConditionIf in_ConIf, double in_Data1, double in_Data2)
        {
            switch (in_ConIf.Sign)
            {
                case 0:
                    if (in_Data1 == in_Data2) return 1;
                    break;
                case 1:
                    if (in_Data1 >= in_Data2) return 1;
                    break;
                case 2:
                    if (in_Data1 > in_Data2) return 1;
                    break;
                case 3:
                    if (in_Data1 <= in_Data2) return 1;
                    break;
                case 4:
                    if (in_Data1 < in_Data2) return 1;
                    break;
                case 5:
                    if (in_Data1 != in_Data2) return 1;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Text supports only equal (0) and not equal (5), so ordering signs always give 0 for
        /// non-numeric comparisons.
        /// </summary>
        private static int IsConditionJudge(PeldaRia.frmCalc.ConditionIf in_ConIf, string in_Data1, string in_Data2)
        {
            switch (in_ConIf.Sign)
            {
                case 0:
                    if (in_Data1 == in_Data2) return 1;
                    break;
                case 5:
                    if (in_Data1 != in_Data2) return 1;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when the clause is satisfied, 1 when its next condition must also be checked,
        /// and 2 when the clause fails. Compares numerically only if both CmpData (trimmed) and
        /// in_sData parse, otherwise as text. Example: CmpData "10", data "12.5", Sign 2 holds; a
        /// non-last condition with AndOr 0 then returns 1.
        /// </summary>
        private static int IsConStrJudge(PeldaRia.frmCalc.ConditionIf in_ConIf, int in_dbNum, int in_pat, string in_sData)
        {
            bool isNum;
            string txtData;

            if (double.TryParse(in_ConIf.CmpData.Trim(), out double dData2))
            {
                isNum = double.TryParse(in_sData, out double dData1);
                if (isNum)
                {

                    if (IsConditionJudge(in_ConIf, dData1, dData2) == 1)
                    {
                        // When not last, a true comparison ends the clause for AndOr -1 or 1 and
                        // asks for the next condition for any other AndOr.
                        if (in_pat == 0)
                        {
                            // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                            if (in_ConIf.AndOr == -1)
                            {
                                // 次は文章で良い
                                return 0;
                            }
                            else if (in_ConIf.AndOr == 1)
                            {
                                // リターン（分岐解釈）
                                return 0;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                        else
                        {
                            // lastは文章が成立した時（OrはANDOrで弾かれている、OrEndは別の所で小細工している）
                            return 0;
                        }
                    }
                    else
                    {
                        // 比較不成立
                        if (in_pat == 0)
                        {
                            // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                            if (in_ConIf.AndOr == 1)
                            {
                                // リターン
                                return 1;
                            }
                            else
                            {
                                // OR文、OrEnd文、文章
                                // （ANDはGoTo解釈された時点で弾かれている）
                                return 2;
                            }
                        }
                        else
                        {
                            // lastは文章を調べない
                            return 2;
                        }
                    }

                }
                else
                {
                    // CmpData is numeric but the data is not, so the two are treated as unequal:
                    // only != (Sign 5) can succeed, and every other sign follows the failure
                    // rules.
                    if (in_ConIf.Sign == 5)
                    {
                        // ！＝の場合
                        if (in_pat == 0)
                        {
                            // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                            if (in_ConIf.AndOr == -1)
                            {
                                // 次文章
                                return 0;
                            }
                            else if (in_ConIf.AndOr == 1)
                            {
                                // リターン
                                return 0;
                            }
                            else
                            {
                                // 文章
                                return 1;
                            }
                        }
                        else
                        {
                            // last判断は文章を調べない
                            return 0;
                        }
                    }
                    else
                    {
                        // どうやってもセットできない場合
                        if (in_pat == 0)
                        {
                            // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                            if (in_ConIf.AndOr == 1)
                            {
                                // リターン
                                return 1;
                            }
                            else
                            {
                                // OR文、OrEnd文、文章
                                // （ANDはGoTo解釈された時点で弾かれている）
                                return 2;
                            }
                        }
                        else
                        {
                            return 2;
                        }
                    }
                }
            }
            else
            {
                // CmpData is not numeric, so the data text is compared with CmpData exactly as
                // stored, without trimming.
                txtData = in_sData;
                if (IsConditionJudge(in_ConIf, txtData, in_ConIf.CmpData) == 1)
                {
                    if (in_pat == 0)
                    {
                        // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                        if (in_ConIf.AndOr == -1)
                        {
                            // 次は文章で良い
                            return 0;
                        }
                        else if (in_ConIf.AndOr == 1)
                        {
                            // リターン（分岐解釈）
                            return 0;
                        }
                        else
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        // lastは文章が成立した時（OrはANDOrで弾かれている、OrEndは別の所で小細工している）
                        return 0;
                    }
                }
                else
                {
                    // 比較不成立
                    if (in_pat == 0)
                    {
                        // 通常（分岐のみ使われる場合の末尾判断のために使われる）
                        if (in_ConIf.AndOr == 1)
                        {
                            // リターン
                            return 1;
                        }
                        else
                        {
                            // OR文、OrEnd文、文章
                            // （ANDはGoTo解釈された時点で弾かれている）
                            return 2;
                        }
                    }
                    else
                    {
                        // lastは文章を調べない
                        return 2;
                    }
                }
            }
        }

    }
}
