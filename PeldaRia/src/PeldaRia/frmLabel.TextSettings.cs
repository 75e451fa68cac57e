/*
 * Event handlers of the label form that copy values typed or picked in form controls into the
 * shared item arrays held in My.MyClass, mostly the text arrays objSetDataKojin and
 * objSetDataKotei. Most handlers follow the same order: read the controls, write to the checked
 * items of both arrays (or, for the font "all" button, to every item), call
 * ToolUpdateButtonEnabled, redraw with DrawBitmapImage, then call
 * My.HistoryManagement.MakeObjHistory when update_flag shows a change, and finally reset the input
 * controls so the next use starts empty. A timer handler redraws the design picture box when the
 * shared LabelDrawTiming flag asks for it, guarded by the MutexGraphicRedraw flag. The select-all
 * buttons toggle Checked on the model arrays and their checked list boxes together, keeping the
 * two in step by index.
 */
namespace PeldaRia
{

    public partial class frmLabel : System.Windows.Forms.Form
    {
        //*****************************************************************
        //BO (座標自動計算時)座標の桁調整
        //*****************************************************************/
        private void btnPointSet_Click()
        {
            // Has two modes. With radioAutoX or radioAutoY on, it averages the X or Y of every
            // checked item across both text arrays and moves all of them to that mean, lining them
            // up on one axis. Otherwise it writes the typed X, Y and frame sizes into each checked
            // item. Both modes then apply the typed margin, column/row gathering and the
            // single-print flag, redraw once, and record history when update_flag is 1. The
            // finally block clears the inputs whatever happened.
            int i;
            // Holds the running sum during the first two loops and the mean after the division.
            double fAveragePoint = 0;
            int iCnt = 0;
            // 1 means at least one item changed and a history snapshot is needed; the ColRowGather
            // result later overwrites it.
            int update_flag = 0;

            try
            {
                // Auto mode ignores txtX1, txtY1 and the frame boxes; only the margin, gathering
                // and single-print steps from the manual branch's surroundings still apply.
                if ((radioAutoX.Checked || radioAutoY.Checked))
                {
                    // Summing pass. Example: checked items with X 10.0 and 12.0 here and 14.5 in
                    // the next array give a sum of 36.5 and a count of 3, so the mean is 12.1666….
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.setData objNowData = My.MyClass.objSetDataKojin[i];
                        if (objNowData.Checked)
                        {
                            if (radioAutoX.Checked)
                            {
                                fAveragePoint = fAveragePoint + objNowData.pointX;
                                iCnt += 1;
                            }
                            else if (radioAutoY.Checked)
                            {
                                fAveragePoint = fAveragePoint + objNowData.pointY;
                                iCnt += 1;
                            }
                        }
                    }
                    // Adds to the same sum and count, so the mean covers both arrays together, not
                    // each on its own.
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        var listSetData = My.MyClass.objSetDataKotei[i];
                        if (listSetData.Checked)
                        {
                            if (radioAutoX.Checked)
                            {
                                fAveragePoint = fAveragePoint + listSetData.pointX;
                                iCnt += 1;
                            }
                            else if (radioAutoY.Checked)
                            {
                                fAveragePoint = fAveragePoint + listSetData.pointY;
                                iCnt += 1;
                            }
                        }
                    }
                    //
                    fAveragePoint = (fAveragePoint / iCnt);
                    // The mean is computed just above. With no checked item the division is 0.0/0
                    // and yields NaN, but the write loops below then touch nothing. The int cast
                    // truncates toward zero, so 12.1666 becomes 12 and -3.7 becomes -3.
                    if (chk1mm.Checked == true)
                    {
                        int iTmp = (int)fAveragePoint;
                        fAveragePoint = (double)iTmp;
                    }

                    // Every checked item gets the mean on the chosen axis only; the other
                    // coordinate is left as it was.
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.setData objNowData = My.MyClass.objSetDataKojin[i];
                        if (objNowData.Checked)
                        {
                            if (radioAutoX.Checked)
                            {
                                objNowData.pointX = fAveragePoint;
                            }
                            else if (radioAutoY.Checked)
                            {
                                objNowData.pointY = fAveragePoint;
                            }
                            //文字範囲を変更にチェックしない
                            if (txtMarjin.Text != "")
                            {
                                // A margin is refused for items whose ManualChg is set, with an
                                // error naming the item's str. The continue skips the margin,
                                // update_flag and the button update for that item, but its
                                // coordinate was already moved above, so the move stays.
                                if (objNowData.ManualChg)
                                {
                                    My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + objNowData.str + ")", "frmLabel.btnPointSet_Click-0","",System.Windows.Forms.MessageBoxIcon.Error);
                                    continue;
                                }
                                // Trim drops surrounding spaces before conversion. Text such as
                                // "abc" throws here and ends the whole handler through the catch.
                                objNowData.fontMargin = System.Convert.ToDouble(txtMarjin.Text.Trim());
                            }
                            // Set per changed item, and ToolUpdateButtonEnabled runs once for each
                            // such item.
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    // Same write pass for objSetDataKotei, using the same mean, so items from both
                    // arrays end up aligned with each other.
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        var listSetData = My.MyClass.objSetDataKotei[i];
                        if (listSetData.Checked)
                        {
                            if (radioAutoX.Checked)
                            {
                                listSetData.pointX = fAveragePoint;
                            }
                            else if (radioAutoY.Checked)
                            {
                                listSetData.pointY = fAveragePoint;
                            }
                            //文字範囲を変更にチェックしない
                            if (txtMarjin.Text != "")
                            {
                                if (listSetData.ManualChg)
                                {
                                    My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + listSetData.str + ")", "frmLabel.btnPointSet_Click-0","",System.Windows.Forms.MessageBoxIcon.Error);
                                    continue;
                                }
                                listSetData.fontMargin = System.Convert.ToDouble(txtMarjin.Text.Trim());
                            }
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                }
                else
                {
                    // Manual mode. A blank field leaves that coordinate unchanged. For example, X
                    // "25" with Y blank moves each checked item to x = 25 and keeps its y.
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.setData objNowData = My.MyClass.objSetDataKojin[i];
                        if (objNowData.Checked)
                        {
                            if (txtX1.Text != "")
                            {
                                objNowData.pointX = System.Convert.ToDouble(txtX1.Text.Trim());
                            }
                            if (txtY1.Text != "")
                            {
                                objNowData.pointY = System.Convert.ToDouble(txtY1.Text.Trim());
                            }
                            //文字範囲を変更にチェックしない
                            if (txtMarjin.Text != "")
                            {
                                if (objNowData.ManualChg)
                                {
                                    My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + objNowData.str + ")", "frmLabel.btnPointSet_Click-0","",System.Windows.Forms.MessageBoxIcon.Error);
                                    continue;
                                }
                                objNowData.fontMargin = System.Convert.ToDouble(txtMarjin.Text.Trim());
                            }
                            
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    // Same as the pass above, for objSetDataKotei. The "-1" suffix on the error
                    // context tells this loop's message apart from the one above.
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        var listSetData = My.MyClass.objSetDataKotei[i];
                        if (listSetData.Checked)
                        {
                            if (txtX1.Text != "")
                            {
                                listSetData.pointX = System.Convert.ToDouble(txtX1.Text.Trim());
                            }
                            if (txtY1.Text != "")
                            {
                                listSetData.pointY = System.Convert.ToDouble(txtY1.Text.Trim());
                            }
                            //文字範囲を変更にチェックしない
                            if (txtMarjin.Text != "")
                            {
                                if (listSetData.ManualChg)
                                {
                                    My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + listSetData.str + ")", "frmLabel.btnPointSet_Click-1","",System.Windows.Forms.MessageBoxIcon.Error);
                                    continue;
                                }
                                listSetData.fontMargin = System.Convert.ToDouble(txtMarjin.Text.Trim());
                            }
                            
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    //枠を取得
                    if (txtWakuX.Text.Trim() != "")
                    {
                        // Frame sizes are applied only in manual mode. Each width in mm is
                        // converted at once with pub_myGraph.MmToDotX, so the stored mm and dot
                        // values stay paired. These loops do not set update_flag themselves.
                        for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                        {
                            My.setData objNowData = My.MyClass.objSetDataKojin[i];
                            if (objNowData.Checked)
                            {
                                objNowData.LineWidth = System.Convert.ToDouble(txtWakuX.Text.Trim());
                                objNowData.LineWidth_dot = My.MyClass.FrmLabelObj.pub_myGraph.MmToDotX(objNowData.LineWidth);
                            }
                        }
                        for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                        {
                            var listSetData = My.MyClass.objSetDataKotei[i];
                            if (listSetData.Checked)
                            {
                                listSetData.LineWidth = System.Convert.ToDouble(txtWakuX.Text.Trim());
                                listSetData.LineWidth_dot = My.MyClass.FrmLabelObj.pub_myGraph.MmToDotX(listSetData.LineWidth);
                            }
                        }

                    }
                    // The height uses MmToDotY rather than MmToDotX, so the vertical dot value
                    // follows the Y-axis conversion of pub_myGraph.
                    if (txtWakuY.Text.Trim() != "")
                    {
                        for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                        {
                            My.setData objNowData = My.MyClass.objSetDataKojin[i];
                            if (objNowData.Checked)
                            {
                                objNowData.LineHeight = System.Convert.ToDouble(txtWakuY.Text.Trim());
                                objNowData.LineHeight_dot = My.MyClass.FrmLabelObj.pub_myGraph.MmToDotY(objNowData.LineHeight);
                            }
                        }
                        for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                        {
                            var listSetData = My.MyClass.objSetDataKotei[i];
                            if (listSetData.Checked)
                            {
                                listSetData.LineHeight = System.Convert.ToDouble(txtWakuY.Text.Trim());
                                listSetData.LineHeight_dot = My.MyClass.FrmLabelObj.pub_myGraph.MmToDotY(listSetData.LineHeight);
                            }
                        }
                    }
                }
                //整列
                if (radioCol.Checked && txtColRow.Text != "")
                {
                    // Gathering runs only when a direction is chosen and txtColRow has text: 0 is
                    // passed for column and 1 for row. Its return value replaces update_flag, so a
                    // 0 here cancels an earlier 1 unless the single-print loop below sets it
                    // again.
                    update_flag = ColRowGather(0);
                    ToolUpdateButtonEnabled();
                }
                else if (radioRow.Checked && txtColRow.Text != "")
                {
                    update_flag = ColRowGather(1);
                    ToolUpdateButtonEnabled();
                }
                //1枚のみ印刷
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    // The single-print flag is copied from chkNot to checked objSetDataKojin items
                    // only, never to objSetDataKotei. This runs in both modes, so any checked item
                    // here sets update_flag to 1 even when chkNot is unchanged.
                    if (My.MyClass.objSetDataKojin[i].Checked)
                    {
                        My.MyClass.objSetDataKojin[i].SingleDsp = chkNot.Checked;
                        update_flag = 1;
                    }
                }

