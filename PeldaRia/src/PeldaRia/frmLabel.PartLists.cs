/*
 * Event handlers for a label design form: six checked lists of label items, option check boxes,
 * text boxes, buttons, two sliders and the record and page navigation. Each list has four handlers
 * sharing one pattern: MouseDown sets pri_iMouseClick to 1 on a left double-click, DoubleClick
 * acts only when that flag is 1 and then clears it, Enter acts at once, and MouseUp copies the
 * list's check marks by index into a matching MyClass array. pri_iMouseClick is one field shared
 * by all six lists. btnNext_, btnBefore_, txtMoveNo_ and SetDataPage move MyClass.dbNum (0-based
 * record) and MyClass.nowPage, then refresh the toolbar, per-record data and label options. Most
 * handlers finish with DrawBitmapImage so the preview matches the changed state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using PeldaRia;
using My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PeldaRia
{
    public partial class frmLabel : Form
    {
        /// <summary>
        /// Sets the shared flag only for a left-button double-click. Single clicks and other
        /// buttons leave pri_iMouseClick unchanged, so a DoubleClick caused by another button does
        /// nothing.
        /// </summary>
        private void chkListKojin_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button != MouseButtons.Left || e.Clicks != 2)
            {
                return;
            }
            this.pri_iMouseClick = 1;
        }

        /// <summary>
        /// Acts only after MouseDown has flagged a left double-click. It hands the list to
        /// DspKojinFrmSet, then clears the flag so the next double-click needs a fresh MouseDown,
        /// and redraws.
        /// </summary>
        private void chkListKojin_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspKojinFrmSet(checkedListBox);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter does the same work as a left double-click, but it neither checks nor resets
        /// pri_iMouseClick.
        /// </summary>
        private void chkListKojin_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspKojinFrmSet(checkedListBox);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Rebuilds the Checked state of objSetDataKojin from the list. Item i of the list must
        /// correspond to element i of the array, because checked indices are used directly as array
        /// indices.
        /// </summary>
        private void chkListKojin_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            // Everything is cleared first so items unchecked in the list drop out. For example,
            // with three elements and list indices 0 and 2 checked, the result is true, false,
            // true.
            for (int i = 0; i < MyClass.objSetDataKojin.Length; i++)
            {
                MyClass.objSetDataKojin[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetDataKojin[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            // The project is marked changed even when the check marks stay the same, because every
            // mouse-up on the list reaches this point.
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Same left double-click flagging as the other lists. A right click with at least one
        /// selected item also builds a labelDelete from the list, the click position and the code
        /// 2, stores it in pri_listMenu and redraws.
        /// </summary>
        private void chkListCom_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 2)
                {
                    this.pri_iMouseClick = 1;
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click with nothing selected does nothing.
                if (checkedListBox.SelectedIndices.Count == 0)
                {
                    return;
                }
                this.pri_listMenu = new labelDelete(checkedListBox, e.X, e.Y, 2);
                this.DrawBitmapImage();
            }
        }

        /// <summary>
        /// This list goes through DspComFrmSet. The flag works as in the other lists: it is
        /// consumed here and then cleared.
        /// </summary>
        private void chkListCom_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspComFrmSet(checkedListBox);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter skips the double-click flag and calls DspComFrmSet directly.
        /// </summary>
        private void chkListCom_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspComFrmSet(checkedListBox);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// This list maps index by index onto objSetDataKotei, not onto an array named after the
        /// list, so their orders must match.
        /// </summary>
        private void chkListCom_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            for (int i = 0; i < MyClass.objSetDataKotei.Length; i++)
            {
                MyClass.objSetDataKotei[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetDataKotei[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Same pattern as the Com list, but the right-click labelDelete gets the code 0. Barcode
        /// uses 1 and Com uses 2.
        /// </summary>
        private void chkListImage_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 2)
                {
                    this.pri_iMouseClick = 1;
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (checkedListBox.SelectedIndices.Count == 0)
                {
                    return;
                }
                this.pri_listMenu = new labelDelete(checkedListBox, e.X, e.Y, 0);
                this.DrawBitmapImage();
            }
        }

        /// <summary>
        /// DspImageFrmSet gets 1 here. The KojinImage list passes 0 to the same method.
        /// </summary>
        private void chkListImage_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspImageFrmSet(checkedListBox, 1);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter opens the same editing path as a double-click, with the same argument 1.
        /// </summary>
        private void chkListImage_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspImageFrmSet(checkedListBox, 1);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Syncs check marks into objSetImage by index, clearing every element first.
        /// </summary>
        private void chkListImage_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            for (int i = 0; i < MyClass.objSetImage.Length; i++)
            {
                MyClass.objSetImage[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetImage[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// This list only flags left double-clicks. It has no right-click handling.
        /// </summary>
        private void chkListKojinImage_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button != MouseButtons.Left || e.Clicks != 2)
            {
                return;
            }
            this.pri_iMouseClick = 1;
        }

        /// <summary>
        /// Calls DspImageFrmSet with 0, the variant used for this list.
        /// </summary>
        private void chkListKojinImage_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspImageFrmSet(checkedListBox, 0);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter behaves like a flagged double-click on this list.
        /// </summary>
        private void chkListKojinImage_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspImageFrmSet(checkedListBox, 0);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Syncs check marks into objSetImageKojin by index, clearing every element first.
        /// </summary>
        private void chkListKojinImage_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            for (int i = 0; i < MyClass.objSetImageKojin.Length; i++)
            {
                MyClass.objSetImageKojin[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetImageKojin[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Right-click builds a labelDelete with the code 1, but only when something is selected.
        /// </summary>
        private void chkListBarcode_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 2)
                {
                    this.pri_iMouseClick = 1;
                    return;
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (checkedListBox.SelectedIndices.Count == 0)
                {
                    return;
                }
                this.pri_listMenu = new labelDelete(checkedListBox, e.X, e.Y, 1);
                this.DrawBitmapImage();
            }
        }

        /// <summary>
        /// DspBarcodeFrmSet gets 1 here. The KojinBarcode list passes 0.
        /// </summary>
        private void chkListBarcode_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspBarcodeFrmSet(checkedListBox, 1);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter does the same as a flagged double-click.
        /// </summary>
        private void chkListBarcode_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspBarcodeFrmSet(checkedListBox, 1);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Syncs check marks into objSetBarcode by index, clearing every element first.
        /// </summary>
        private void chkListBarcode_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            for (int i = 0; i < MyClass.objSetBarcode.Length; i++)
            {
                MyClass.objSetBarcode[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetBarcode[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// This list only flags left double-clicks. It has no right-click handling.
        /// </summary>
        private void chkListKojinBarcode_MouseDown(object sender, MouseEventArgs e, int in_Dummy)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            if (e.Button != MouseButtons.Left || e.Clicks != 2)
            {
                return;
            }
            this.pri_iMouseClick = 1;
        }

        /// <summary>
        /// Calls DspBarcodeFrmSet with 0, the variant used for this list.
        /// </summary>
        private void chkListKojinBarcode_DoubleClick(object sender)
        {
            if (this.pri_iMouseClick != 1)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspBarcodeFrmSet(checkedListBox, 0);
            this.pri_iMouseClick = 0;
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Enter behaves like a flagged double-click on this list.
        /// </summary>
        private void chkListKojinBarcode_KeyDown(object sender, KeyEventArgs e, int in_Dummy)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            this.DspBarcodeFrmSet(checkedListBox, 0);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Syncs check marks into objSetBarcodeKojin by index, clearing every element first.
        /// </summary>
        private void chkListKojinBarcode_MouseUp(object sender)
        {
            CheckedListBox checkedListBox = (CheckedListBox)sender;
            for (int i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
            {
                MyClass.objSetBarcodeKojin[i].Checked = false;
            }
            for (int i = 0; i < checkedListBox.CheckedIndices.Count; i++)
            {
                MyClass.objSetBarcodeKojin[checkedListBox.CheckedIndices[i]].Checked = true;
            }
            ToolUpdateButtonEnabled();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Only copies the box state into pub_bHelp. No redraw happens and the project is not
        /// marked changed.
        /// </summary>
        private void chkHelpDsp_CheckedChanged(object sender)
        {
            this.pub_bHelp = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Writes IsPrint and marks the project changed only when the value really differs. Setting
        /// the same state again therefore leaves updateFlag alone.
        /// </summary>
        private void chkImagePrint_CheckedChanged(object sender)
        {
            if (MyClass.MyProject.IsPrint != ((CheckBox)sender).Checked)
            {
                MyClass.MyProject.IsPrint = ((CheckBox)sender).Checked;
                ToolUpdateButtonEnabled();
            }
        }

        /// <summary>
        /// This handler and the next two only copy the box state into a public flag. None of them
        /// redraws or sets updateFlag.
        /// </summary>
        private void chkStopMouse_CheckedChanged(object sender)
        {
            this.pub_bStopMouse = ((CheckBox)sender).Checked;
        }

        private void chkMouseTrace_CheckedChanged(object sender)
        {
            this.pub_bTraceMouse = ((CheckBox)sender).Checked;
        }

        private void chk1mm_CheckedChanged(object sender)
        {
            this.pub_b1mm = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// One handler serves several text boxes and picks its action by the control's Name. Text
        /// boxes with any other name are ignored.
        /// </summary>
        private void txt_TextChanged(object sender)
        {
            TextBox textBox = (TextBox)sender;
            // The memo marks the project changed only on a real change to the text.
            if (textBox.Name == "txtMemo")
            {
                if (MyClass.MyProject.Memo != textBox.Text)
                {
                    MyClass.MyProject.Memo = textBox.Text;
                    ToolUpdateButtonEnabled();
                    return;
                }
            }
            else if (textBox.Name == "txtMoveNo")
            {
                // Record-number text is passed on to txtMoveNo_, which checks and applies it.
                this.txtMoveNo_(textBox.Text);
            }
        }

        /// <summary>
        /// The button's caption is the toggle state. The current text is compared with a fixed
        /// literal, so both captions must stay identical to that literal or the toggle stops
        /// switching.
        /// </summary>
        private void btnPrintRecChoise_Click(object sender)
        {
            Button button = (Button)sender;
            try
            {
                if (button.Text == "印字ﾚｺｰﾄﾞ選択表示")
                {
                    button.Text = "印字ﾚｺｰﾄﾞ選択削除";
                    // Showing the selection boxes enables btnOn and btnOff. Hiding them disables
                    // both again.
                    MyClass.McCheck.MakeCheckBox();
                    this.btnOn.Enabled = true;
                    this.btnOff.Enabled = true;
                }
                else
                {
                    button.Text = "印字ﾚｺｰﾄﾞ選択表示";
                    MyClass.McCheck.DeleteCheckBox();
                    this.btnOn.Enabled = false;
                    this.btnOff.Enabled = false;
                }
                this.DrawBitmapImage();
            }
            catch (Exception ex)
            {
                // Any exception from the calls above is shown in a message box instead of
                // propagating.
                MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.btnPrintRecChoise_Click", "", MessageBoxIcon.Hand);
            }
        }

        private void btnPrintSeq_Click()
        {
            // Opens the print sequence form through CreateChildForm, then redraws, since the order
            // may have changed.
            frmPrintSeq frmPrintSeq = new frmPrintSeq();
            MyClass.CreateChildForm(frmPrintSeq, true, 0);
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Marks every entry of meisiYuko true, then SetMeisiChkBox brings the check boxes in line
        /// with the array before redrawing.
        /// </summary>
        private void btnOn_Click()
        {
            for (int i = 0; i < MyClass.dbKojinInput.meisiYuko.Length; i++)
            {
                MyClass.dbKojinInput.meisiYuko[i] = true;
            }
            MyClass.McCheck.SetMeisiChkBox();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Same as btnOn_Click, but sets every entry to false.
        /// </summary>
        private void btnOff_Click()
        {
            for (int i = 0; i < MyClass.dbKojinInput.meisiYuko.Length; i++)
            {
                MyClass.dbKojinInput.meisiYuko[i] = false;
            }
            MyClass.McCheck.SetMeisiChkBox();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// A background color can only be set when imageFile starts with "@". Otherwise a message
        /// is shown. imageFile must hold at least one character for Substring(0, 1).
        /// </summary>
        private void btnBackColor_Click()
        {
            if (MyClass.MyProject.imageFile.Substring(0, 1) != "@")
            {
                MyClass.ExceptionMessageBox(0, "台紙にﾌｧｲﾙが選択されている場合は設定できません", "frmLabel.btnBackColor_Click", "", MessageBoxIcon.Asterisk);
                return;
            }
            ColorDialog colorDialog = new ColorDialog();
            // BackColor is stored as a string. The Color type converter turns it into a Color for
            // the dialog and turns the chosen color back into a string.
            colorDialog.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.MyProject.BackColor);
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                MyClass.MyProject.BackColor = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(colorDialog.Color);
                // After OK the "@" base image is rebuilt in the new color, the project is marked
                // changed and the preview is redrawn. Cancel changes nothing.
                ImageInfo.MakeWhiteBitmapObject(MyClass.MyProject.imageFile, colorDialog.Color);
                ToolUpdateButtonEnabled();
                this.DrawBitmapImage();
            }
        }

        private void btnSizeChg_Click()
        {
            try
            {
                // Both sizes are parsed as double and truncated, so "90.7" becomes 90. Text that
                // does not parse throws, and the catch below shows a message.
                int width = (int)Convert.ToDouble(this.txtWidth.Text);
                int height = (int)Convert.ToDouble(this.txtHeight.Text);
                Bitmap bitmap;
                // For a generated "@" image the name encodes the size as four-digit fields: width
                // 90 and height 55 give "@00900055". The image is then rebuilt with the stored
                // BackColor.
                if (MyClass.MyProject.imageFile.Substring(0, 1) == "@")
                {
                    MyClass.MyProject.imageFile = "@" + width.ToString("0000") + height.ToString("0000");
                    ImageInfo.MakeWhiteBitmapObject(MyClass.MyProject.imageFile, (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.MyProject.BackColor));
                }
                else if ((bitmap = ImageInfo.GetAppConfigSub(MyClass.MyProject.imageFile, (double)width, (double)height)) == null)
                {
                    MyClass.ExceptionMessageBox(0, "台紙がｾｯﾄできませんでした", "frmLabel.btnSizeChg_Click", "", MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    MyClass.MyProject.Width = width;
                    MyClass.MyProject.Height = height;
                    // The old image is disposed before the new bitmap replaces it, so its
                    // resources are released at once.
                    MyClass.FrmDesignObj.pic.Image.Dispose();
                    MyClass.FrmDesignObj.pic.Image = bitmap;
                }
                MyClass.updateFlag = true;
                this.DrawBitmapImage();
            }
            catch
            {
                MyClass.ExceptionMessageBox(0, "台紙ｻｲｽﾞは入力されていますか?", "frmLabel.btnSizeChg_Click", "", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// This radio button and chkOnlyKojin both write the same MeisiOnlyKojin setting.
        /// </summary>
        private void radioOnlyKojin_CheckedChanged(object sender)
        {
            RadioButton radioButton = (RadioButton)sender;
            MyClass.MyProject.MeisiOnlyKojin = radioButton.Checked;
            ToolUpdateButtonEnabled();
        }

        private void chkOnlyKojin_CheckedChanged(object sender)
        {
            CheckBox checkBox = (CheckBox)sender;
            MyClass.MyProject.MeisiOnlyKojin = checkBox.Checked;
            ToolUpdateButtonEnabled();
        }

        /// <summary>
        /// Only raises MyClass.updateFlag. Handlers call it whenever project data changes.
        /// </summary>
        public static void ToolUpdateButtonEnabled()
        {
            MyClass.updateFlag = true;
        }

        /// <summary>
        /// The slider works in tenths: a value of 15 shows "1.5" in txtMarjin and becomes a
        /// fontMargin of 1.5. The text box is updated even when no item takes the value.
        /// </summary>
        private void tbMarjin_Scroll(object sender)
        {
            int changed = 0;
            TrackBar trackBar = (TrackBar)sender;
            this.txtMarjin.Text = ((double)trackBar.Value / 10.0).ToString();
            // Checked items of objSetDataKojin and then of objSetDataKotei get the margin. Each
            // checked item with ManualChg set raises its own message and is skipped.
            for (int i = 0; i < MyClass.objSetDataKojin.Length; i++)
            {
                setData setData = MyClass.objSetDataKojin[i];
                if (setData.Checked)
                {
                    if (setData.ManualChg)
                    {
                        MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + setData.str + ")", "frmLabel.tbMarjin_Scroll-0", "", MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        setData.fontMargin = (double)trackBar.Value / 10.0;
                        changed = 1;
                        ToolUpdateButtonEnabled();
                        // A redraw happens after each changed item, so many checked items mean
                        // many redraws during one scroll event.
                        this.DrawBitmapImage();
                    }
                }
            }
            for (int i = 0; i < MyClass.objSetDataKotei.Length; i++)
            {
                setData setData2 = MyClass.objSetDataKotei[i];
                if (setData2.Checked)
                {
                    if (setData2.ManualChg)
                    {
                        MyClass.ExceptionMessageBox(0, "ﾏｳｽによる文字範囲ｻｲｽﾞ変更を不可能にして下さい(" + setData2.str + ")", "frmLabel.tbMarjin_Scroll-1", "", MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        setData2.fontMargin = (double)trackBar.Value / 10.0;
                        changed = 1;
                        ToolUpdateButtonEnabled();
                        this.DrawBitmapImage();
                    }
                }
            }
            // One history snapshot per scroll event, taken only when at least one item changed.
            if (changed == 1)
            {
                HistoryManagement.MakeObjHistory();
            }
        }

        /// <summary>
        /// Gives the raw slider value to FontAdjust on every checked item of both text arrays.
        /// Unlike the margin slider there is no ManualChg check.
        /// </summary>
        private void tbFontAdjust_Scroll(object sender)
        {
            int changed = 0;
            TrackBar trackBar = (TrackBar)sender;
            for (int i = 0; i < MyClass.objSetDataKojin.Length; i++)
            {
                setData setData = MyClass.objSetDataKojin[i];
                if (setData.Checked)
                {
                    setData.FontAdjust = trackBar.Value;
                    changed = 1;
                    ToolUpdateButtonEnabled();
                    this.DrawBitmapImage();
                }
            }
            for (int i = 0; i < MyClass.objSetDataKotei.Length; i++)
            {
                setData setData2 = MyClass.objSetDataKotei[i];
                if (setData2.Checked)
                {
                    setData2.FontAdjust = trackBar.Value;
                    changed = 1;
                    ToolUpdateButtonEnabled();
                    this.DrawBitmapImage();
                }
            }
            // The label always shows the slider value. History is recorded once, only if some item
            // changed.
            this.lblFontAdjust.Text = trackBar.Value.ToString();
            if (changed == 1)
            {
                HistoryManagement.MakeObjHistory();
            }
        }

        /// <summary>
        /// With chkRatioUni checked, the height follows the width at the paper ratio. For a 210 x
        /// 297 paper, width 100 gives 297 / 210 * 100, shown as "141.43". Text that does not parse
        /// leaves the height as it is.
        /// </summary>
        private void txtWidth_KeyUp()
        {
            double result;
            if (!this.chkRatioUni.Checked)
            {
                return;
            }
            if (!double.TryParse(this.txtWidth.Text, out result))
            {
                return;
            }
            double height = MyClass.AppConfig.PaperSizeY / MyClass.AppConfig.PaperSizeX * result;
            this.txtHeight.Text = height.ToString("#0.00");
        }

        /// <summary>
        /// The reverse of txtWidth_KeyUp. Height 141.43 on a 210 x 297 paper gives 210 / 297 *
        /// 141.43, shown as "100.00".
        /// </summary>
        private void txtHeight_KeyUp()
        {
            double result;
            if (!this.chkRatioUni.Checked)
            {
                return;
            }
            if (!double.TryParse(this.txtHeight.Text, out result))
            {
                return;
            }
            double width = MyClass.AppConfig.PaperSizeX / MyClass.AppConfig.PaperSizeY * result;
            this.txtWidth.Text = width.ToString("#0.00");
        }

        /// <summary>
        /// Moves to the next page of records and wraps to the first page after the last one. Until
        /// pri_bFirst is set it only resets to record 0 and page 0. A dbNum of -2 or an empty
        /// dbKojinData stops it without any change.
        /// </summary>
        public void btnNext_()
        {
            if (!this.pri_bFirst)
            {
                MyClass.dbNum = 0;
                MyClass.nowPage = 0;
                return;
            }
            if (MyClass.dbNum == -2)
            {
                return;
            }
            if (MyClass.dbKojinInput.dbKojinData.Length == 0)
            {
                return;
            }
            int page;
            // lastIndex is the index of the last record. With AllRecCount 0 it is -1, but the empty-data
            // check above returns first.
            int lastIndex = MyClass.AllRecCount - 1;
            if (MyClass.MyProject.KataFlag == 0)
            {
                // With one record per page, dbNum and nowPage move together. For example, with
                // AllRecCount 3, dbNum 2 wraps to 0.
                if (MyClass.MyProject.PageRecordCnt == 1)
                {
                    if (lastIndex == MyClass.dbNum)
                    {
                        MyClass.dbNum = 0;
                        MyClass.nowPage = 0;
                    }
                    else
                    {
                        MyClass.dbNum++;
                        MyClass.nowPage = MyClass.dbNum;
                    }
                }
                else
                {
                    // The current page is compared with the page of the last record. With
                    // PageRecordCnt 4 and AllRecCount 10, the last index 9 lies on page 2, so from
                    // page 2 it wraps to 0.
                    page = MyClass.dbNum / MyClass.MyProject.PageRecordCnt;
                    if (lastIndex / MyClass.MyProject.PageRecordCnt == page)
                    {
                        MyClass.dbNum = 0;
                        MyClass.nowPage = 0;
                    }
                    else
                    {
                        MyClass.dbNum += MyClass.MyProject.PageRecordCnt;
                        // Subtracting the remainder aligns dbNum to the start of a page. Example:
                        // dbNum 5 plus 4 is 9, minus 9 % 4 gives 8, and nowPage becomes 2.
                        int remainder = MyClass.dbNum % MyClass.MyProject.PageRecordCnt;
                        MyClass.dbNum -= remainder;
                        MyClass.nowPage = MyClass.dbNum / MyClass.MyProject.PageRecordCnt;
                    }
                }
            }
            else if (MyClass.MyProject.KataFlag == 1)
            {
                // blankCount counts the empty label positions before the first record on the first
                // sheet: column X plus row Y times RecordCntX. For example, start (2,1) with
                // RecordCntX 3 gives 5 blank slots, so every page index is computed as (dbNum +
                // blankCount) / PageRecordCnt.
                int blankCount = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                page = (MyClass.dbNum + blankCount) / MyClass.MyProject.PageRecordCnt;
                // If the current page, shifted by the blank slots, is already the last one,
                // navigation wraps to record 0.
                if ((lastIndex + blankCount) / MyClass.MyProject.PageRecordCnt == page)
                {
                    MyClass.dbNum = 0;
                    MyClass.nowPage = 0;
                }
                else
                {
                    if (MyClass.dbNum == 0)
                    {
                        // The first sheet holds only PageRecordCnt - blankCount records, so from record
                        // 0 the next page starts there. For example, 10 - 5 gives 5.
                        MyClass.dbNum += MyClass.MyProject.PageRecordCnt - blankCount;
                        MyClass.nowPage = 1;
                    }
                    else if (MyClass.dbNum == -1)
                    {
                        MyClass.dbNum = 0;
                        MyClass.nowPage = 0;
                    }
                    else
                    {
                        // Later pages hold a full PageRecordCnt. With 10 per page and blankCount
                        // 5, dbNum 5 becomes 15 and nowPage becomes (15 + 5) / 10 = 2.
                        MyClass.dbNum += MyClass.MyProject.PageRecordCnt;
                        MyClass.nowPage = (MyClass.dbNum + blankCount) / MyClass.MyProject.PageRecordCnt;
                    }
                    // If the step ran past the last record, navigation wraps back to the start.
                    if (MyClass.dbNum > lastIndex)
                    {
                        MyClass.dbNum = 0;
                        MyClass.nowPage = 0;
                    }
                }
                // The selection check boxes are refreshed only when McCheck exists.
                if (MyClass.McCheck != null)
                {
                    MyClass.McCheck.SetMeisiChkBox();
                }
            }
            // The search runs after dbNum is final. Forward navigation passes 0 and btnBefore_
            // passes 1.
            this.DataSearch(0);
            // pri_RecChgKinsi is set to 1 before txtMoveNo.Text is written, so the TextChanged
            // handler (txtMoveNo_) only clears the flag instead of jumping to the record again.
            this.pri_RecChgKinsi = 1;
            this.txtMoveNo.Text = (MyClass.dbNum + 1).ToString();
            // The toolbar shows 1-based numbers: dbNum 8 and nowPage 2 appear as 9 and 3.
            MyClass.FrmObj.tstbNo.Text = (MyClass.dbNum + 1).ToString();
            MyClass.FrmObj.tslPage1.Text = (MyClass.nowPage + 1).ToString();
            // Per-record data is refreshed for the new dbNum before drawing: the bitmap array, the
            // barcode text and each barcode's BarText from row dbNum.
            ColorChange.SetBmpArray(0, MyClass.dbNum);
            MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
            for (int i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
            {
                // The second dimension of dbKojinBarcode.dbKojinData must cover every index of
                // objSetBarcodeKojin.
                MyClass.objSetBarcodeKojin[i].BarText = MyClass.dbKojinBarcode.dbKojinData[MyClass.dbNum, i];
            }
            // Label options are recalculated for the new record before the page is set and the
            // preview is drawn.
            LabelOption.CalcLabelOption(MyClass.dbNum);
            LabelOption.SetPage();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Moves to the previous page and wraps to the last page from the first one. It uses the
        /// same guards as btnNext_.
        /// </summary>
        public void btnBefore_()
        {
            if (!this.pri_bFirst)
            {
                MyClass.dbNum = 0;
                MyClass.nowPage = 0;
                return;
            }
            if (MyClass.dbNum == -2)
            {
                return;
            }
            if (MyClass.dbKojinInput.dbKojinData.Length == 0)
            {
                return;
            }
            if (MyClass.MyProject.KataFlag == 0)
            {
                // With one record per page it steps back one record. From record 0 it wraps to
                // AllRecCount - 1, with nowPage equal to dbNum.
                if (MyClass.MyProject.PageRecordCnt == 1)
                {
                    MyClass.dbNum--;
                    MyClass.nowPage--;
                    if (MyClass.dbNum == -1)
                    {
                        MyClass.dbNum = MyClass.AllRecCount - 1;
                        MyClass.nowPage = MyClass.dbNum / MyClass.MyProject.PageRecordCnt;
                    }
                }
                else
                {
                    // It steps back a full page. When that goes below 0, it jumps to the start of
                    // the last page: AllRecCount 10 with 4 per page gives 10 - 2 = 8 and page 2,
                    // while AllRecCount 8 gives 8 - 4 = 4 and page 1.
                    MyClass.dbNum -= MyClass.MyProject.PageRecordCnt;
                    if (MyClass.dbNum >= 0)
                    {
                        MyClass.nowPage--;
                    }
                    else
                    {
                        int allRecCount = MyClass.AllRecCount;
                        int remainder = allRecCount % MyClass.MyProject.PageRecordCnt;
                        if (remainder == 0)
                        {
                            MyClass.dbNum = allRecCount - MyClass.MyProject.PageRecordCnt;
                        }
                        else
                        {
                            MyClass.dbNum = allRecCount - remainder;
                        }
                        MyClass.nowPage = MyClass.dbNum / MyClass.MyProject.PageRecordCnt;
                    }
                }
            }
            else if (MyClass.MyProject.KataFlag == 1)
            {
                // blankCount is the count of blank leading slots on the first sheet, as in btnNext_.
                // prevStart is where the previous page would start.
                int blankCount = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                int lastIndex = MyClass.AllRecCount - 1;
                int prevStart = MyClass.dbNum - MyClass.MyProject.PageRecordCnt;
                // From the first sheet it wraps to the start of the last sheet. With AllRecCount
                // 23, blankCount 5 and 10 per page: 22 - 27 % 10 = 15, which lies on page (15 + 5)
                // / 10 = 2.
                if (prevStart + blankCount < 0)
                {
                    MyClass.dbNum = lastIndex - (lastIndex + blankCount) % MyClass.MyProject.PageRecordCnt;
                }
                else if (prevStart + blankCount == 0)
                {
                    MyClass.dbNum = 0;
                    MyClass.nowPage = 0;
                }
                else
                {
                    MyClass.dbNum -= MyClass.MyProject.PageRecordCnt;
                }
                if (MyClass.McCheck != null)
                {
                    MyClass.McCheck.SetMeisiChkBox();
                }
                // nowPage is always recomputed from the final dbNum, which overrides the value set
                // in the branches above.
                MyClass.nowPage = (MyClass.dbNum + blankCount) / MyClass.MyProject.PageRecordCnt;
            }
            // The same refresh follows as in btnNext_. pri_RecChgKinsi is raised before txtMoveNo
            // is written, so the number box does not navigate again.
            this.DataSearch(1);
            this.pri_RecChgKinsi = 1;
            this.txtMoveNo.Text = (MyClass.dbNum + 1).ToString();
            MyClass.FrmObj.tstbNo.Text = (MyClass.dbNum + 1).ToString();
            MyClass.FrmObj.tslPage1.Text = (MyClass.nowPage + 1).ToString();
            ColorChange.SetBmpArray(0, MyClass.dbNum);
            MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
            LabelOption.CalcLabelOption(MyClass.dbNum);
            LabelOption.SetPage();
            this.DrawBitmapImage();
        }

        /// <summary>
        /// Applies a 1-based record number typed into txtMoveNo. While dbNum is -2 it clears both
        /// number boxes. Blank text is ignored, and nothing happens when objSetDataKojin is empty.
        /// </summary>
        public void txtMoveNo_(string in_sText)
        {
            try
            {
                if (MyClass.dbNum == -2)
                {
                    this.txtMoveNo.Text = "";
                    MyClass.FrmObj.tstbNo.Text = "";
                }
                else if (in_sText.Trim() != "")
                {
                    if (MyClass.objSetDataKojin.Length != 0)
                    {
                        // Text that is not an integer throws, and the catch at the end shows the
                        // message. Numbers above AllRecCount or below 1 only produce a message.
                        int recordNo = Convert.ToInt32(in_sText.Trim());
                        if (recordNo > MyClass.AllRecCount)
                        {
                            MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀ最大数を超えています", "frmLabel.txtMoveNo_", "", MessageBoxIcon.Hand);
                        }
                        else if (recordNo <= 0)
                        {
                            MyClass.ExceptionMessageBox(0, "ﾃﾞｰﾀ1番目から始まります", "frmLabel.txtMoveNo_", "", MessageBoxIcon.Hand);
                        }
                        else
                        {
                            // If yuko is false for the chosen record, the nearest earlier record
                            // with yuko true is used. Example: entering 7 with yuko[6] and yuko[5]
                            // false and yuko[4] true moves to 5. If none is found, the number
                            // stays as typed.
                            if (!MyClass.dbKojinInput.yuko[recordNo - 1])
                            {
                                for (int i = recordNo; i > 0; i--)
                                {
                                    if (MyClass.dbKojinInput.yuko[i - 1])
                                    {
                                        this.txtMoveNo.Text = i.ToString();
                                        recordNo = i;
                                        break;
                                    }
                                }
                            }
                            if (this.pri_RecChgKinsi == 0)
                            {
                                // Layout 0 hands the work to SetDataPage. Layout 1 does the page
                                // math inline below.
                                if (MyClass.MyProject.KataFlag == 0)
                                {
                                    this.SetDataPage(recordNo);
                                }
                                else if (MyClass.MyProject.KataFlag == 1)
                                {
                                    this.txtMoveNo.Text = recordNo.ToString();
                                    MyClass.FrmObj.tstbNo.Text = recordNo.ToString();
                                    // When IsSortPageChange returns 1, the toolbar shows the
                                    // record's Id and dbNum is left unchanged. Note that
                                    // dbKojinDetail is indexed by recordNo here, not recordNo - 1.
                                    if (MyClass.IsSortPageChange() == 1)
                                    {
                                        MyClass.FrmObj.tstbNo.Text = MyClass.dbKojinInput.dbKojinDetail[recordNo].Id.ToString();
                                    }
                                    else
                                    {
                                        MyClass.dbNum = recordNo - 1;
                                    }
                                    if (MyClass.McCheck != null)
                                    {
                                        MyClass.McCheck.SetMeisiChkBox();
                                    }
                                    // This branch uses RecordCntX * RecordCntY as the page size: 2
                                    // x 5 = 10, so with blankCount 5, dbNum 14 is on page 1.
                                    // Afterwards it only sets the page and redraws.
                                    int blankCount = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                                    int pageSize = MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY;
                                    MyClass.nowPage = (MyClass.dbNum + blankCount) / pageSize;
                                    LabelOption.SetPage();
                                    this.DrawBitmapImage();
                                }
                            }
                            else
                            {
                                this.pri_RecChgKinsi = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.txtMoveNo_", "", MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Jumps to a 1-based record number. It uses the same -2 and empty-data guards as the
        /// navigation buttons.
        /// </summary>
        private void SetDataPage(int in_iNo)
        {
            if (MyClass.dbNum == -2)
            {
                return;
            }
            if (MyClass.dbKojinInput.dbKojinData.Length == 0)
            {
                return;
            }
            if (MyClass.MyProject.KataFlag == 0)
            {
                // Layout 0: with PageRecordCnt 4, in_iNo 10 gives dbNum 9 and nowPage 9 / 4 = 2.
                MyClass.dbNum = in_iNo - 1;
                MyClass.nowPage = MyClass.dbNum / MyClass.MyProject.PageRecordCnt;
            }
            else if (MyClass.MyProject.KataFlag == 1)
            {
                // Layout 1 shifts by the blank slots: with blankCount 5 and 10 per page, in_iNo 6
                // gives dbNum 5 and nowPage (5 + 5) / 10 = 1.
                int blankCount = MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX;
                MyClass.dbNum = in_iNo - 1;
                MyClass.nowPage = (MyClass.dbNum + blankCount) / MyClass.MyProject.PageRecordCnt;
                if (MyClass.McCheck != null)
                {
                    MyClass.McCheck.SetMeisiChkBox();
                }
            }
            // The same refresh chain as btnNext_ follows, except that txtMoveNo is not rewritten,
            // since its text is the source of the number.
            this.DataSearch(0);
            MyClass.FrmObj.tstbNo.Text = (MyClass.dbNum + 1).ToString();
            MyClass.FrmObj.tslPage1.Text = (MyClass.nowPage + 1).ToString();
            ColorChange.SetBmpArray(0, MyClass.dbNum);
            MyClass.SetKojinBarcodeBarText(MyClass.dbNum);
            for (int i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
            {
                MyClass.objSetBarcodeKojin[i].BarText = MyClass.dbKojinBarcode.dbKojinData[MyClass.dbNum, i];
            }
            LabelOption.CalcLabelOption(MyClass.dbNum);
            LabelOption.SetPage();
            this.DrawBitmapImage();
        }
    }
}
