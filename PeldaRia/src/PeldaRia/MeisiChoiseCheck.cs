/*
 * Places a grid of small check boxes over the design picture, one for each record slot on a page,
 * and keeps them in step with the meisiYuko flags in My.MyClass.dbKojinInput. MakeCheckBox clears
 * those flags, creates RecordCntX × RecordCntY boxes and fills them through SetMeisiChkBox.
 * SetLocation positions each box, and DeleteCheckBox removes them. The meisiRecChoise flag records
 * whether the boxes exist. pri_chkBoxSetTyuu mutes the change handler while boxes are refilled, so
 * only user clicks write back to meisiYuko. Both directions map slots to records with the same
 * offset taken from MeisiStartPoint.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PeldaRia
{
    public class MeisiChoiseCheck
    {
        /// <summary>
        /// One box per record slot on a page, indexed by the same slot number that is stored in
        /// each box's Tag.
        /// </summary>
        public CheckBox[] pub_chkBox;
        /// <summary>
        /// Smallest pointX and pointY among the shown items, used by SetLocation as the grid origin
        /// before margins are added.
        /// </summary>
        public double pub_chkBoxLocationX;
        public double pub_chkBoxLocationY;

        /// <summary>
        /// Set to 1 while SetMeisiChkBox changes Checked, so the handler ignores those changes; it
        /// is 0 otherwise.
        /// </summary>
        public int pri_chkBoxSetTyuu;
        private My.MyGraphics pri_myGraph;

        public MeisiChoiseCheck(My.MyGraphics in_myGraph)
        {
            // Starts with no boxes, so DeleteCheckBox and SetMeisiChkBox do nothing until
            // MakeCheckBox runs.
            My.MyClass.dbKojinInput.meisiRecChoise = false;

            pri_myGraph = in_myGraph;
        }

        public void MakeCheckBox()
        {
            My.MyClass.dbKojinInput.meisiRecChoise = true;

            // Every record starts unselected each time the boxes are built.
            for (int i = 0; i < My.MyClass.dbKojinInput.meisiYuko.Length; i++)
            {
                My.MyClass.dbKojinInput.meisiYuko[i] = false;
            }

            double pri_chkBoxMinLocationX = 0;
            double pri_chkBoxMinLocationY = 0;
            bool wkFirstFound = false;

            // Only items with yuko true and notDsp false count, and the first one seeds both
            // minima, so X and Y may come from different items; with none, the origin stays at
            // 0,0.
            for (int i = 0; i < My.MyClass.objSetDataKojin.Length; i++)
            {
                if (My.MyClass.objSetDataKojin[i].yuko == true && My.MyClass.objSetDataKojin[i].notDsp == false)
                {
                    if (!wkFirstFound)
                    {
                        wkFirstFound = true;
                        pri_chkBoxMinLocationX = My.MyClass.objSetDataKojin[i].pointX;
                        pri_chkBoxMinLocationY = My.MyClass.objSetDataKojin[i].pointY;
                    }
                    else
                    {
                        if (pri_chkBoxMinLocationX > My.MyClass.objSetDataKojin[i].pointX)
                        {
                            pri_chkBoxMinLocationX = My.MyClass.objSetDataKojin[i].pointX;
                        }

                        if (pri_chkBoxMinLocationY > My.MyClass.objSetDataKojin[i].pointY)
                        {
                            pri_chkBoxMinLocationY = My.MyClass.objSetDataKojin[i].pointY;
                        }
                    }
                }
            }

            pub_chkBoxLocationX = pri_chkBoxMinLocationX;
            pub_chkBoxLocationY = pri_chkBoxMinLocationY;

            // One box per slot on a page, e.g. RecordCntX 2 and RecordCntY 3 give 6 boxes.
            int wkCnt = My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY;
            pub_chkBox = new CheckBox[wkCnt];

            for (int i = 0; i < pub_chkBox.Length; i++)
            {
                pub_chkBox[i] = new CheckBox();
                pub_chkBox[i].Size = new System.Drawing.Size(16, 16);
                pub_chkBox[i].Location = new System.Drawing.Point((int)pri_chkBoxMinLocationX, (int)pri_chkBoxMinLocationY);
                // The slot index kept in Tag is turned back into a record index by the handler.
                pub_chkBox[i].Tag = i.ToString();
                pub_chkBox[i].Visible = false;
                pub_chkBox[i].Checked = false;
                pub_chkBox[i].CheckedChanged += new EventHandler(MeisiChoiseCheck_CheckedChanged);

                My.MyClass.FrmDesignObj.pic.Controls.Add(pub_chkBox[i]);
            }

            SetMeisiChkBox();
        }

        public void DeleteCheckBox()
        {
            // Guarding on the flag keeps a repeated call, or a call before MakeCheckBox, from
            // touching a null array.
            if (My.MyClass.dbKojinInput.meisiRecChoise == true)
            {
                My.MyClass.dbKojinInput.meisiRecChoise = false;

                for (int i = 0; i < pub_chkBox.Length; i++)
                {
                    My.MyClass.FrmDesignObj.pic.Controls.Remove(pub_chkBox[i]);
                    pub_chkBox[i].Dispose();
                }

                pub_chkBox = null;
            }
        }

        private void MeisiChoiseCheck_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tmp_chkBox;
            int tmp_Num;
            int tmp_Cnt;
            int tmp_PageNum;

            tmp_chkBox = (CheckBox)sender;

            try
            {
                // Changes made by SetMeisiChkBox are skipped so that loading the boxes does not
                // write back.
                if (this.pri_chkBoxSetTyuu == 1)
                {
                    return;
                }

                // Slot offset of the first record: with RecordCntX 2, RecordCntY 3 and start point
                // (1,1), tmp_start is 1 + 1*2 = 3.
                int tmp_start = My.MyClass.MeisiStartPoint.X + My.MyClass.MeisiStartPoint.Y * My.MyClass.MyProject.RecordCntX;

                // With 6 slots per page and dbNum 3, the page is (3+3)/6 = 1, tmp_Cnt is 6, and
                // the box tagged 0 maps to record 6+0-3 = 3. With dbNum 0, on page 0, the box
                // tagged 3 maps to record 0.
                tmp_PageNum = (My.MyClass.dbNum + tmp_start) / (My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY);

                tmp_Cnt = tmp_PageNum * My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY;

                tmp_Num = tmp_Cnt + Convert.ToInt32(tmp_chkBox.Tag) - tmp_start;

                My.MyClass.dbKojinInput.meisiYuko[tmp_Num] = tmp_chkBox.Checked;
            }
            catch (Exception ex)
            {
                // Any exception, such as an index outside meisiYuko, is shown in a message box
                // rather than thrown.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.frmLabel_CheckedChanged", "", System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        public void SetMeisiChkBox()
        {
            if (My.MyClass.dbKojinInput.meisiRecChoise == true)
            {
                int tmp_Num;
                int tmp_Cnt;

                pri_chkBoxSetTyuu = 1;

                // Every box is reset first, so slots without a record end up hidden and unchecked.
                for (int i = 0; i < pub_chkBox.Length; i++)
                {
                    pub_chkBox[i].Visible = false;
                    pub_chkBox[i].Checked = false;
                }
                int tmp_start = My.MyClass.MeisiStartPoint.X + My.MyClass.MeisiStartPoint.Y * My.MyClass.MyProject.RecordCntX;

                // On the first page, records begin at slot tmp_start; on later pages, at slot 0.
                // With tmp_start 3 and 6 slots, dbNum 0 fills slots 3 to 5 with records 0 to 2,
                // and dbNum 3 fills from slot 0 with record 3.
                if ((My.MyClass.dbNum + tmp_start) / (My.MyClass.MyProject.RecordCntX * My.MyClass.MyProject.RecordCntY) == 0)
                {
                    tmp_Num = tmp_start;
                }
                else
                {
                    tmp_Num = 0;
                }

                tmp_Cnt = My.MyClass.dbNum;

                for (int i = tmp_Num; i < pub_chkBox.Length; i++)
                {
                    // Slots past the last record stay hidden, while the counter still advances.
                    if (My.MyClass.dbKojinInput.meisiYuko.Length > tmp_Cnt)
                    {
                        pub_chkBox[i].Checked = My.MyClass.dbKojinInput.meisiYuko[tmp_Cnt];
                        pub_chkBox[i].Visible = true;
                    }
                    tmp_Cnt++;
                }

                pri_chkBoxSetTyuu = 0;
            }
        }

        public void SetLocation(int in_X, int in_Y, int in_dim, bool in_visible)
        {
            // Margins default to 1 and keep that value when a text box cannot be parsed, since
            // those exceptions are caught and dropped.
            double tmp_marginX = 1;
            double tmp_marginY = 1;

            try
            {
                tmp_marginX = Convert.ToDouble(My.MyClass.FrmLabelObj.txtMarjinX.Text.Trim());
            }
            catch (Exception ex)
            {
                string n = ex.Message;
            }

            try
            {
                tmp_marginY = Convert.ToDouble(My.MyClass.FrmLabelObj.txtMarjinY.Text.Trim());
            }
            catch (Exception ex)
            {
                string n = ex.Message;
            }

            // The origin plus margin times grid position is converted by pri_myGraph.MmToDotX and
            // MmToDotY and truncated to int; in_dim picks the box.
            pub_chkBox[in_dim].Location = new System.Drawing.Point((int)pri_myGraph.MmToDotX(pub_chkBoxLocationX + tmp_marginX * in_X), (int)pri_myGraph.MmToDotY(pub_chkBoxLocationY + tmp_marginY * in_Y));
            
            // This replaces the visibility SetMeisiChkBox set for the box, so whichever call comes
            // later wins.
            pub_chkBox[in_dim].Visible = in_visible;
        }
    }
}