                // One redraw covers every edit above. It is not reached when a conversion throws.
                DrawBitmapImage();

                if (update_flag == 1)
                {
                    // The history snapshot is taken after the redraw, and only when some step
                    // reported a change.
                    My.HistoryManagement.MakeObjHistory();
                }

            }
            catch (System.Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnPointSet_Click","",System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                // The inputs are cleared even after an error. txtWakuX, txtWakuY and chk1mm are
                // not reset here and keep their values for the next click.
                txtX1.Text = "";
                txtY1.Text = "";
                radioAutoX.Checked = false;
                radioAutoY.Checked = false;
                txtMarjin.Text = "";
                radioRow.Checked = false;
                radioCol.Checked = false;
                txtColRow.Text = "";
                chkNot.Checked = false;
            }

        }


        //*****************************************************************
        //BO タイマー処理
        //*****************************************************************/
        private void timer_Tick()
        {

            // Redraws only when a redraw is requested (LabelDrawTiming 1) and none is in progress
            // (MutexGraphicRedraw 0). The mutex is set to 1 for the duration, so a Tick arriving
            // meanwhile does nothing. Resetting LabelDrawTiming to 0 turns one request into
            // exactly one redraw.
            if (My.MyClass.LabelDrawTiming == 1 & My.MyClass.MutexGraphicRedraw == 0)
            {
                My.MyClass.MutexGraphicRedraw = 1;

                // The bitmap is resized to the design picture box on every redraw, so drawing
                // follows its current size. The two labels then show that size in pixels.
                pri_myGraph.setBmpSize(My.MyClass.FrmDesignObj.pic.Width, My.MyClass.FrmDesignObj.pic.Height);
                pri_myGraph.GraphicRedraw(System.Drawing.Graphics.FromHwnd(My.MyClass.FrmDesignObj.pic.Handle));
                lblDspX.Text = My.MyClass.FrmDesignObj.pic.Width.ToString();
                lblDspY.Text = My.MyClass.FrmDesignObj.pic.Height.ToString();

                My.MyClass.LabelDrawTiming = 0;

                My.MyClass.MutexGraphicRedraw = 0;
            }
        }

        //*****************************************************************
        //BO 住所出力後再表示の操作入力相当
        //*****************************************************************/
        private void btn_Db_Click()
        {
            // Forwards to tsbDb_Click on the main form object, so this button behaves exactly like
            // that toolbar action.
            My.MyClass.FrmObj.tsbDb_Click();
        }



        //*****************************************************************
        //BO データベース[次へ]
        //*****************************************************************/
        private void btnNext_Click()
        {
            // Thin wrapper; the record stepping is done by btnNext_.
            btnNext_();
        }

        //*****************************************************************
        //BO データベース[前へ]
        //*****************************************************************/
        private void btnBefore_Click()
        {
            // Thin wrapper; the record stepping is done by btnBefore_.
            btnBefore_();
        }


        //*****************************************************************
        //BO 倍率 (倍率化のみ)
        //*****************************************************************/
        void radioChg1_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The three sub-options are usable only while radioChg1 is chosen. Disabling them does
            // not clear their checked state; btnMojiSize_Click reads them and resets them
            // afterwards.
            if ((radioChg1.Checked == true))
            {
                chkChg1.Enabled = true;
                chkRatioUni_.Enabled = true;
                chkLapel.Enabled = true;
            }
            else
            {
                chkChg1.Enabled = false;
                chkRatioUni_.Enabled = false;
                chkLapel.Enabled = false;
            }
        }

        //***************************************************************** 
        //BO 文字範囲設定
        //*****************************************************************/
        void btnMojiSize_Click(System.Object sender, System.EventArgs e)
        {
            // Copies the mouse-resize choice (radioChg1) and the three sub-option boxes into every
            // checked item of both arrays. If radioChg1 is not chosen, ManualChg becomes false.
            // After the reset, history is recorded unconditionally, even when no item was checked.
            for (int i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
            {
                var listSetData = My.MyClass.objSetDataKojin[i];
                if (listSetData.Checked)
                {
                    //ﾏｳｽによる文字範囲ｻｲｽﾞ変更を必要とするか？
                    listSetData.ManualChg = radioChg1.Checked;
                    //合併ｺｰﾄﾞ01-144対応のため、文字範囲を変更を実施
                    listSetData.LabelSizeChange = chkChg1.Checked;
                    listSetData.LabelRatioUniform = chkRatioUni_.Checked;
                    listSetData.LabelLapel = chkLapel.Checked;
                }
            }
            for (int i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
            {
                var listSetData = My.MyClass.objSetDataKotei[i];
                if (listSetData.Checked)
                {
                    //ﾏｳｽによる文字範囲ｻｲｽﾞ変更を必要とするか？
                    listSetData.ManualChg = radioChg1.Checked;
                    //合併ｺｰﾄﾞ01-144対応のため、文字範囲を変更を実施
                    listSetData.LabelSizeChange = chkChg1.Checked;
                    listSetData.LabelRatioUniform = chkRatioUni_.Checked;
                    listSetData.LabelLapel = chkLapel.Checked;
                }
            }
            // Puts the controls back into the state that matches radioChg1 unchecked: sub-options
            // disabled and cleared.
            radioChg1.Checked = false;
            radioChg2.Checked = false;
            chkChg1.Enabled = false;
            chkRatioUni_.Enabled = false;
            chkLapel.Enabled = false;
            chkChg1.Checked = false;
            chkRatioUni_.Checked = false;
            chkLapel.Checked = false;
            ToolUpdateButtonEnabled();
            //画面更新
            DrawBitmapImage();
            My.HistoryManagement.MakeObjHistory();

        }
        //*****************************************************************
        //BO 文字配置 [住所 表示 作成]
        //*****************************************************************/
        private void radioTextAlign_CheckedChanged(object sender)
        {

            // Sets TextAlign on checked items of both arrays from the Tag of the radio button that
            // became checked: "0" to "4" map to 3 to 7. An item is changed only when ManualChg is
            // true and LabelSizeChange is false. Otherwise an error naming its str is shown and
            // the item is skipped.
            int i;
            int j;
            int jLoop;
            int update_flag = 0;

            System.Windows.Forms.RadioButton radioWk = (System.Windows.Forms.RadioButton)sender;

            try
            {
                // Returning inside the try still runs the finally, which skips history because
                // update_flag is 0. Because the finally unchecks the button, any CheckedChanged
                // caused by that uncheck also ends here.
                if ((radioWk.Checked == false)) return;

                //住所、固定の2回ループ
                for (j = 0; j <= 1; j++)
                {
                    // j = 0 walks objSetDataKojin and j = 1 walks objSetDataKotei; jLoop holds the
                    // length of the array for that pass.
                    if (j == 0)
                    {
                        jLoop = My.MyClass.objSetDataKojin.Length;
                    }
                    else
                    {
                        jLoop = My.MyClass.objSetDataKotei.Length;
                    }
                    //
                    for (i = 0; i <= jLoop - 1; i++)
                    {
                        My.setData listSetData;

                        if (j == 0)
                        {
                            listSetData = My.MyClass.objSetDataKojin[i];
                        }
                        else
                        {   
                            listSetData = My.MyClass.objSetDataKotei[i];
                        }
                        //DataGrid表示において、選択の場合
                        if (listSetData.Checked)
                        {

                            //ﾏｳｽの文字範囲ｻｲｽﾞ変更を可にしたもののみ(中で直接サイズ変更するため)
                            if (listSetData.ManualChg == false)
                            {
                                My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を可能にして下さい(" + listSetData.str + ")", "frmLabel.radioTextAlign_CheckedChanged","",System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            //合併ｺｰﾄﾞ01-144対応のため、文字範囲を変更を実施
                            else if (listSetData.LabelSizeChange)
                            {
                                My.MyClass.ExceptionMessageBox(0, "文字ｻｲｽﾞ変更を不可能にして下さい(" + listSetData.str + ")", "frmLabel.radioTextAlign_CheckedChanged","",System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Example: a button with Tag "2" sets TextAlign to 5. A Tag
                                // outside "0"–"4" changes nothing.
                                if (radioWk.Tag.ToString() == "0")
                                {
                                    listSetData.TextAlign = 3;
                                }
                                else if (radioWk.Tag.ToString() == "1")
                                {
                                    listSetData.TextAlign = 4;
                                }
                                else if (radioWk.Tag.ToString() == "2")
                                {
                                    listSetData.TextAlign = 5;
                                }
                                else if (radioWk.Tag.ToString() == "3")
                                {
                                    // Values 6 and 7 are applied only to horizontal (TateYoko
                                    // false), unrotated (Angle 0) items. Other items keep their
                                    // alignment without any message.
                                    if (!listSetData.TateYoko & listSetData.Angle == 0)
                                        listSetData.TextAlign = 6;
                                }
                                else if (radioWk.Tag.ToString() == "4")
                                {
                                    if (!listSetData.TateYoko & listSetData.Angle == 0)
                                    listSetData.TextAlign = 7;
                                }

                            }

                        }
                    }
                    // This sits inside the j loop, so it runs once per array and the form is
                    // redrawn twice per click. update_flag becomes 1 even when every item was
                    // skipped.
                    update_flag = 1;
                    ToolUpdateButtonEnabled();
                    //画面更新
                    DrawBitmapImage();
                }

            }
            finally
            {
                // Only one history snapshot is taken, however many passes ran.
                if (update_flag == 1)
                {
                    My.HistoryManagement.MakeObjHistory();
                }
                // Unchecking lets the radio group act like a set of push buttons, so the same
                // choice can be clicked again later.
                radioWk.Checked = false;
            }

        }

        //*****************************************************************
        //BO 行揃え [住所 表示 作成]
        //*****************************************************************/
        private void radioLineAlign_CheckedChanged(object sender)
        {

            // Same validation as the text-alignment handler: ManualChg must be true and
            // LabelSizeChange false. The Tag "0", "1" or "2" is copied as LineAlign 0, 1 or 2, and
            // any other Tag leaves it unchanged.
            int i;
            int j;
            int jLoop;

            int update_flag = 0;

            System.Windows.Forms.RadioButton radioWk = (System.Windows.Forms.RadioButton)sender;

            try
            {
                // Ignores the event raised when the button is unchecked, including the uncheck
                // done by the finally below.
                if ((radioWk.Checked == false)) return;

                //住所、固定の2回ループ
                for (j = 0; j <= 1; j++)
                {
                    // j = 0 walks objSetDataKojin and j = 1 walks objSetDataKotei.
                    if (j == 0)
                    {
                        jLoop = My.MyClass.objSetDataKojin.Length;
                    }
                    else
                    {   
                        jLoop = My.MyClass.objSetDataKotei.Length;
                    }
                    //
                    for (i = 0; i <= jLoop - 1; i++)
                    {
                        My.setData listSetData;

                        if (j == 0)
                        {
                            listSetData = My.MyClass.objSetDataKojin[i];
                        }
                        else
                        {
                            listSetData = My.MyClass.objSetDataKotei[i];
                        }
                        //DataGrid表示において、選択の場合
                        if (listSetData.Checked)
                        {

                            //ﾏｳｽの文字範囲ｻｲｽﾞ変更を可にしたもののみ(中で直接サイズ変更するため)
                            if (listSetData.ManualChg == false)
                            {
                                My.MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を可能にして下さい(" + listSetData.str + ")", "frmLabel.radioLineAlign_CheckedChanged","",System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            //合併ｺｰﾄﾞ01-144対応のため、文字範囲を変更を実施
                            else if (listSetData.LabelSizeChange)
                            {
                                My.MyClass.ExceptionMessageBox(0, "文字ｻｲｽﾞ変更を不可能にして下さい(" + listSetData.str + ")", "frmLabel.radioLineAlign_CheckedChanged","",System.Windows.Forms.MessageBoxIcon.Error);
                            }
                            else//変更実施
                            {
                                if (radioWk.Tag.ToString() == "0")
                                {
                                    listSetData.LineAlign = 0;
                                }
                                else if (radioWk.Tag.ToString() == "1")
                                {
                                    listSetData.LineAlign = 1;
                                }
                                else if (radioWk.Tag.ToString() == "2")
                                {
                                    listSetData.LineAlign = 2;
                                }
                            }

                        }
                    }
                }
                // Unlike the text-alignment handler, this runs once after both passes. It still
                // sets update_flag even if no item was changed.
                update_flag = 1;
                ToolUpdateButtonEnabled();
                //画面更新
                DrawBitmapImage();
            }
            finally
            {
                if (update_flag == 1)
                {
                    My.HistoryManagement.MakeObjHistory();
                }

                // Resets the button so the same line alignment can be chosen again.
                radioWk.Checked = false;
            }
        }
        //*****************************************************************
        //BO 全てのフォント＆ｻｲｽﾞ＆横or縦＆倍率を未チェックでも設定する
        //*****************************************************************/
        void btnFontAllSet_Click()
        {
            // Applies the font settings to every item of both arrays, checked or not. Each setting
            // is independent: a blank text or an index of 0 or less leaves that property alone. A
            // bad number in one box shows an error but does not stop the later settings.
            int i;
            int update_flag = 0;

            // Index 0 is never applied, and -1 means nothing is selected. The font name is the
            // item's display text.
            if (cmbFont.SelectedIndex > 0)
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    My.MyClass.objSetDataKojin[i].fontName = cmbFont.Items[cmbFont.SelectedIndex].ToString();
                    update_flag = 1;
                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    My.MyClass.objSetDataKotei[i].fontName = cmbFont.Items[cmbFont.SelectedIndex].ToString();
                    update_flag = 1;
                }
                ToolUpdateButtonEnabled();
            }

            // Mapping: 1 is regular, 2 italic, 3 bold, 4 bold italic. An index above 4 marks
            // update_flag without changing Bold or Italic.
            if (cmbStyle.SelectedIndex > 0)
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    if (cmbStyle.SelectedIndex == 1)
                    {
                        My.MyClass.objSetDataKojin[i].Bold = false;
                        My.MyClass.objSetDataKojin[i].Italic = false;
                    }
                    else if (cmbStyle.SelectedIndex == 2)
                    {
                        My.MyClass.objSetDataKojin[i].Bold = false;
                        My.MyClass.objSetDataKojin[i].Italic = true;
                    }
                    else if (cmbStyle.SelectedIndex == 3)
                    {
                        My.MyClass.objSetDataKojin[i].Bold = true;
                        My.MyClass.objSetDataKojin[i].Italic = false;
                    }
                    else if (cmbStyle.SelectedIndex == 4)
                    {
                        My.MyClass.objSetDataKojin[i].Bold = true;
                        My.MyClass.objSetDataKojin[i].Italic = true;
                    }
                    update_flag = 1;
                    ToolUpdateButtonEnabled();

                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    if (cmbStyle.SelectedIndex == 1)
                    {
                        My.MyClass.objSetDataKotei[i].Bold = false;
                        My.MyClass.objSetDataKotei[i].Italic = false;
                    }
                    else if (cmbStyle.SelectedIndex == 2)
                    {
                        My.MyClass.objSetDataKotei[i].Bold = false;
                        My.MyClass.objSetDataKotei[i].Italic = true;
                    }
                    else if (cmbStyle.SelectedIndex == 3)
                    {
                        My.MyClass.objSetDataKotei[i].Bold = true;
                        My.MyClass.objSetDataKotei[i].Italic = false;
                    }
                    else if (cmbStyle.SelectedIndex == 4)
                    {
                        My.MyClass.objSetDataKotei[i].Bold = true;
                        My.MyClass.objSetDataKotei[i].Italic = true;
                    }
                    update_flag = 1;
                    ToolUpdateButtonEnabled();
                }
            }

            // The size is read from Text, so a typed value works as well as a listed one.
            // Conversion happens before each assignment, so text like "abc" throws on the first
            // item and no size is changed.
            if (cmbSize.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKojin[i].fontSize = System.Convert.ToSingle(cmbSize.Text.Trim());
                        update_flag = 1;
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKotei[i].fontSize = System.Convert.ToSingle(cmbSize.Text.Trim());
                        update_flag = 1;
                    }
                    ToolUpdateButtonEnabled();
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontAllSet_Click","",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // radioVect1 sets TateYoko to true and radioVect0 sets it to false. With neither
            // chosen, orientation is left unchanged.
            if (((radioVect0.Checked == true) | (radioVect1.Checked == true)))
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    My.MyClass.objSetDataKojin[i].TateYoko = radioVect1.Checked;
                    update_flag = 1;
                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    My.MyClass.objSetDataKotei[i].TateYoko = radioVect1.Checked;
                    update_flag = 1;
                }
                ToolUpdateButtonEnabled();
            }

            // Each ratio box has its own try block, so a bad X ratio still lets the Y ratio be
            // applied. Neither box is cleared afterwards, so its value is applied again on the
            // next click of either font button.
            if (txtRituX.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKojin[i].fontRituX = System.Convert.ToDouble(txtRituX.Text.Trim());
                        update_flag = 1;
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKotei[i].fontRituX = System.Convert.ToDouble(txtRituX.Text.Trim());
                        update_flag = 1;
                    }
                    ToolUpdateButtonEnabled();
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontAllSet_Click","",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            if (txtRituY.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKojin[i].fontRituY = System.Convert.ToDouble(txtRituY.Text.Trim());
                        update_flag = 1;
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        My.MyClass.objSetDataKotei[i].fontRituY = System.Convert.ToDouble(txtRituY.Text.Trim());
                        update_flag = 1;
                    }
                    ToolUpdateButtonEnabled();
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontAllSet_Click","",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // SelectedIndex -1 clears the selection, and the Text assignment clears anything typed
            // into cmbSize that matches no list entry.
            cmbFont.SelectedIndex = -1;
            cmbStyle.SelectedIndex = -1;
            cmbSize.SelectedIndex = -1;
            cmbSize.Text = "";
            radioVect0.Checked = false;
            radioVect1.Checked = false;

            //画面更新
            DrawBitmapImage();
            //HIストリー
            if (update_flag ==1)
            {
            // update_flag is set only inside the loops, so when both arrays are empty no history
            // is recorded even if the controls held values.
            My.HistoryManagement.MakeObjHistory();
            }

        }

        //*****************************************************************
        //BO チェックしたもののみフォント＆ｻｲｽﾞ＆横or縦を設定する
        //*****************************************************************/
        void btnFontCheckSet_Click()
        {
            // Same settings and same index and blank rules as btnFontAllSet_Click, but only
            // checked items of both arrays are changed. ToolUpdateButtonEnabled runs once per
            // changed item. The error contexts ending in -0, -1 and -2 show whether the size, X
            // ratio or Y ratio failed.
            int i;
            int update_flag = 0;

            if (cmbFont.SelectedIndex > 0)
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKojin[i].Checked)
                    {
                        My.MyClass.objSetDataKojin[i].fontName = cmbFont.Items[cmbFont.SelectedIndex].ToString();
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKotei[i].Checked)
                    {
                        My.MyClass.objSetDataKotei[i].fontName = cmbFont.Items[cmbFont.SelectedIndex].ToString();
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
            }

            // Style mapping as in the all-items handler: 1 regular, 2 italic, 3 bold, 4 bold
            // italic.
            if (cmbStyle.SelectedIndex > 0)
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKojin[i].Checked)
                    {
                        if (cmbStyle.SelectedIndex == 1)
                        {
                            My.MyClass.objSetDataKojin[i].Bold = false;
                            My.MyClass.objSetDataKojin[i].Italic = false;
                        }
                        else if (cmbStyle.SelectedIndex == 2)
                        {
                            My.MyClass.objSetDataKojin[i].Bold = false;
                            My.MyClass.objSetDataKojin[i].Italic = true;
                        }
                        else if (cmbStyle.SelectedIndex == 3)
                        {
                            My.MyClass.objSetDataKojin[i].Bold = true;
                            My.MyClass.objSetDataKojin[i].Italic = false;
                        }
                        else if (cmbStyle.SelectedIndex == 4)
                        {
                            My.MyClass.objSetDataKojin[i].Bold = true;
                            My.MyClass.objSetDataKojin[i].Italic = true;
                        }
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKotei[i].Checked)
                    {
                        if (cmbStyle.SelectedIndex == 1)
                        {
                            My.MyClass.objSetDataKotei[i].Bold = false;
                            My.MyClass.objSetDataKotei[i].Italic = false;
                        }
                        else if (cmbStyle.SelectedIndex == 2)
                        {
                            My.MyClass.objSetDataKotei[i].Bold = false;
                            My.MyClass.objSetDataKotei[i].Italic = true;
                        }
                        else if (cmbStyle.SelectedIndex == 3)
                        {
                            My.MyClass.objSetDataKotei[i].Bold = true;
                            My.MyClass.objSetDataKotei[i].Italic = false;
                        }
                        else if (cmbStyle.SelectedIndex == 4)
                        {
                            My.MyClass.objSetDataKotei[i].Bold = true;
                            My.MyClass.objSetDataKotei[i].Italic = true;
                        }
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
            }

            // Invalid size text throws at the first checked item, so no checked item gets a size.
            // Unchecked items never reach the conversion.
            if (cmbSize.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKojin[i].Checked)
                        {
                            My.MyClass.objSetDataKojin[i].fontSize = System.Convert.ToSingle(cmbSize.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKotei[i].Checked)
                        {
                            My.MyClass.objSetDataKotei[i].fontSize = System.Convert.ToSingle(cmbSize.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontCheckSet_Click-0", "",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // Orientation is written only to checked items: radioVect1 gives TateYoko true and
            // radioVect0 gives false.
            if ((radioVect0.Checked == true) | (radioVect1.Checked == true))
            {
                for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKojin[i].Checked)
                    {
                        My.MyClass.objSetDataKojin[i].TateYoko = radioVect1.Checked;
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
                for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                {
                    if (My.MyClass.objSetDataKotei[i].Checked)
                    {
                        My.MyClass.objSetDataKotei[i].TateYoko = radioVect1.Checked;
                        update_flag = 1;
                        ToolUpdateButtonEnabled();
                    }
                }
            }

            // The X ratio is converted per checked item. A failure shows an error naming the "-1"
            // context, and the Y ratio below still runs.
            if (txtRituX.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKojin[i].Checked)
                        {
                            My.MyClass.objSetDataKojin[i].fontRituX = System.Convert.ToDouble(txtRituX.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKotei[i].Checked)
                        {
                            My.MyClass.objSetDataKotei[i].fontRituX = System.Convert.ToDouble(txtRituX.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontCheckSet_Click-1", "",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            if (txtRituY.Text.Trim().Length > 0)
            {
                try
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKojin[i].Checked)
                        {
                            My.MyClass.objSetDataKojin[i].fontRituY = System.Convert.ToDouble(txtRituY.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        if (My.MyClass.objSetDataKotei[i].Checked)
                        {
                            My.MyClass.objSetDataKotei[i].fontRituY = System.Convert.ToDouble(txtRituY.Text.Trim());
                            update_flag = 1;
                            ToolUpdateButtonEnabled();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnFontCheckSet_Click-2", "",System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            // The font, style, size and orientation controls are reset; the ratio text boxes are
            // left as they are.
            cmbFont.SelectedIndex = -1;
            cmbStyle.SelectedIndex = -1;
            cmbSize.SelectedIndex = -1;
            cmbSize.Text = "";
            radioVect0.Checked = false;
            radioVect1.Checked = false;

            //画面更新
            DrawBitmapImage();

            // No checked item means update_flag stays 0, so no history is recorded.
            if (update_flag ==1)
            {
            //HIストリー
            My.HistoryManagement.MakeObjHistory();
            }

        }

        //*****************************************************************
        //*ListBoxの全チェック・全チェック解除ボタン
        //*****************************************************************/
        void btnAllChk_Click(object sender)
        {
            // The button's Tag holds both the target list and the toggle state. Tag % 100 picks
            // the list, and a Tag below 100 means this click checks all. After checking, 100 is
            // added so the next click clears all.
            int tag = System.Convert.ToInt32(((System.Windows.Forms.Button)sender).Tag);
            int i;

            // Cases: 0 objSetDataKojin text, 3 objSetDataKotei text, 1 objSetImageKojin, 4
            // objSetImage, 2 objSetBarcodeKojin, 5 objSetBarcode. Any other remainder changes
            // nothing but still redraws.
            switch ((tag % 100))
            {
                //********************* 住所 でのテキスト
                case 0:
                {
                    for (i = 0; i <= My.MyClass.objSetDataKojin.Length - 1; i++)
                    {
                        // Example: Tag 0 checks every item and becomes 100. The next click gives
                        // 100 % 100 = 0, Tag is not 0, so it clears every item and the Tag goes
                        // back to 0.
                        if (tag == 0)
                        {
                            My.MyClass.objSetDataKojin[i].Checked = true;
                            // Array index i and list box index i must refer to the same item.
                            // SetItemChecked throws ArgumentOutOfRangeException if the list box
                            // has fewer items than the array.
                            chkListKojin.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetDataKojin[i].Checked = false;
                            chkListKojin.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 0)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 100;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 0;
                    }

                    break;
                } //********************* 固定 でのテキスト
                // objSetDataKotei text list paired with chkListCom; the Tag toggles between 3 and
                // 103.
                case 3:
                {
                    for (i = 0; i <= My.MyClass.objSetDataKotei.Length - 1; i++)
                    {
                        if (tag == 3)
                        {
                            My.MyClass.objSetDataKotei[i].Checked = true;
                            chkListCom.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetDataKotei[i].Checked = false;
                            chkListCom.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 3)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 103;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 3;
                    }

                    break;
                } //********************* 住所 でのイメージ
                // objSetImageKojin paired with chkListKojinImage; the Tag toggles between 1 and
                // 101.
                case 1:
                {
                    for (i = 0; i <= My.MyClass.objSetImageKojin.Length - 1; i++)
                    {
                        if (tag == 1)
                        {
                            My.MyClass.objSetImageKojin[i].Checked = true;
                            chkListKojinImage.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetImageKojin[i].Checked = false;
                            chkListKojinImage.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 1)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 101;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 1;
                    }

                    break;
                } //********************* 固定 でのイメージ
                // objSetImage paired with chkListImage; the Tag toggles between 4 and 104.
                case 4:
                {
                    for (i = 0; i <= My.MyClass.objSetImage.Length - 1; i++)
                    {
                        if (tag == 4)
                        {
                            My.MyClass.objSetImage[i].Checked = true;
                            chkListImage.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetImage[i].Checked = false;
                            chkListImage.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 4)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 104;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 4;
                    }

                    break;
                } //********************* 住所 でのバーコード
                // objSetBarcodeKojin paired with chkListKojinBarcode; the Tag toggles between 2
                // and 102.
                case 2:
                {
                    for (i = 0; i <= My.MyClass.objSetBarcodeKojin.Length - 1; i++)
                    {
                        if (tag == 2)
                        {
                            My.MyClass.objSetBarcodeKojin[i].Checked = true;
                            chkListKojinBarcode.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetBarcodeKojin[i].Checked = false;
                            chkListKojinBarcode.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 2)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 102;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 2;
                    }

                    break;
                } //********************* 固定 でのバーコード
                // objSetBarcode paired with chkListBarcode; the Tag toggles between 5 and 105.
                case 5:
                {
                    for (i = 0; i <= My.MyClass.objSetBarcode.Length - 1; i++)
                    {
                        if (tag == 5)
                        {
                            My.MyClass.objSetBarcode[i].Checked = true;
                            chkListBarcode.SetItemChecked(i, true);
                        }
                        else
                        {
                            My.MyClass.objSetBarcode[i].Checked = false;
                            chkListBarcode.SetItemChecked(i, false);
                        }
                    }
                    if (tag == 5)
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 105;
                    }
                    else
                    {
                        ((System.Windows.Forms.Button)sender).Tag = 5;
                    }

                    break;
                }
            }


            // The redraw shows the new selection. No history is recorded, since only Checked
            // states change here.
            DrawBitmapImage();

        }
    }
}
