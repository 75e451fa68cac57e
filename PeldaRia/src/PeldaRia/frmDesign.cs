/*
 * The form hosts the PictureBox pic as a label design surface and turns mouse and keyboard input
 * on it into selecting, dragging, resizing and in-place text editing of the objects kept in the
 * shared arrays on My.MyClass. Each event is forwarded to a private overload of the same name. On
 * mouse down the GetMouse...Click hit tests grab one object into a pri_set... field and create
 * pri_objectMove; ObjectMove drags it on mouse move, and the ...ClickUp methods commit it, record
 * history and clear the fields on release. Hover sets cursors and builds tooltips from the
 * LabelInfo overloads, and LabelInput overlays a RichTextBox for editing label text. Repaints are
 * requested only through My.MyClass.LabelDrawTiming.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PeldaRia
{


    /// <summary>
    /// Holds no label data of its own: every hit test and edit reads and writes the arrays on
    /// My.MyClass, so several static helpers here (LabelJudge, LineJudge, GridJudge, GridLineJudge,
    /// BarcodeJudge, ImageJudge) can be called without an instance.
    /// </summary>
    public class frmDesign : System.Windows.Forms.Form
    {

        /// <summary>
        /// Designer container; Dispose releases it only when it was created and disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Tracks the label last picked by GetMouseLabelClick for LabelInput. When it is non-null
        /// and bFlag is true, the RichTextBox editor is open, and ChkLabelInputNow makes the mouse
        /// handlers return early. It is set to null when a left click misses every label.
        /// </summary>
        private objInfo pri_objInfo;
        /// <summary>
        /// The object grabbed by the current left press. pic_MouseDown assigns these in turn and
        /// stops at the first hit, and the matching ...ClickUp method sets each one back to null on
        /// release, so at most one of them is in use during a drag.
        /// </summary>
        private My.setData pri_setData;
        private My.setImage pri_setImage;
        private My.setLine pri_setLine;
        private My.setGrid pri_setGrid;
        /// <summary>
        /// A single line inside a grid, used when the press landed on a grid line instead of the
        /// grid's handle; the mouse-down grid branch keeps it and pri_setGrid from both being set.
        /// </summary>
        private My.setLine pri_setGridLine;
        private My.setChart pri_setChart;
        private My.setBarcode pri_setBarcode;
        /// <summary>
        /// Hover tooltip on pic. It is disposed and rebuilt when pri_iTTCnt is back at 0, and
        /// dropped entirely while help mode is on.
        /// </summary>
        private ToolTip pri_tp;
        /// <summary>
        /// Click count of the last left press, read on release so only a single click asks for a
        /// redraw.
        /// </summary>
        private int pri_iMouseCnt;
        /// <summary>
        /// Last position handled by pic_MouseMove. Starting at -1 means the first real move is
        /// never skipped as a repeat.
        /// </summary>
        private int pri_MouseX = -1;
        private int pri_MouseY = -1;
        /// <summary>
        /// True while Control or Shift is held: KeyDown sets it and any KeyUp clears it. It makes
        /// clicks toggle an object's Checked state instead of replacing the selection, and it lets
        /// Ctrl/Shift+arrow move the selection.
        /// </summary>
        private bool pri_bCtrl;
        /// <summary>
        /// Hover counter for the tooltip. A ToolTip is built when it is 0, each later move over an
        /// object adds 1, and at 9 it goes back to 0. So while the pointer keeps moving over
        /// objects, the tooltip is disposed and rebuilt on the first of every ten counted moves.
        /// </summary>
        private int pri_iTTCnt;
        /// <summary>
        /// pic's size as laid out in Load, kept as a public baseline.
        /// </summary>
        public Size pub_BaseSize = new Size(1, 1);
        /// <summary>
        /// Resize and range-selection helper bound to pic and the paper size. ResizingStart(0) is
        /// used throughout as a query, and a result of 1 makes the click hit tests return null so a
        /// resize in progress is not interrupted.
        /// </summary>
        private ImageReSize pri_irs;
        /// <summary>
        /// Drag helper created by a successful hit test. While it is non-null, pic_MouseMove only
        /// drags and skips hover feedback. Mouse up, or a resize taking over in ObjectMove, sets it
        /// back to null.
        /// </summary>
        private ObjectMove pri_objectMove;
        /// <summary>
        /// Result of the last right-click probe; its pub_Search is 1 when that probe found
        /// something.
        /// </summary>
        private labelDelete pri_ld;
        /// <summary>
        /// Stays 0 until the first Activated event, so the resizes done while the form is first
        /// laid out do not rescale label sizes in frmDesign_Resize.
        /// </summary>
        private int pri_Ini;
        /// <summary>
        /// Public so other code, such as My.MyClass.FrmDesignObj.pic used by the text editor, can
        /// reach the design surface.
        /// </summary>
        public PictureBox pic;

        /// <summary>
        /// InitializeComponent must run first, because ImageReSize is given the pic control that it
        /// creates.
        /// </summary>
        public frmDesign()
        {
            InitializeComponent();
            pri_irs = new ImageReSize(pic, My.MyClass.AppConfig.PaperSizeX, My.MyClass.AppConfig.PaperSizeY);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called for dialog keys such as the arrows. The check uses exact equality with Keys.Right
        /// and the others, so only unmodified arrows match here; with Control held, keyData carries
        /// the modifier bit and the move is left to frmDesign_KeyDown's pri_bCtrl branch.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            return proProcessDialogKey(keyData);
        }

        private bool proProcessDialogKey(Keys keyData)
        {
            bool defaultReturn;

            // The base result is computed first and returned unchanged, so the arrow handling
            // below adds to normal key processing and never marks the key as handled.
            defaultReturn = base.ProcessDialogKey(keyData);

            // LabelMove codes used here and in KeyDown: 0 for Right, 1 for Left, 2 for Up and 3
            // for Down. Each move is followed by a toolbar state refresh and a redraw of the label
            // bitmap.
            if (keyData == Keys.Right)
            {
                My.MyClass.FrmLabelObj.LabelMove(0);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
            }
            else if (keyData == Keys.Left)
            {
                My.MyClass.FrmLabelObj.LabelMove(1);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
            }
            else if (keyData == Keys.Up)
            {
                My.MyClass.FrmLabelObj.LabelMove(2);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
            }
            else if (keyData == Keys.Down)
            {
                My.MyClass.FrmLabelObj.LabelMove(3);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
            }

            // Takes the focus back onto the form after every dialog key, so later arrows keep
            // arriving here instead of at another control.
            this.Focus();
            return defaultReturn;

        }

        /// <summary>
        /// Left empty so the background is not erased. Together with the Opaque and double-buffer
        /// styles set in Load, this keeps the area behind pic from being repainted before each
        /// paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

        }

        /// <summary>
        /// Designer layout: pic starts at 480x325 with StretchImage (Load switches it back to
        /// Normal unless an image size is computed). KeyPreview lets the form's KeyDown and KeyUp
        /// see keys before pic, and AllowDrop enables the file drop handlers.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pic = new System.Windows.Forms.PictureBox();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDesign));
            ((System.ComponentModel.ISupportInitialize)this.pic).BeginInit();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.BackColor = System.Drawing.Color.White;
            this.pic.Location = new System.Drawing.Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(480, 325);
            this.pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            this.pic.DoubleClick += new System.EventHandler(this.pic_DoubleClick);
            this.pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
            this.pic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_MouseDown);
            this.pic.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Paint);
            this.pic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_MouseUp);
            // 
            // frmDesign
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(480, 327);
            this.ControlBox = false;
            this.Controls.Add(this.pic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDesign";
            this.Text = "ｲﾒｰｼﾞ";
            this.TransparencyKey = System.Drawing.Color.White;
            this.Deactivate += new System.EventHandler(this.frmDesign_Deactivate);
            this.Load += new System.EventHandler(this.frmDesign_Load);
            this.Closed += new System.EventHandler(this.frmDesign_Closed);
            this.Activated += new System.EventHandler(this.frmDesign_Activated);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmDesign_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmDesign_DragEnter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmDesign_KeyUp);
            this.Resize += new System.EventHandler(this.frmDesign_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDesign_KeyDown);
            ((System.ComponentModel.ISupportInitialize)this.pic).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This wrapper and the ones below only forward each designer-bound event to the private
        /// overload of the same name, passing the event arguments when that overload needs them.
        /// </summary>
        private void frmDesign_Load(object sender, System.EventArgs e)
        {
            frmDesign_Load();
        }

        private void frmDesign_Activated(object sender, System.EventArgs e)
        {
            frmDesign_Activated();
        }

        private void frmDesign_Deactivate(object sender, System.EventArgs e)
        {
            frmDesign_Deactivate();
        }

        private void frmDesign_Closed(object sender, System.EventArgs e)
        {
            frmDesign_Closed();
        }

        private void frmDesign_Resize(object sender, System.EventArgs e)
        {
            frmDesign_Resize();
        }

        private void frmDesign_KeyDown(object sender, KeyEventArgs e)
        {
            frmDesign_KeyDown(e);
        }

        private void frmDesign_KeyUp(object sender, KeyEventArgs e)
        {
            frmDesign_KeyUp();
        }

        private void pic_Paint(object sender, PaintEventArgs e)
        {
            pic_Paint();
        }

        private void frmDesign_DragEnter(object sender, DragEventArgs e)
        {
            frmDesign_DragEnter(e);
        }

        private void frmDesign_DragDrop(object sender, DragEventArgs e)
        {
            frmDesign_DragDrop(e);
        }

        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            pic_MouseDown(e);
        }

        private void pic_MouseUp(object sender, MouseEventArgs e)
        {
            pic_MouseUp(e);
        }

        private void pic_DoubleClick(System.Object sender, System.EventArgs e)
        {
            pic_DoubleClick();
        }

        private void pic_MouseMove(object sender, MouseEventArgs e)
        {
            pic_MouseMove(e);
        }

        /// <summary>
        /// Runs when the form loads and sets pic's size and the baselines used later for rescaling.
        /// Any exception, for example when Image.FromFile cannot read the project's image file, is
        /// shown in a message box, and the steps after the failing line are skipped.
        /// </summary>
        private void frmDesign_Load()
        {
            try
            {
                // Centred on My.MyClass.FrmObj; a 1024-wide parent and a 488-wide form give Left
                // 268.
                this.Left = (My.MyClass.FrmObj.Width - this.Width) / 2;
                this.Top = (My.MyClass.FrmObj.Height - this.Height) / 2;

                // No label is picked yet, so LabelInput does nothing until a click picks one.
                pri_objInfo = null;
                // Normal is the default for the no-image case; only a successful size computation
                // below turns stretching back on.
                pic.SizeMode = PictureBoxSizeMode.Normal;

                // Opaque plus UserPaint, AllPaintingInWmPaint and DoubleBuffer, with the empty
                // OnPaintBackground, make the form paint in a single buffered pass without
                // erasing.
                this.SetStyle(ControlStyles.Opaque, true);
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                // The empty check must come before Substring(0, 1), which would throw on an empty
                // string. With no image, a fixed client size of 488x344 holds a pic of 480x325.
                if (My.MyClass.MyProject.imageFile == "")
                {
                    this.ClientSize = new Size(488, 344);
                    pic.Size = new Size(480, 325);
                }
                else
                {
                    // A name beginning with "@" is not opened as a file, but the paper-based
                    // sizing below still runs for it.
                    if (My.MyClass.MyProject.imageFile.Substring(0, 1) != "@")
                    {
                        pic.Image = Image.FromFile(My.MyClass.MyProject.imageFile);
                    }
                    int picHeight;
                    int picWidth;
                    int outHeight;
                    int outWidth;

                    // The real paper size is passed by ref, so FrmPicHeightWidth can change
                    // picWidth and picHeight; those values become the form's client size, while
                    // outWidth and outHeight become pic's size.
                    picWidth = (int)My.MyClass.AppConfig.RealPaperSizeX;
                    picHeight = (int)My.MyClass.AppConfig.RealPaperSizeY;

                    // The result is applied only when the call returns 0. Any other result leaves
                    // pic at its designer size with SizeMode Normal.
                    if (My.ImageInfo.FrmPicHeightWidth(ref picHeight, ref picWidth, out outHeight, out outWidth, 1d, 0) == 0)
                    {
                        pic.Size = new Size(outWidth, outHeight);
                        this.ClientSize = new Size(picWidth, picHeight);
                        pic.SizeMode = PictureBoxSizeMode.StretchImage;
                    }
                }
                // BasePicSize is the reference that frmDesign_Resize divides by when it rescales
                // manually sized labels, so it must start at pic's loaded size.
                My.MyClass.BasePicSize.Width = pic.Size.Width;
                My.MyClass.BasePicSize.Height = pic.Size.Height;

                pub_BaseSize.Width = pic.Size.Width;
                pub_BaseSize.Height = pic.Size.Height;

                // Sets the edit menu state and registers this form in the main form's window menu.
                // The same Text is used by chkWindow and delWindowMenu to find the entry again.
                My.MyClass.CopyEditMenuEnabled();
                My.MyClass.FrmObj.makeWindowMenu(this);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.frmDesign_Load", "", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each activation arms the label rescaling in Resize and enables Paste and Select All in
        /// the main form's edit menu for this window. A failure is only reported, and pri_Ini stays
        /// 1 if it was set before the failure.
        /// </summary>
        private void frmDesign_Activated()
        {
            try
            {
                pri_Ini = 1;
                My.MyClass.PasteEditMenuEnabled();
                My.MyClass.FrmObj.pub_menuItem[1, (int)MenuEdit.SelectAll].Enabled = true;
                // Marks this window's entry in the window menu, found by the form's Text.
                My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.frmDesign_Activated", ex.Message, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs CopyEditMenuEnabled and then FalseEditMenuEnabled, so whatever the second call sets
        /// is what remains while another window is active.
        /// </summary>
        private void frmDesign_Deactivate()
        {
            My.MyClass.CopyEditMenuEnabled();
            My.MyClass.FalseEditMenuEnabled();
        }

        /// <summary>
        /// Undoes Load's menu work: the edit menu is switched off, the window entry is removed by
        /// Text, and LabelDrawTiming is set to -1 before the form disposes itself.
        /// </summary>
        private void frmDesign_Closed()
        {
            My.MyClass.FalseEditMenuEnabled();
            My.MyClass.FrmObj.delWindowMenu(this.Text);
            My.MyClass.LabelDrawTiming = -1;
            this.Dispose();
        }

        /// <summary>
        /// Keeps pic at the paper's aspect ratio while the user drags the form's border, then
        /// rescales label sizes in proportion to the change. The active cursor tells which border
        /// is being dragged; resizes made while another cursor is showing leave pic unchanged but
        /// still run the rescaling step.
        /// </summary>
        private void frmDesign_Resize()
        {

            try
            {
                int iCnt;
                // AutoScroll is switched off so pic always fills the client area and no scroll
                // offset affects the pixel coordinates used by the hit tests.
                if (this.AutoScroll)
                {
                    this.AutoScrollMargin = new Size(0, 0);
                    this.AutoScrollMinSize = new Size(0, 0);
                    this.AutoScroll = false;
                }
                // A side or corner drag keeps the new width and derives the height from the paper
                // ratio. For example, with PaperSizeX 100 and PaperSizeY 200, a client width of
                // 300 gives 300 * 2 + 0.5 = 600.5, truncated to a pic height of 600. The client
                // height is then set to match.
                if (System.Windows.Forms.Cursor.Current == System.Windows.Forms.Cursors.SizeWE | System.Windows.Forms.Cursor.Current == System.Windows.Forms.Cursors.SizeNESW | System.Windows.Forms.Cursor.Current == System.Windows.Forms.Cursors.SizeNWSE)
                {
                    pic.Width = this.ClientSize.Width;
                    pic.Height = (int)((double)pic.Width * (My.MyClass.AppConfig.PaperSizeY / My.MyClass.AppConfig.PaperSizeX) + 0.5);
                    this.ClientSize = new Size(this.ClientSize.Width, pic.Height);
                }
                else if (System.Windows.Forms.Cursor.Current == System.Windows.Forms.Cursors.SizeNS)
                {
                    // A top or bottom drag derives the width from the height instead. Heights
                    // below 163 snap the client area to a fixed 115x163 and leave pic as it was.
                    if (this.ClientSize.Height >= 163)
                    {
                        pic.Height = this.ClientSize.Height;
                        pic.Width = (int)((double)pic.Height * (My.MyClass.AppConfig.PaperSizeX / My.MyClass.AppConfig.PaperSizeY) + 0.5);
                        this.ClientSize = new Size(pic.Width, this.ClientSize.Height);
                    }
                    else
                    {
                        this.ClientSize = new Size(115, 163);
                    }
                }

                // Only after the first activation. The ratio of the new pic size to BasePicSize is
                // applied to LineWidth_dot and LineHeight_dot of every label that is ManualChg
                // without LabelSizeChange. For example, growing from 480x325 to 720x487 multiplies
                // a width of 40 by 1.5, giving 60.
                if (pri_Ini == 1)
                {
                    double dbRitu1;
                    double dbRitu2;

                    // Width and height are scaled separately. If only one side changed, for
                    // example on the small-height clamp, the other ratio is 1 and leaves that side
                    // unchanged.
                    dbRitu1 = (double)pic.Width / (double)My.MyClass.BasePicSize.Width;
                    dbRitu2 = (double)pic.Height / (double)My.MyClass.BasePicSize.Height;

                    for (iCnt = 0; iCnt < My.MyClass.objSetDataKojin.Length; iCnt++)
                    {
                        My.setData SetData;
                        SetData = My.MyClass.objSetDataKojin[iCnt];
                        // setData is a reference type (it is compared with null elsewhere), so
                        // scaling the local SetData changes the array element itself.
                        if (SetData.ManualChg && SetData.LabelSizeChange == false)
                        {
                            SetData.LineWidth_dot *= dbRitu1;
                            SetData.LineHeight_dot *= dbRitu2;
                        }
                    }

                    for (iCnt = 0; iCnt < My.MyClass.objSetDataKotei.Length; iCnt++)
                    {
                        My.setData SetData;
                        SetData = My.MyClass.objSetDataKotei[iCnt];
                        if (SetData.ManualChg && SetData.LabelSizeChange == false)
                        {
                            SetData.LineWidth_dot *= dbRitu1;
                            SetData.LineHeight_dot *= dbRitu2;
                        }
                    }

                    // Moves the baseline to the new size so the next resize scales relative to
                    // this one instead of compounding from the loaded size.
                    My.MyClass.BasePicSize.Width = pic.Width;
                    My.MyClass.BasePicSize.Height = pic.Height;

                }

            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.frmDesign_Resize", ex.Message, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Control or Shift only arms pri_bCtrl and does nothing else. Enter opens the in-place
        /// editor for the picked label. Arrows move the selection only while pri_bCtrl is set,
        /// using the same LabelMove codes as ProcessDialogKey. Each branch returns, so one key
        /// triggers at most one action.
        /// </summary>
        private void frmDesign_KeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
            {
                pri_bCtrl = true;
                return;
            }
            // Return here starts editing; while the editor has focus, Return is handled instead by
            // txt_KeyDown and txt_KeyUp.
            if (e.KeyCode == Keys.Return)
            {
                LabelInput();
                return;
            }
            if (e.KeyCode == Keys.Right & pri_bCtrl)
            {
                My.MyClass.FrmLabelObj.LabelMove(0);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
                return;
            }
            if (e.KeyCode == Keys.Left & pri_bCtrl)
            {
                My.MyClass.FrmLabelObj.LabelMove(1);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
                return;
            }
            if (e.KeyCode == Keys.Up & pri_bCtrl)
            {
                My.MyClass.FrmLabelObj.LabelMove(2);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
                return;
            }
            if (e.KeyCode == Keys.Down & pri_bCtrl)
            {
                My.MyClass.FrmLabelObj.LabelMove(3);
                frmLabel.ToolUpdateButtonEnabled();
                My.MyClass.FrmLabelObj.DrawBitmapImage();
            }
        }

        /// <summary>
        /// Any key release clears the modifier flag, including releasing an arrow while Control is
        /// still held, so a second Ctrl+arrow needs Control pressed again.
        /// </summary>
        private void frmDesign_KeyUp()
        {
            pri_bCtrl = false;
        }

        /// <summary>
        /// Painting pic only raises the redraw flag to 1; nothing is drawn here.
        /// </summary>
        private void pic_Paint()
        {
            My.MyClass.LabelDrawTiming = 1;
        }

        /// <summary>
        /// Every drag entering the form is accepted as a copy, whatever its data. The drop handler
        /// then ignores anything that is not a file list.
        /// </summary>
        private void frmDesign_DragEnter(DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Adds dropped files as images until one succeeds, then places that one at the drop point
        /// and stops, so at most one image is added per drop. While each add is attempted,
        /// LabelDrawTiming is 0; if every add fails, it stays 0.
        /// </summary>
        private void frmDesign_DragDrop(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (var fileName in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    // An addImage result of 0 counts as success, and the code then treats the last
                    // element of objSetImage as the image just added.
                    My.MyClass.LabelDrawTiming = 0;
                    if (My.MyClass.FrmObj.addImage(fileName) == 0)
                    {
                        int piX;
                        // The dot position stores the drop event's X and Y as they are.
                        // DragEventArgs gives screen coordinates.
                        My.MyClass.objSetImage[My.MyClass.objSetImage.Length - 1].pointX_dot = e.X;
                        My.MyClass.objSetImage[My.MyClass.objSetImage.Length - 1].pointY_dot = e.Y;

                        // Screen X is turned into a position on pic by subtracting both forms'
                        // left edges and half of both forms' combined border widths, then scaled
                        // to paper units. For example, X 500, parent Left 100, this Left 50 and
                        // borders of 16 and 8: 500 - 100 - 50 - 12 = 338, and 338 / 480 * 100
                        // gives a pointX of about 70.42 on a 480-wide pic with PaperSizeX 100.
                        piX = e.X - My.MyClass.FrmObj.Left - this.Left - (My.MyClass.FrmObj.Size.Width - My.MyClass.FrmObj.ClientSize.Width + this.Size.Width - this.ClientSize.Width) / 2;
                        My.MyClass.objSetImage[My.MyClass.objSetImage.Length - 1].pointX = piX / (double)pic.Width * My.MyClass.AppConfig.PaperSizeX;
                        // Vertical counterpart: it also subtracts the main toolbar's height, and
                        // it subtracts the full non-client heights of both forms instead of half.
                        // The piX variable is reused for Y.
                        piX = e.Y - My.MyClass.FrmObj.Top - My.MyClass.FrmObj.toolStrip.Height - this.Top - (My.MyClass.FrmObj.Size.Height - My.MyClass.FrmObj.ClientSize.Height + this.Size.Height - this.ClientSize.Height);
                        My.MyClass.objSetImage[My.MyClass.objSetImage.Length - 1].pointY = piX / (double)pic.Height * My.MyClass.AppConfig.PaperSizeY;

                        // Records an undo snapshot for the added image and asks for a redraw
                        // before leaving the loop.
                        My.HistoryManagement.MakeObjHistory();
                        My.MyClass.LabelDrawTiming = 1;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Left press: picks an object to drag or select, or starts a range selection on empty
        /// space. Right press (or another non-left button with more than one click): probes for an
        /// object under the pointer with labelDelete. The margin controls are reset only when no
        /// branch returned early.
        /// </summary>
        private void pic_MouseDown(MouseEventArgs e)
        {
            // Both resize-state queries returning 0 means no resize is running, so any leftover
            // resize cursor is replaced.
            if (pri_irs.ResizingStart(0) == 0 && pri_irs.ResizingStart(0, new My.setData()) == 0)
            {
                pic.Cursor = Cursors.Default;
            }

            // Sends a "None" message through the shared text-box event before the hit tests, which
            // may send their own "Line" message afterwards.
            My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "None";
            My.MyEventProcess.pub_TextBoxEvent.StartOut(My.MyEventProcess.pub_TextBoxEvent.pub_placeholder, My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);

            // Left double clicks also arrive in this branch, with Clicks 2; pic_DoubleClick then
            // opens the editor.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (ChkLabelInputNow())
                {
                    return;
                }
                // Saved so pic_MouseUp can tell a single click apart.
                pri_iMouseCnt = e.Clicks;
                // Two passes: iPat 1 searches only objects already Checked, and iPat 0 searches
                // all. So a selected object wins over an unselected one under the same point,
                // which keeps a multi-selection draggable by any member. Within a pass the order
                // is label, image, line, grid, chart, barcode.
                for (int iPat = 1; iPat >= 0; iPat--)
                {
                    // Each assignment also stores null when there is no hit, so earlier kinds are
                    // cleared as the chain moves on, while kinds after the first hit keep their
                    // old values until mouse up clears them.
                    if ((pri_setData = GetMouseLabelClick(e.X, e.Y, iPat)) != null)
                    {
                        return;
                    }
                    else if ((pri_setImage = GetMouseImageClick(e.X, e.Y, iPat)) != null)
                    {
                        return;
                    }
                    else if ((pri_setLine = GetMouseLineClick(e.X, e.Y, iPat)) != null)
                    {
                        return;
                    }
                    else
                    {
                        object obj;
                        int iKind;
                        // iKind from GetMouseGridClick is 0 for the grid handle (whole-grid drag)
                        // and 1 for one of its lines. Either way the press ends here.
                        obj = GetMouseGridClick(e.X, e.Y, out iKind, iPat);
                        if (obj != null)
                        {
                            if (iKind == 0)
                            {
                                pri_setGrid = (My.setGrid)obj;
                                pri_setGridLine = null;
                                return;
                            }
                            else if (iKind == 1)
                            {
                                pri_setGridLine = (My.setLine)obj;
                                pri_setGrid = null;
                            }
                            return;
                        }

                        else if ((pri_setChart = GetMouseChartClick(e.X, e.Y, iPat)) != null)
                        {
                            return;
                        }
                        else if ((pri_setBarcode = GetMouseBarcodeClick(e.X, e.Y, iPat)) != null)
                        {
                            return;
                        }
                    }
                }

                // A plain click on empty space drops the whole selection; with Control or Shift
                // held, the selection is kept and the range choice adds to it.
                if (pri_bCtrl == false)
                {
                    CheckChoiseClear();
                }
                // Nothing was hit, so the press starts a rubber-band range selection in pri_irs,
                // which pic_MouseUp ends with RangeChoiceEnd.
                pri_irs.RangeChoiceStart(e.X, e.Y);
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right | e.Clicks > 1)
            {
                if (ChkLabelInputNow())
                {
                    return;
                }
                // Same checked-first then all order as the left branch. Each probe pairs a kind
                // code with the check list the code passes for it, and the first probe whose
                // pub_Search is 1 ends the handler.
                for (int iPat = 1; iPat >= 0; iPat--)
                {

                    // The probe order within a pass is fixed: 4 and 2 with chkListCom, 5 and 0
                    // with chkListImage, 3, 7 and 8 with no list, then 6 and 1 with
                    // chkListBarcode.
                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListCom, pic, e.X, e.Y, 4, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListCom, pic, e.X, e.Y, 2, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListImage, pic, e.X, e.Y, 5, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListImage, pic, e.X, e.Y, 0, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete((CheckedListBox)null, pic, e.X, e.Y, 3, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete((CheckedListBox)null, pic, e.X, e.Y, 7, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete((CheckedListBox)null, pic, e.X, e.Y, 8, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListBarcode, pic, e.X, e.Y, 6, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                    pri_ld = new labelDelete(My.MyClass.FrmLabelObj.chkListBarcode, pic, e.X, e.Y, 1, iPat);
                    if (pri_ld.pub_Search == 1)
                    {
                        return;
                    }

                }

                // Runs only when every probe in both passes missed; the final call uses -1 for
                // both kind and pass.
                pri_ld = new labelDelete((CheckedListBox)null, pic, e.X, e.Y, -1, -1);


            }
            // Reached after a left press that started a range choice or after a right press whose
            // probes all missed; every earlier return skips this reset.
            My.MyClass.FrmLabelObj.tbMarjin.Value = 0;
            My.MyClass.FrmLabelObj.txtMarjin.Text = "";

        }

        /// <summary>
        /// Left release only. All six ...ClickUp methods run every time, in this order, because
        /// each one commits its own kind if it was grabbed and always clears its field, so nothing
        /// from this press carries into the next one.
        /// </summary>
        private void pic_MouseUp(MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Label first, image second matters: GetMouseLabelClickUp leaves pri_setData null
                // on a normal return, so the pri_setData test in GetMouseImageClickUp's else
                // branch then passes and calls ResizingAbort().
                GetMouseLabelClickUp(e.X, e.Y);
                GetMouseImageClickUp(e.X, e.Y);
                GetMouseLineClickUp(e.X, e.Y);
                GetMouseGridClickUp(e.X, e.Y);
                GetMouseChartClickUp(e.X, e.Y);
                GetMouseBarcodeClickUp(e.X, e.Y);
                // Ends any rubber-band selection started on empty space; this call also runs after
                // an object drag.
                pri_irs.RangeChoiceEnd();
                // A single click that left LabelDrawTiming at 0 asks for a redraw, unless the
                // editor is open. In that case the method returns before resetting the cursor.
                if (pri_iMouseCnt == 1 && My.MyClass.LabelDrawTiming == 0)
                {
                    if (ChkLabelInputNow())
                    {
                        return;
                    }
                    My.MyClass.LabelDrawTiming = 1;

                }

                // Whatever cursor the hit test or drag set is cleared once the button is released.
                pic.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// The double click's own MouseDown with Clicks 2 has already picked the label under the
        /// pointer, so LabelInput edits that one.
        /// </summary>
        private void pic_DoubleClick()
        {
            LabelInput();
        }

        /// <summary>
        /// Drags the grabbed object, or, when nothing is grabbed, sets the hover cursor and the
        /// hover tooltip. The cursor passes search labels, images, lines and grids; the tooltip
        /// passes search labels, lines, grids, barcodes and images, and the first hit in each ends
        /// its search.
        /// </summary>
        private void pic_MouseMove(MouseEventArgs e)
        {
            int iPat;
            int iCnt;
            int iKind;
            int iDim;
            int iSw = 0;

            // Mouse move can fire again at the same point (for example after a cursor change).
            // Those repeats are dropped so the tooltip counter only counts real moves.
            if (pri_MouseX == e.X && pri_MouseY == e.Y)
            {
                return;
            }
            pri_MouseX = e.X;
            pri_MouseY = e.Y;

            // While the text editor is open, the surface ignores hover and drag.
            if (ChkLabelInputNow())
            {
                return;
            }

            // Drags or resizes the grabbed object, or feeds the rubber band. If a drag is still
            // active afterwards, hover feedback is skipped so the drag cursor stays.
            ObjectMove(e.X, e.Y);

            if (pri_objectMove != null)
            {
                return;
            }

            // Reset first, so the cursor stays Default unless a pass below, or pointJudge, changes
            // it.
            pic.Cursor = Cursors.Default;

            // Cursor passes run in order: Kotei labels, then Kojin labels (both only when
            // ManualChg), images, Kojin images, lines and grids. The first hit sets iSw to 1,
            // which skips every later pass. The five-field test inside each loop keeps hover
            // cursors off while any object of those kinds is still grabbed.
            for (iCnt = 0; iCnt < My.MyClass.objSetDataKotei.Length; iCnt++)
            {
                if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                {
                    My.setData SetData;
                    SetData = My.MyClass.objSetDataKotei[iCnt];
                    if (SetData.ManualChg)
                    {
                        if (pri_irs.pointJudge(e.X, e.Y, SetData) != -1)
                        {
                            iSw = 1;
                            break;
                        }
                    }
                }
            }
            if (iSw == 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetDataKojin.Length; iCnt++)
                {
                    if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                    {
                        My.setData SetData;
                        SetData = My.MyClass.objSetDataKojin[iCnt];
                        if (SetData.ManualChg)
                        {
                            if (pri_irs.pointJudge(e.X, e.Y, SetData) != -1)
                            {
                                iSw = 1;
                                break;
                            }
                        }
                    }
                }
            }

            // For images, pointJudge is called without a ManualChg test; any result other than -1
            // counts as a hit.
            if (iSw == 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetImage.Length; iCnt++)
                {
                    if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                    {
                        My.setImage SetImage;
                        SetImage = My.MyClass.objSetImage[iCnt];
                        if (pri_irs.pointJudge(e.X, e.Y, SetImage) != -1)
                        {
                            iSw = 1;
                            break;
                        }
                    }
                }
            }

            if (iSw == 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetImageKojin.Length; iCnt++)
                {
                    if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                    {
                        My.setImage SetImage;
                        SetImage = My.MyClass.objSetImageKojin[iCnt];
                        if (pri_irs.pointJudge(e.X, e.Y, SetImage) != -1)
                        {
                            iSw = 1;
                            break;
                        }
                    }
                }
            }

            // For lines, the cursor shows which drag a press here would start. Rotated shapes
            // (Kind not 0) first map the pointer into the shape's unrotated frame around its start
            // point.
            if (iSw == 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetLine.Length; iCnt++)
                {
                    if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                    {
                        My.setLine SetLine;
                        SetLine = My.MyClass.objSetLine[iCnt];
                        if (LineJudge(SetLine, e.X, e.Y) == 1)
                        {
                            double doubleX;
                            double doubleY;
                            int iXX;
                            int iYY;
                            iSw = 1;
                            // This is the same rotation that LineJudge and GetMouseLineClick
                            // apply, so the zones tested below line up with what a click would do.
                            if (SetLine.Kind != 0)
                            {
                                My.MyRotate.TurnConversion(SetLine.Angle, (int)SetLine.pointX_dot, (int)SetLine.pointY_dot, e.X, e.Y, 1, 1, out doubleX, out doubleY);
                                iXX = (int)doubleX;
                                iYY = (int)doubleY;
                            }
                            else
                            {
                                iXX = e.X;
                                iYY = e.Y;
                            }

                            // Within 2 px of the start or end point shows Cross for an endpoint
                            // drag. Within 6 px of the start point, for Kind other than 0 and 3,
                            // shows the rotate cursor. Anywhere else on the line shows SizeAll.
                            // For example, start (100, 50) and pointer (103, 48) on a Kind 2
                            // shape: 103 is outside 98..102, but inside 94..106, so the rotate
                            // cursor is shown.
                            if (iXX >= (int)SetLine.pointX_dot - 2 && iXX <= (int)SetLine.pointX_dot + 2 && iYY >= (int)SetLine.pointY_dot - 2 && iYY <= (int)SetLine.pointY_dot + 2)
                            {
                                pic.Cursor = Cursors.Cross;
                            }
                            else if (iXX >= (int)SetLine.pointX_dot_ - 2 && iXX <= (int)SetLine.pointX_dot_ + 2 && iYY >= (int)SetLine.pointY_dot_ - 2 && iYY <= (int)SetLine.pointY_dot_ + 2)
                            {
                                pic.Cursor = Cursors.Cross;
                            }
                            else if (iXX >= (int)SetLine.pointX_dot - 6 && iXX <= (int)SetLine.pointX_dot + 6 && iYY >= (int)SetLine.pointY_dot - 6 && iYY <= (int)SetLine.pointY_dot + 6 && SetLine.Kind != 0 && SetLine.Kind != 3)
                            {
                                pic.Cursor = PeldaRia.TurnCursor.GetKaitenCursor();
                            }
                            else
                            {
                                pic.Cursor = Cursors.SizeAll;
                            }
                            break;
                        }
                    }
                }
            }
            // Last pass: GridLineJudge returns 1 for a vertical grid line (SizeWE) and 2 for a
            // horizontal one (SizeNS); otherwise the grid's corner handle shows SizeAll. No pass
            // follows, so iSw is not set here.
            if (iSw == 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetGrid.Length; iCnt++)
                {
                    if (pri_setData == null && pri_setBarcode == null && pri_setImage == null && pri_setLine == null && pri_setGrid == null)
                    {
                        My.setGrid SetGrid;
                        SetGrid = My.MyClass.objSetGrid[iCnt];
                        int iKind0;
                        // Line hits are tested before the handle, so a point that is both on a
                        // line and inside the handle shows the resize cursor.
                        iKind0 = GridLineJudge(SetGrid, e.X, e.Y, out iKind, out iDim);
                        if (iKind0 == 1)
                        {
                            pic.Cursor = Cursors.SizeWE;
                            break;
                        }
                        else if (iKind0 == 2)
                        {
                            pic.Cursor = Cursors.SizeNS;
                            break;
                        }
                        else if (GridJudge(SetGrid, e.X, e.Y) == 1)
                        {
                            pic.Cursor = Cursors.SizeAll;
                            break;
                        }
                    }
                }
            }
            // In help mode, hover tooltips are removed and not rebuilt; the cursor work above has
            // already been done.
            if (My.MyClass.FrmLabelObj.pub_bHelp == true)
            {
                if (pri_tp != null)
                {
                    pri_tp.Dispose();
                    pri_tp = null;
                }
                return;
            }

            // When the counter has come back to 0, the previous tooltip is dropped. This happens
            // even when the pointer is now over nothing.
            if (pri_iTTCnt == 0 && pri_tp != null)
            {
                pri_tp.Dispose();
                pri_tp = null;
            }

            // Tooltip search order: Kojin then Kotei labels (all of them, regardless of
            // ManualChg), lines, grids, Kojin then common barcodes, Kojin then common images. iSw
            // is reused here to hold each array's length.
            for (iPat = 0; iPat < 2; iPat++)
            {
                if (iPat == 0)
                {
                    iSw = My.MyClass.objSetDataKojin.Length;
                }
                else
                {
                    iSw = My.MyClass.objSetDataKotei.Length;
                }
                for (iCnt = 0; iCnt < iSw; iCnt++)
                {
                    double doubleX;
                    double doubleY;
                    My.setData SetData;
                    if (iPat == 0)
                    {
                        SetData = My.MyClass.objSetDataKojin[iCnt];
                    }
                    else
                    {
                        SetData = My.MyClass.objSetDataKotei[iCnt];
                    }
                    // The pointer is rotated into the label's frame around its top-left corner,
                    // and then tested against its rectangle with no margin, unlike the ±2 margin
                    // in LabelJudge.
                    My.MyRotate.TurnConversion(SetData.Angle, (int)SetData.pointX_dot, (int)SetData.pointY_dot, e.X, e.Y, 1, 1, out doubleX, out doubleY);
                    if (doubleX >= SetData.pointX_dot && doubleX <= SetData.pointX_dot_ && doubleY >= SetData.pointY_dot && doubleY <= SetData.pointY_dot_)
                    {
                        // The counter logic is the same in every tooltip block: build at 0, add 1
                        // on each hit, and at 9 go back to 0 and return, so the next hit rebuilds
                        // the tooltip with fresh text.
                        if (pri_iTTCnt == 0)
                        {
                            pri_tp = new ToolTip();
                            pri_tp.AutomaticDelay = 1500;
                            pri_tp.InitialDelay = 500;
                            pri_tp.ShowAlways = true;
                            pri_tp.SetToolTip(pic, LabelInfo(SetData));
                        }
                        if (pri_iTTCnt == 9)
                        {
                            pri_iTTCnt = 0;
                            return;
                        }
                        pri_iTTCnt += 1;
                        return;
                    }
                }
            }

            // Lines and shapes use LineJudge, so a tooltip appears on the same zones that a click
            // would pick.
            for (iCnt = 0; iCnt < My.MyClass.objSetLine.Length; iCnt++)
            {
                My.setLine SetLine;
                SetLine = My.MyClass.objSetLine[iCnt];
                if (LineJudge(SetLine, e.X, e.Y) == 1)
                {
                    if (pri_iTTCnt == 0)
                    {
                        pri_tp = new ToolTip();
                        pri_tp.AutomaticDelay = 1500;
                        pri_tp.InitialDelay = 500;
                        pri_tp.ShowAlways = true;
                        pri_tp.SetToolTip(pic, LabelInfo(SetLine));
                    }
                    if (pri_iTTCnt == 9)
                    {
                        pri_iTTCnt = 0;
                        return;
                    }
                    pri_iTTCnt += 1;
                    return;
                }
            }

            for (iCnt = 0; iCnt < My.MyClass.objSetGrid.Length; iCnt++)
            {
                My.setGrid SetGrid;
                SetGrid = My.MyClass.objSetGrid[iCnt];
                if (GridJudge(SetGrid, e.X, e.Y) == 1)
                {
                    if (pri_iTTCnt == 0)
                    {
                        pri_tp = new ToolTip();
                        pri_tp.AutomaticDelay = 1500;
                        pri_tp.InitialDelay = 500;
                        pri_tp.ShowAlways = true;
                        pri_tp.SetToolTip(pic, LabelInfo(SetGrid));
                    }
                    if (pri_iTTCnt == 9)
                    {
                        pri_iTTCnt = 0;
                        return;
                    }
                    pri_iTTCnt += 1;
                    return;
                }
            }

            // Barcodes are tested as unrotated rectangles with no margin, and notDsp is not
            // checked, unlike BarcodeJudge.
            for (iPat = 0; iPat < 2; iPat++)
            {
                if (iPat == 0)
                {
                    iSw = My.MyClass.objSetBarcodeKojin.Length;
                }
                else
                {
                    iSw = My.MyClass.objSetBarcode.Length;
                }
                for (iCnt = 0; iCnt < iSw; iCnt++)
                {
                    My.setBarcode SetBarcode;
                    if (iPat == 0)
                    {
                        SetBarcode = My.MyClass.objSetBarcodeKojin[iCnt];
                    }
                    else
                    {
                        SetBarcode = My.MyClass.objSetBarcode[iCnt];
                    }
                    // The barcode rectangle is inclusive on all four edges.
                    if (e.X >= SetBarcode.pointX_dot && e.X <= SetBarcode.pointX_dot_ && e.Y >= SetBarcode.pointY_dot && e.Y <= SetBarcode.pointY_dot_)
                    {

                        if (pri_iTTCnt == 0)
                        {
                            pri_tp = new ToolTip();
                            pri_tp.AutomaticDelay = 1500;
                            pri_tp.InitialDelay = 500;
                            pri_tp.ShowAlways = true;
                            pri_tp.SetToolTip(pic, LabelInfo(SetBarcode));
                        }
                        if (pri_iTTCnt == 9)
                        {
                            pri_iTTCnt = 0;
                            return;
                        }
                        pri_iTTCnt = pri_iTTCnt + 1;
                        return;
                    }
                }
            }

            // Images are checked last and, like labels, with the pointer rotated into each image's
            // frame.
            for (iPat = 0; iPat < 2; iPat++)
            {
                if (iPat == 0)
                {
                    iSw = My.MyClass.objSetImageKojin.Length;
                }
                else
                {
                    iSw = My.MyClass.objSetImage.Length;
                }
                for (iCnt = 0; iCnt < iSw; iCnt++)
                {
                    double doubleX;
                    double doubleY;
                    My.setImage SetImage;
                    if (iPat == 0)
                    {
                        SetImage = My.MyClass.objSetImageKojin[iCnt];
                    }
                    else
                    {
                        SetImage = My.MyClass.objSetImage[iCnt];
                    }
                    My.MyRotate.TurnConversion(SetImage.Angle, (int)SetImage.pointX_dot, (int)SetImage.pointY_dot, e.X, e.Y, 1, 1, out doubleX, out doubleY);
                    if (doubleX >= SetImage.pointX_dot && doubleX <= SetImage.pointX_dot_ && doubleY >= SetImage.pointY_dot && doubleY <= SetImage.pointY_dot_)
                    {
                        if (pri_iTTCnt == 0)
                        {
                            pri_tp = new ToolTip();
                            pri_tp.AutomaticDelay = 1500;
                            pri_tp.InitialDelay = 500;
                            pri_tp.ShowAlways = true;
                            pri_tp.SetToolTip(pic, LabelInfo(SetImage));
                        }
                        if (pri_iTTCnt == 9)
                        {
                            pri_iTTCnt = 0;
                            return;
                        }
                        pri_iTTCnt += 1;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Finds a label under the pointer, Kojin labels first then Kotei, starts a drag on it,
        /// updates selection and check lists, and records it in pri_objInfo for LabelInput.
        /// in_iKind 1 limits the search to Checked labels. On a miss, or if an exception is caught,
        /// pri_objInfo is set to null and null is returned.
        /// </summary>
        private My.setData GetMouseLabelClick(int in_X, int in_Y, int in_iKind)
        {
            int iPat;
            int iCnt;
            try
            {
                // The Kojin pass runs first, so a Kojin label wins over a Kotei label under the
                // same point.
                for (iPat = 0; iPat < 2; iPat++)
                {
                    if ((iCnt = LabelJudge(in_X, in_Y, iPat, in_iKind)) != -1)
                    {
                        My.setData SetData;

                        if (iPat == 0)
                        {
                            // When dbNum is -2, a Kojin hit is passed over with continue, and the
                            // search moves on to the Kotei labels.
                            if (My.MyClass.dbNum == -2)
                            {
                                continue;
                            }
                            SetData = My.MyClass.objSetDataKojin[iCnt];
                        }
                        else
                        {
                            SetData = My.MyClass.objSetDataKotei[iCnt];
                        }

                        // The drag starts at the press point before the selection changes, so a
                        // Ctrl/Shift click that unchecks a label still leaves it grabbed.
                        pri_objectMove = new ObjectMove(SetData, pic, in_X, in_Y);
                        // A plain click makes this label the only selection; a click with Control
                        // or Shift held toggles only this label.
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetData.Checked = true;
                        }
                        else
                        {
                            if (SetData.Checked)
                            {
                                SetData.Checked = false;
                            }
                            else
                            {
                                SetData.Checked = true;
                            }
                        }
                        // The check lists are indexed the same as their arrays, so iCnt marks the
                        // matching list item. Only Kotei picks update the copy menu state.
                        if (iPat == 0)
                        {
                            My.MyClass.FrmLabelObj.chkListKojin.SetItemChecked(iCnt, SetData.Checked);
                        }
                        else
                        {
                            My.MyClass.FrmLabelObj.chkListCom.SetItemChecked(iCnt, SetData.Checked);
                            My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetData, "Label");
                        }

                        // iKojinCom records the pass (0 Kojin, 1 Kotei) and iCnt the index;
                        // LabelInput only opens the editor for iKojinCom 1. bFlag false means the
                        // editor is not open yet.
                        pri_objInfo = new objInfo();
                        pri_objInfo.SetData = SetData;
                        pri_objInfo.bFlag = false;
                        pri_objInfo.iKojinCom = iPat;
                        pri_objInfo.iCnt = iCnt;
                        // If no resize starts when the mouse is free, the drag cursor is shown.
                        // When the mouse is stopped, only the cursor and a redraw request are set,
                        // and GetMouseLabelClickUp drops the drag on release.
                        if (My.MyClass.FrmLabelObj.pub_bStopMouse == false)
                        {

                            if (pri_irs.ResizingStart(1, SetData) == 0)
                            {
                                pic.Cursor = Cursors.SizeAll;
                            }

                            frmLabel.ToolUpdateButtonEnabled();
                        }
                        else if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                        {
                            pic.Cursor = Cursors.SizeAll;
                            My.MyClass.LabelDrawTiming = 1;
                        }
                        frmLabel.ToolUpdateButtonEnabled();
                        return SetData;
                    }
                }

            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseLabelClick", "", MessageBoxIcon.Error);
            }
            // Reached on a miss or when an exception was caught. Clearing pri_objInfo stops Enter
            // or a double click from editing the previously picked label.
            pri_objInfo = null;
            return null;
        }

        /// <summary>any label obj touch
        /// </summary>
        /// <param name="in_iKind">
        /// 0 all
        /// 1 selected only
        /// </param>
        public static int LabelJudge(int in_X, int in_Y, int in_iPat, int in_iKind)
        {
            // Returns the index of the first label in the chosen array (in_iPat 0 Kojin, otherwise
            // Kotei) under the point, or -1. Only labels with yuko set and notDsp clear are
            // tested, and in_iKind 1 also skips unchecked ones.
            int iCnt;
            int iSw;
            if (in_iPat == 0)
            {
                iSw = My.MyClass.objSetDataKojin.Length;
            }
            else
            {
                iSw = My.MyClass.objSetDataKotei.Length;
            }
            for (iCnt = 0; iCnt < iSw; iCnt++)
            {
                double doubleX;
                double doubleY;
                int X;
                int Y;
                My.setData SetData;
                if (in_iPat == 0)
                {
                    SetData = My.MyClass.objSetDataKojin[iCnt];
                }
                else
                {
                    SetData = My.MyClass.objSetDataKotei[iCnt];
                }
                if (in_iKind == 1)
                {
                    if (SetData.Checked == false)
                    {
                        continue;
                    }
                }
                // Hidden or inactive labels cannot be hit, even if they are Checked.
                if (SetData.yuko && !SetData.notDsp)
                {
                    // The point is rotated around the label's top-left corner into the unrotated
                    // frame, where the label is a plain rectangle from (pointX_dot, pointY_dot) to
                    // (pointX_dot_, pointY_dot_).
                    My.MyRotate.TurnConversion(SetData.Angle, (int)SetData.pointX_dot, (int)SetData.pointY_dot, in_X, in_Y, 1, 1, out doubleX, out doubleY);
                    X = (int)doubleX;
                    Y = (int)doubleY;
                    // A hit is the rectangle grown by 2 px on each side, or a 13x13 square around
                    // the top-left corner. For example, a label from 100..200 by 50..80 with point
                    // (95, 46): 95 misses the grown rectangle (98 and up), but falls inside the
                    // corner square 94..106 by 44..56.
                    if (X >= (int)SetData.pointX_dot - 2 & X <= (int)SetData.pointX_dot_ + 2 & Y >= (int)SetData.pointY_dot - 2 & Y <= (int)SetData.pointY_dot_ + 2)
                    {
                        return iCnt;
                    }
                    else if (X >= (int)SetData.pointX_dot - 6 & X <= (int)SetData.pointX_dot + 6 & Y >= (int)SetData.pointY_dot - 6 & Y <= (int)SetData.pointY_dot + 6)
                    {
                        return iCnt;
                    }
                }
            }

            // -1 means nothing was hit, including when the array is empty.
            return -1;
        }

        /// <summary>
        /// Finishes a label drag on release. A drag that pri_irs does not treat as a resize moves
        /// the label to the release point; a resize is ended with ResizingAbort. Exceptions are
        /// swallowed, and -1 is returned to a caller that ignores it.
        /// </summary>
        private int GetMouseLabelClickUp(int in_X, int in_Y)
        {
            int iRtn = 0;
            try
            {
                // With the editor open, the press was ignored by pic_MouseDown, so only stale drag
                // state is cleared.
                if (ChkLabelInputNow())
                {
                    pri_objectMove = null;
                    pri_setData = null;
                    return iRtn; ;
                }
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                {
                    pri_setData = null;
                    pri_objectMove = null;
                    return iRtn;

                }

                // History is recorded after both a move and a resize, so every finished label drag
                // can be undone.
                if (pri_setData != null && pri_objectMove != null)
                {
                    // A Resizing result of -1 is what this code treats as "no resize", and only
                    // then is the label moved. The start point comes from the ObjectMove recorded
                    // at mouse down.
                    if (pri_irs.Resizing(in_X, in_Y, (int)pri_objectMove.pri_startMX, (int)pri_objectMove.pri_startMY, -9999) == -1)
                    {
                        if (pri_objectMove != null)
                        {
                            pri_objectMove.Moving(pri_setData, in_X, in_Y);
                        }
                    }
                    else
                    {
                        pri_irs.ResizingAbort(pri_setData);
                    }
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setData = null;
                }
                else
                {
                    // No drag to commit. The resize helper is reset only when no image is grabbed,
                    // so an image resize left for GetMouseImageClickUp is not cut short here.
                    if (pri_setData != null)
                    {
                        pri_objectMove = null;
                    }
                    pri_setData = null;
                    if (pri_setImage == null)
                    {
                        pri_irs.ResizingAbort(pri_setData);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is read but not reported.
                string s = ex.Message;
                iRtn = -1;
            }


            return iRtn;
        }

        /// <summary>
        /// Hit-tests lines and shapes in array order and starts one of four drag modes on the first
        /// hit: 1 for the start point, 2 for the end point, 3 for rotation around the start point
        /// (Kind not 0), and 0 for moving the whole object. in_iKind 1 limits the search to Checked
        /// lines.
        /// </summary>
        private My.setLine GetMouseLineClick(int in_X, int in_Y, int in_iKind)
        {

            My.setLine SetLine = null;
            int iCnt;
            int iXX;
            int iYY;
            double doubleX;
            double doubleY;
            try
            {
                // While pri_irs reports a resize in progress, no line can be picked, so the resize
                // is not taken over.
                if (pri_irs.ResizingStart(0) == 1)
                {
                    return null;
                }
                if (pri_irs.ResizingStart(0, new My.setData()) == 1)
                {

                    return null;
                }
                // The loop variable SetLine is returned on a hit; when the loop ends without a
                // hit, null is returned instead of the last element.
                for (iCnt = 0; iCnt < My.MyClass.objSetLine.Length; iCnt++)
                {
                    SetLine = My.MyClass.objSetLine[iCnt];
                    if (in_iKind == 1)
                    {
                        if (SetLine.Checked == false)
                        {
                            continue;
                        }
                    }
                    // Rotated shapes map the pointer into their own unrotated frame; plain lines
                    // (Kind 0) use the raw point.
                    if (SetLine.Kind != 0)
                    {
                        My.MyRotate.TurnConversion(SetLine.Angle, (int)SetLine.pointX_dot, (int)SetLine.pointY_dot, in_X, in_Y, 1, 1, out doubleX, out doubleY);
                        iXX = (int)doubleX;
                        iYY = (int)doubleY;
                    }
                    else
                    {
                        iXX = in_X;
                        iYY = in_Y;
                    }

                    // The ±2 start-point test comes before the ±6 rotate zone, so a click right on
                    // the start point starts an endpoint drag instead of a rotation.
                    if (iXX >= (int)SetLine.pointX_dot - 2 & iXX <= (int)SetLine.pointX_dot + 2 & iYY >= (int)SetLine.pointY_dot - 2 & iYY <= (int)SetLine.pointY_dot + 2)
                    {
                        pri_objectMove = new ObjectMove(SetLine, pic, in_X, in_Y, 1);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetLine.Checked = true;
                        }
                        else
                        {
                            if (SetLine.Checked)
                            {
                                SetLine.Checked = false;
                            }
                            else
                            {
                                SetLine.Checked = true;
                            }
                        }
                        // Only this branch enables the copy menu; the other three branches send a
                        // "Line" StartOut message instead.
                        My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetLine, "Line");

                        pic.Cursor = Cursors.Cross;
                        frmLabel.ToolUpdateButtonEnabled();
                        return SetLine;
                    }

                    // End-point handle: drag mode 2, with the same selection rules as the start
                    // point.
                    if (iXX >= (int)SetLine.pointX_dot_ - 2 & iXX <= (int)SetLine.pointX_dot_ + 2 & iYY >= (int)SetLine.pointY_dot_ - 2 & iYY <= (int)SetLine.pointY_dot_ + 2)
                    {

                        pri_objectMove = new ObjectMove(SetLine, pic, in_X, in_Y, 2);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetLine.Checked = true;
                        }
                        else
                        {
                            if (SetLine.Checked)
                            {
                                SetLine.Checked = false;
                            }
                            else
                            {
                                SetLine.Checked = true;
                            }
                        }
                        pic.Cursor = Cursors.Cross;
                        frmLabel.ToolUpdateButtonEnabled();

                        My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Line";
                        My.MyEventProcess.pub_TextBoxEvent.StartOut(SetLine, My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);

                        return SetLine;
                    }

                    // The rotate zone is the 13x13 square around the start point, for any Kind
                    // other than 0.
                    if (iXX >= (int)SetLine.pointX_dot - 6 & iXX <= (int)SetLine.pointX_dot + 6 & iYY >= (int)SetLine.pointY_dot - 6 & iYY <= (int)SetLine.pointY_dot + 6 && SetLine.Kind != 0)
                    {
                        pri_objectMove = new ObjectMove(SetLine, pic, in_X, in_Y, 3);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetLine.Checked = true;
                        }
                        else
                        {
                            if (SetLine.Checked)
                            {
                                SetLine.Checked = false;
                            }
                            else
                            {
                                SetLine.Checked = true;
                            }
                        }
                        pic.Cursor = PeldaRia.TurnCursor.GetKaitenCursor();
                        frmLabel.ToolUpdateButtonEnabled();
                        My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Line";
                        My.MyEventProcess.pub_TextBoxEvent.StartOut(SetLine, My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);

                        return SetLine;

                    }

                    // Anywhere else on the line's path (per LineJudge) starts a whole-object move.
                    if (LineJudge(SetLine, in_X, in_Y) == 1)
                    {
                        pri_objectMove = new ObjectMove(SetLine, pic, in_X, in_Y, 0);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetLine.Checked = true;
                        }
                        else
                        {
                            if (SetLine.Checked)
                            {
                                SetLine.Checked = false;
                            }
                            else
                            {
                                SetLine.Checked = true;
                            }
                        }
                        pic.Cursor = Cursors.SizeAll;
                        frmLabel.ToolUpdateButtonEnabled();
                        My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Line";
                        My.MyEventProcess.pub_TextBoxEvent.StartOut(SetLine, My.MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);

                        return SetLine;

                    }
                }
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseLineClick", "", MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Returns 1 when the point lies within about 2 px of the segment from (pointX_dot,
        /// pointY_dot) to (pointX_dot_, pointY_dot_); shapes also count their 13x13 start-point
        /// zone. For shapes (Kind not 0), the segment tested is the one between the two corner
        /// points in the shape's unrotated frame.
        /// </summary>
        public static int LineJudge(My.setLine in_SetLine, int in_X, int in_Y)
        {
            int run;
            int rise;
            int X1;
            int X2;
            int Y1;
            int Y2;
            double Kabusa;
            double kX;
            double kkY;


            // Rotated shapes turn the point around the start point into the unrotated frame, as
            // the other hit tests do.
            if (in_SetLine.Kind != 0)
            {
                double doubleX2;
                double doubleY2;
                My.MyRotate.TurnConversion(in_SetLine.Angle, (int)in_SetLine.pointX_dot, (int)in_SetLine.pointY_dot, in_X, in_Y, 1, 1, out doubleX2, out doubleY2);
                in_X = (int)doubleX2;
                in_Y = (int)doubleY2;
            }

            // Endpoints are rounded to the nearest pixel by adding 0.5 before truncating.
            X1 = (int)(in_SetLine.pointX_dot + 0.5);
            Y1 = (int)(in_SetLine.pointY_dot + 0.5);
            X2 = (int)(in_SetLine.pointX_dot_ + 0.5);
            Y2 = (int)(in_SetLine.pointY_dot_ + 0.5);
            // The ends are swapped when needed so X1 is never greater than X2. This keeps run
            // non-negative and lets the range check below use X1..X2.
            if (in_SetLine.pointX_dot > in_SetLine.pointX_dot_)
            {
                X1 = (int)(in_SetLine.pointX_dot_ + 0.5);
                Y1 = (int)(in_SetLine.pointY_dot_ + 0.5);
                X2 = (int)(in_SetLine.pointX_dot + 0.5);
                Y2 = (int)(in_SetLine.pointY_dot + 0.5);
            }
            // After the swap, run is never negative; rise is the absolute height, and the sign of
            // the slope is handled through kkY below.
            run = X2 - X1; // X2–X1 
            rise = Math.Abs(Y2 - Y1);

            // A vertical line, or a point in the left endpoint's column, is tested directly:
            // within 2 px horizontally and between the endpoints' Y values. Points in that column
            // of a sloped line also take this path, so they hit anywhere within the Y span.
            if (run == 0 || in_X - X1 == 0)
            {
                if (Math.Abs(in_X - X1) <= 2)
                {
                    if (Y1 < Y2)
                    {
                        if (in_Y < Y1 | in_Y > Y2)
                        {
                            return 0;
                        }
                    }
                    else if (in_Y < Y2 | in_Y > Y1)
                    {
                        return 0;
                    }
                    return 1;
                }
                return 0;
            }


            // kX is the fraction of the way along the X span, and Kabusa is how far the line has
            // risen at that X.
            kX = (double)(in_X - X1) / (double)run; // X–X1/X2–X1
            Kabusa = rise * kX;
            // kkY measures the point's vertical distance from Y1 in the line's own direction, so
            // rising and falling lines compare the same way. For example, (0, 50)-(100, 0) with
            // point (40, 30): kX 0.4, Kabusa 20, kkY -(30 - 50) = 20, a hit.
            if (Y1 >= Y2)
            {
                kkY = -((double)(in_Y - Y1));
            }
            else
            {
                kkY = (double)(in_Y - Y1);
            }

            // The tolerance is ±2 px vertically, inside the X span. For example, (0, 0)-(100, 50)
            // with point (40, 21): Kabusa 20 and kkY 21, so it is a hit.
            if (in_X >= X1 & in_X <= X2 && kkY >= Kabusa - 2 & kkY <= Kabusa + 2)
            {
                return 1;
            }
            // The extra start-point zone lets shapes be picked up by their rotation handle even
            // off the segment.
            if (in_SetLine.Kind != 0)
            {
                if (in_X >= (int)in_SetLine.pointX_dot - 6 && in_X <= (int)in_SetLine.pointX_dot + 6 && in_Y >= (int)in_SetLine.pointY_dot - 6 && in_Y <= (int)in_SetLine.pointY_dot + 6)
                {
                    return 1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Commits a line drag by moving it to the release point and recording history. When the
        /// mouse is stopped, the drag is dropped unmoved; in every path the grabbed line is
        /// cleared. Exceptions return -1, which callers ignore.
        /// </summary>
        private int GetMouseLineClickUp(int in_X, int in_Y)
        {
            int iRtn = 0;
            try
            {
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                {
                    pri_setLine = null;
                    pri_objectMove = null;
                    return iRtn; ;
                }
                if (pri_setLine != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setLine, in_X, in_Y);
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setLine = null;
                }
                else
                {
                    if (pri_setLine != null)
                    {
                        pri_objectMove = null;
                    }
                    pri_setLine = null;
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Hit-tests grids in array order. The grid's handle (GridJudge) wins over its lines. The
        /// out value in_kind is -1 for no hit, 0 when the grid itself is returned for a whole-grid
        /// drag, and 1 when one of its member lines is returned for a single-line drag. in_iKind 1
        /// limits the search to Checked grids.
        /// </summary>
        private object GetMouseGridClick(int in_X, int in_Y, out int in_kind, int in_iKind)
        {
            int iCnt;
            int iKind;
            int iDim;
            My.setGrid SetGrid = null;
            My.setLine SetLine = null;

            // Set before the resize checks, so the early returns also report -1.
            in_kind = -1;
            try
            {
                if (pri_irs.ResizingStart(0) == 1)
                {
                    return null;
                }
                if (pri_irs.ResizingStart(0, new My.setData()) == 1)
                {
                    return null;
                }
                for (iCnt = 0; iCnt < My.MyClass.objSetGrid.Length; iCnt++)
                {
                    SetGrid = My.MyClass.objSetGrid[iCnt];
                    if (in_iKind == 1)
                    {
                        if (SetGrid.Checked == false)
                        {
                            continue;
                        }
                    }

                    // Handle hit: the whole grid is grabbed with the SizeAll cursor.
                    if (GridJudge(SetGrid, in_X, in_Y) == 1)
                    {
                        pri_objectMove = new ObjectMove(SetGrid, pic, in_X, in_Y);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetGrid.Checked = true;
                        }
                        else
                        {
                            if (SetGrid.Checked)
                            {
                                SetGrid.Checked = false;
                            }
                            else
                            {
                                SetGrid.Checked = true;
                            }
                        }
                        My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetGrid, "Grid");

                        pic.Cursor = Cursors.SizeAll;
                        frmLabel.ToolUpdateButtonEnabled();
                        in_kind = 0;
                        return SetGrid;
                    }
                    else if (GridLineJudge(SetGrid, in_X, in_Y, out iKind, out iDim) != 0)
                    {
                        // The in_kind from GridLineJudge picks the array: 1 is objSetLine1, where
                        // even indexes are vertical (SizeWE) and odd ones horizontal (SizeNS); 2
                        // is objSetLine2 (vertical); 3 is objSetLine3 (horizontal). iDim is the
                        // index within that array.
                        if (iKind == 1)
                        {
                            SetLine = SetGrid.objSetLine1[iDim];
                            if (iDim == 0 || iDim == 2)
                            {
                                pic.Cursor = Cursors.SizeWE;
                            }
                            else if (iDim == 1 || iDim == 3)
                            {
                                pic.Cursor = Cursors.SizeNS;
                            }
                        }
                        else if (iKind == 2)
                        {
                            SetLine = SetGrid.objSetLine2[iDim];
                            pic.Cursor = Cursors.SizeWE;
                        }
                        else if (iKind == 3)
                        {
                            SetLine = SetGrid.objSetLine3[iDim];
                            pic.Cursor = Cursors.SizeNS;
                        }

                        // The drag gets both the grid and the chosen line, with the array kind and
                        // index, so the mouse-up and move handlers can move that one line within
                        // its grid.
                        pri_objectMove = new ObjectMove(SetGrid, SetLine, pic, in_X, in_Y, iKind, iDim);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetGrid.Checked = true;
                        }
                        else
                        {
                            if (SetGrid.Checked)
                            {
                                SetGrid.Checked = false;
                            }
                            else
                            {
                                SetGrid.Checked = true;
                            }
                        }
                        My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetGrid, "Grid");

                        frmLabel.ToolUpdateButtonEnabled();
                        in_kind = 1;
                        return SetLine;
                    }
                }
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseGridClick", "", MessageBoxIcon.Error);
            }
            return null;
        }

        /// <summary>
        /// Returns 1 for a hit on a vertical grid line and 2 for a horizontal one, 0 otherwise;
        /// in_kind gives the array (1, 2 or 3) and in_dim the index. Callers use these differently:
        /// pic_MouseMove reads the return value for the cursor, while GetMouseGridClick reads
        /// in_kind to find the line.
        /// </summary>
        public static int GridLineJudge(My.setGrid in_SetGrid, int in_X, int in_Y, out int in_kind, out int in_dim)
        {
            My.setLine SetLine;
            int iKind;
            int iDim;
            int iCnt;

            iKind = 0;
            iDim = 0;
            in_kind = 0;
            in_dim = 0;
            // objSetLine1 alternates: even indexes are tested as vertical lines (X within ±1, Y
            // within the span), odd ones as horizontal lines (Y within ±1, X within the span). For
            // example, a vertical line at X 120 from Y 40..200 is hit at (121, 100).
            for (iCnt = 0; iCnt < in_SetGrid.objSetLine1.Length; iCnt++)
            {
                SetLine = in_SetGrid.objSetLine1[iCnt];
                if (iCnt % 2 == 0)
                {
                    if (in_X >= (int)SetLine.pointX_dot - 1 & in_X <= (int)SetLine.pointX_dot + 1 && in_Y >= (int)SetLine.pointY_dot && in_Y <= (int)SetLine.pointY_dot_)
                    {
                        in_kind = 1;
                        in_dim = iCnt;
                        iKind = 1;
                        return iKind;

                    }
                }
                else if (in_X >= (int)SetLine.pointX_dot && in_X <= (int)SetLine.pointX_dot_ & in_Y >= (int)SetLine.pointY_dot - 1 && in_Y <= (int)SetLine.pointY_dot + 1)
                {
                    in_kind = 1;
                    in_dim = iCnt;
                    iKind = 2;
                    return iKind;
                }
            }
            // objSetLine2 lines are all tested as vertical.
            for (iCnt = 0; iCnt < in_SetGrid.objSetLine2.Length; iCnt++)
            {
                SetLine = in_SetGrid.objSetLine2[iCnt];
                if (in_X >= (int)SetLine.pointX_dot - 1 & in_X <= (int)SetLine.pointX_dot + 1 && in_Y >= (int)SetLine.pointY_dot && in_Y <= (int)SetLine.pointY_dot_)
                {
                    in_kind = 2;
                    in_dim = iCnt;
                    iKind = 1;
                    return iKind;

                }
            }
            // objSetLine3 lines are tested as horizontal, with the ±1 band running from pointY_dot
            // - 1 to pointY_dot_ + 1.
            for (iCnt = 0; iCnt < in_SetGrid.objSetLine3.Length; iCnt++)
            {
                SetLine = in_SetGrid.objSetLine3[iCnt];
                if (in_X >= (int)SetLine.pointX_dot & in_X <= (int)SetLine.pointX_dot_ && in_Y >= (int)SetLine.pointY_dot - 1 & in_Y <= (int)SetLine.pointY_dot_ + 1)
                {
                    in_kind = 3;
                    in_dim = iCnt;
                    iKind = 2;
                    return iKind;

                }
            }
            return 0;
        }

        /// <summary>
        /// The grid's handle is an 11x11 square that ends at the grid's origin and reaches 10 px up
        /// and to the left. For example, with the origin at (50, 60), (45, 55) is a hit and (51,
        /// 55) is not.
        /// </summary>
        public static int GridJudge(My.setGrid in_SetGrid, int in_X, int in_Y)
        {
            if (in_X >= (int)in_SetGrid.pointX_dot - 10 & in_X <= (int)in_SetGrid.pointX_dot + 0 && in_Y >= (int)in_SetGrid.pointY_dot - 10 & in_Y <= (int)in_SetGrid.pointY_dot + 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Commits a grid or grid-line drag and records history, then clears all grid drag state.
        /// Each block clears the fields it uses, so the later blocks do not apply the same drag
        /// twice.
        /// </summary>
        private int GetMouseGridClickUp(int in_X, int in_Y)
        {
            int iRtn = 0;
            try
            {
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                {
                    pri_objectMove = null;
                    pri_setGrid = null;
                    pri_setGridLine = null;
                    return iRtn; ;
                }
                // Whole-grid drag: the grid moves to the release point.
                if (pri_setGrid != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setGrid, in_X, in_Y);
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setGrid = null;
                    pri_setGridLine = null;
                }
                // Single-line drag: the line is moved within its grid.
                if (pri_setGridLine != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setGrid, pri_setGridLine, in_X, in_Y);
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setGrid = null;
                    pri_setGridLine = null;
                }
                // Anything still set here was not committed; it is cleared along with the drag.
                if (pri_setGrid != null)
                {
                    pri_objectMove = null;
                }
                pri_setGrid = null;
                pri_setGridLine = null;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Hit-tests charts as plain unrotated rectangles with inclusive edges and no margin, in
        /// array order, and starts a whole-chart drag on the first hit. in_iKind 1 limits the
        /// search to Checked charts, and a resize in progress blocks picking.
        /// </summary>
        private My.setChart GetMouseChartClick(int in_X, int in_Y, int in_iKind)
        {
            int iCnt;

            My.setChart SetChart = null;

            try
            {
                if (pri_irs.ResizingStart(0) == 1)
                {
                    return null;
                }
                if (pri_irs.ResizingStart(0, new My.setData()) == 1)
                {
                    return null;
                }
                for (iCnt = 0; iCnt < My.MyClass.objSetChart.Length; iCnt++)
                {
                    SetChart = My.MyClass.objSetChart[iCnt];
                    if (in_iKind == 1)
                    {
                        if (SetChart.Checked == false)
                        {
                            continue;
                        }
                    }
                    // The comparisons are against the truncated corner coordinates.
                    if (in_X >= (int)SetChart.pointX_dot & in_X <= (int)SetChart.pointX_dot_ && in_Y >= (int)SetChart.pointY_dot & in_Y <= (int)SetChart.pointY_dot_)
                    {
                        pri_objectMove = new ObjectMove(SetChart, pic, in_X, in_Y);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetChart.Checked = true;
                        }
                        else
                        {
                            if (SetChart.Checked)
                            {
                                SetChart.Checked = false;
                            }
                            else
                            {
                                SetChart.Checked = true;
                            }
                        }
                        My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetChart, "Chart");

                        pic.Cursor = Cursors.SizeAll;
                        frmLabel.ToolUpdateButtonEnabled();
                        return SetChart;
                    }
                }
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseChartClick", "", MessageBoxIcon.Error);

            }
            return null;
        }

        /// <summary>
        /// Commits a chart drag with history when one is active. When the mouse is stopped, the
        /// drag is dropped without moving. The field is always left null.
        /// </summary>
        private int GetMouseChartClickUp(int in_X, int in_Y)
        {
            int iRtn = 0;
            try
            {
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                {
                    pri_setChart = null;
                    pri_objectMove = null;
                    return iRtn; ;
                }
                if (pri_setChart != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setChart, in_X, in_Y);
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setChart = null;
                }
                if (pri_setChart != null)
                {
                    pri_objectMove = null;
                }
                pri_setChart = null;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Picks a barcode (Kojin first, then common) using BarcodeJudge and starts a drag on it,
        /// with the same selection and check-list handling as labels. Only common barcodes update
        /// the copy menu. A resize in progress blocks picking.
        /// </summary>
        private My.setBarcode GetMouseBarcodeClick(int in_X, int in_Y, int in_iKind)
        {

            int iCnt;
            int iPat;

            My.setBarcode SetBarcode = null;

            try
            {
                if (pri_irs.ResizingStart(0) == 1)
                {
                    return null;
                }
                if (pri_irs.ResizingStart(0, new My.setData()) == 1)
                {
                    return null;
                }
                // iPat here is the Kojin/common pass; in_iKind is passed through as BarcodeJudge's
                // checked-only filter.
                for (iPat = 0; iPat < 2; iPat++)
                {
                    if ((iCnt = BarcodeJudge(in_X, in_Y, iPat, in_iKind)) != -1)
                    {
                        if (iPat == 0)
                        {
                            SetBarcode = My.MyClass.objSetBarcodeKojin[iCnt];
                        }
                        else if (iPat == 1)
                        {
                            SetBarcode = My.MyClass.objSetBarcode[iCnt];
                        }
                        pri_objectMove = new ObjectMove(SetBarcode, pic, in_X, in_Y);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetBarcode.Checked = true;
                        }
                        else
                        {
                            if (SetBarcode.Checked)
                            {
                                SetBarcode.Checked = false;
                            }
                            else
                            {
                                SetBarcode.Checked = true;
                            }
                        }
                        // Check list items are indexed the same as their arrays, so iCnt marks the
                        // matching list row.
                        if (iPat == 0)
                        {
                            My.MyClass.FrmLabelObj.chkListKojinBarcode.SetItemChecked(iCnt, SetBarcode.Checked);
                        }
                        else
                        {
                            My.MyClass.FrmLabelObj.chkListBarcode.SetItemChecked(iCnt, SetBarcode.Checked);
                            My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetBarcode, "Barcode");
                        }

                        pic.Cursor = Cursors.SizeAll;
                        frmLabel.ToolUpdateButtonEnabled();
                        return SetBarcode;

                    }
                }
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseBarcodeClick", "", MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the first barcode in the chosen array (in_iPat 0 Kojin, otherwise
        /// common) whose unrotated rectangle contains the point, or -1. Hidden barcodes are
        /// skipped, and in_iKind 1 also skips unchecked ones.
        /// </summary>
        public static int BarcodeJudge(int in_X, int in_Y, int in_iPat, int in_iKind)
        {
            int iCnt;
            int iSw;
            My.setBarcode SetBarcode = null; ;

            if (in_iPat == 0)
            {
                iSw = My.MyClass.objSetBarcodeKojin.Length;
            }
            else
            {
                iSw = My.MyClass.objSetBarcode.Length;
            }

            for (iCnt = 0; iCnt < iSw; iCnt++)
            {
                if (in_iPat == 0)
                {
                    SetBarcode = My.MyClass.objSetBarcodeKojin[iCnt];
                }
                else
                {
                    SetBarcode = My.MyClass.objSetBarcode[iCnt];
                }

                if (in_iKind == 1)
                {
                    if (SetBarcode.Checked == false)
                    {
                        continue;
                    }
                }
                // Barcodes are not rotated, and the rectangle has no margin, unlike labels and
                // images.
                if (!SetBarcode.notDsp)
                {
                    if (in_X >= (int)SetBarcode.pointX_dot & in_X <= (int)SetBarcode.pointX_dot_ & in_Y >= (int)SetBarcode.pointY_dot & in_Y <= (int)SetBarcode.pointY_dot_)
                    {
                        return iCnt;
                    }
                }
            }
            return -1;

        }

        /// <summary>
        /// Commits a barcode drag with history. When the mouse is stopped, the drag is dropped
        /// unmoved. The field is always cleared.
        /// </summary>
        private int GetMouseBarcodeClickUp(int in_X, int in_Y)
        {

            int iRtn = 0;
            try
            {
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                {
                    pri_setBarcode = null;
                    pri_objectMove = null;
                    return iRtn; ;
                }
                if (pri_setBarcode != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setBarcode, in_X, in_Y);
                    My.HistoryManagement.MakeObjHistory();
                    pri_objectMove = null;
                    pri_setBarcode = null;
                }

                if (pri_setBarcode != null)
                {
                    pri_objectMove = null;
                }
                pri_setBarcode = null;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Picks an image (Kojin first, then common) using ImageJudge and starts a drag, with the
        /// same selection and list handling as labels. There is no resize check up front here,
        /// because ImageJudge limits hits to the image being resized.
        /// </summary>
        private My.setImage GetMouseImageClick(int in_X, int in_Y, int in_iKind)
        {
            int iCnt;
            int iPat;

            My.setImage SetImage = null;
            try
            {
                for (iPat = 0; iPat < 2; iPat++)
                {

                    // The resize helper is passed as the object argument, so ImageJudge can check
                    // its resize state.
                    if ((iCnt = ImageJudge(in_X, in_Y, pri_irs, iPat, in_iKind)) != -1)
                    {
                        if (iPat == 0)
                        {
                            SetImage = My.MyClass.objSetImageKojin[iCnt];
                        }
                        else if (iPat == 1)
                        {
                            SetImage = My.MyClass.objSetImage[iCnt];
                        }
                        pri_objectMove = new ObjectMove(SetImage, pic, in_X, in_Y);
                        if (pri_bCtrl == false)
                        {
                            CheckChoiseClear();
                            SetImage.Checked = true;
                        }
                        else
                        {
                            if (SetImage.Checked)
                            {
                                SetImage.Checked = false;
                            }
                            else
                            {
                                SetImage.Checked = true;
                            }
                        }
                        if (iPat == 0)
                        {
                            My.MyClass.FrmLabelObj.chkListKojinImage.SetItemChecked(iCnt, SetImage.Checked);
                        }
                        else if (iPat == 1)
                        {
                            My.MyClass.FrmLabelObj.chkListImage.SetItemChecked(iCnt, SetImage.Checked);
                            My.MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(SetImage, "Image");
                        }

                        // When the mouse is free, a resize attempt is started; if ResizingStart(1)
                        // returns 0, the press is a move and shows SizeAll. When the mouse is
                        // stopped, only the cursor and a redraw request are set.
                        if (My.MyClass.FrmLabelObj.pub_bStopMouse == false)
                        {
                            if (pri_irs.ResizingStart(1) == 0)
                            {
                                pic.Cursor = Cursors.SizeAll;
                            }
                            frmLabel.ToolUpdateButtonEnabled();
                        }
                        else if (My.MyClass.FrmLabelObj.pub_bStopMouse == true)
                        {
                            pic.Cursor = Cursors.SizeAll;
                            My.MyClass.LabelDrawTiming = 1;
                        }
                        return SetImage;
                    }
                }

            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetMouseImageClick", "", MessageBoxIcon.Error);
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the first image in the chosen array (in_iPat 0 Kojin, otherwise
        /// common) under the point, or -1. It uses the same rotated rectangle with a ±2 margin and
        /// the same 13x13 top-left zone as LabelJudge. in_iKind 1 skips unchecked images, and
        /// notDsp images are never hit.
        /// </summary>
        public static int ImageJudge(int in_X, int in_Y, object in_obj, int in_iPat, int in_iKind)
        {
            int cnt;
            int iSw;
            My.setImage SetImage;
            ImageReSize in_irs;
            // in_obj must be an ImageReSize or null. null skips the resize filter; any other type
            // makes this cast throw InvalidCastException.
            in_irs = (ImageReSize)in_obj;
            if (in_iPat == 0)
            {
                iSw = My.MyClass.objSetImageKojin.Length;
            }
            else
            {
                iSw = My.MyClass.objSetImage.Length;
            }

            for (cnt = 0; cnt < iSw; cnt++)
            {
                double doubleX;
                double doubleY;
                int iX;
                int iY;


                if (in_iPat == 0)
                {
                    SetImage = My.MyClass.objSetImageKojin[cnt];
                }
                else
                {
                    SetImage = My.MyClass.objSetImage[cnt];
                }

                if (in_iKind == 1)
                {
                    if (SetImage.Checked == false)
                    {
                        continue;
                    }
                }
                // While a resize is in progress on a known image, every other image is skipped, so
                // the resized image stays the only one that can be picked.
                if (in_irs != null)
                {
                    if (in_irs.ResizingStart(0) == 1)
                    {
                        if (in_irs.pri_SetImage != null)
                        {
                            if (in_irs.pri_SetImage.Equals(SetImage))
                            {

                            }
                            else
                            {
                                continue;
                            }
                        }
                    }
                }
                // Rotation is around the image's top-left corner, as for labels.
                if (!SetImage.notDsp)
                {
                    My.MyRotate.TurnConversion(SetImage.Angle, (int)SetImage.pointX_dot, (int)SetImage.pointY_dot, in_X, in_Y, 1, 1, out doubleX, out doubleY);
                    iX = (int)doubleX;
                    iY = (int)doubleY;

                    // Example: an image from 10..110 by 20..70 with point (108, 72) in its frame
                    // is inside the grown rectangle up to 112 by 72, so it is a hit.
                    if (iX >= (int)SetImage.pointX_dot - 2 & iX <= (int)SetImage.pointX_dot_ + 2 & iY >= (int)SetImage.pointY_dot - 2 & iY <= (int)SetImage.pointY_dot_ + 2)
                    {
                        return cnt;
                    }
                    else if (iX >= (int)SetImage.pointX_dot - 6 & iX <= (int)SetImage.pointX_dot + 6 & iY >= (int)SetImage.pointY_dot - 6 & iY <= (int)SetImage.pointY_dot + 6)
                    {
                        return cnt;
                    }
                }

            }
            return -1;

        }

        /// <summary>
        /// Finishes an image drag on release. If pri_irs does not report a resize, the image moves
        /// to the release point, and a single click may request a redraw; otherwise the resize is
        /// ended. History is recorded in both cases. When the mouse is stopped, the drag is
        /// dropped.
        /// </summary>
        private int GetMouseImageClickUp(int in_X, int in_Y)
        {
            int iRtn = 0;
            try
            {
                // The whole commit path runs only while the mouse is not stopped; the else branch
                // at the end just clears the state.
                if (My.MyClass.FrmLabelObj.pub_bStopMouse == false)
                {
                    if (pri_setImage != null && pri_objectMove != null)
                    {
                        // Unlike the label version, Resizing is called without the -9999 argument.
                        if (pri_irs.Resizing(in_X, in_Y, (int)pri_objectMove.pri_startMX, (int)pri_objectMove.pri_startMY) == -1)
                        {
                            if (pri_objectMove != null)
                            {
                                pri_objectMove.Moving(pri_setImage, in_X, in_Y);
                            }
                            // Returning here skips MakeObjHistory and leaves pri_setImage and
                            // pri_objectMove set; the calls that follow in pic_MouseUp then see
                            // that state.
                            if (pri_iMouseCnt == 1 && My.MyClass.LabelDrawTiming == 0)
                            {
                                if (ChkLabelInputNow())
                                {
                                    return iRtn;
                                }
                                My.MyClass.LabelDrawTiming = 1;

                            }

                        }
                        else
                        {
                            pri_irs.ResizingAbort();
                        }
                        My.HistoryManagement.MakeObjHistory();
                        pri_objectMove = null;
                        pri_setImage = null;
                    }
                    else
                    {
                        // Nothing to commit for images. The resize helper is reset only when no
                        // label is grabbed, which after GetMouseLabelClickUp has run is the normal
                        // case.
                        if (pri_setImage != null)
                        {
                            pri_objectMove = null;
                        }
                        pri_setImage = null;
                        if (pri_setData == null)
                        {
                            pri_irs.ResizingAbort();
                        }
                    }
                }
                else
                {
                    pri_setImage = null;
                    pri_objectMove = null;
                }

            }
            catch (Exception ex)
            {
                string s = ex.Message;

                iRtn = -1;
            }

            return iRtn;
        }

        /// <summary>
        /// Called on every pointer move that gets past the early checks. When the mouse is free and
        /// tracing is on, it drags the grabbed object live or drives a resize in progress;
        /// otherwise it only passes the position to pri_irs.SetRectangle. A resize that reports -1
        /// drops pri_objectMove, so pic_MouseMove goes on to hover feedback.
        /// </summary>
        private void ObjectMove(int in_X, int in_Y)
        {
            // Both flags are read from the label form on each move, so turning tracing off takes
            // effect on the next move.
            if (My.MyClass.FrmLabelObj.pub_bStopMouse == false & My.MyClass.FrmLabelObj.pub_bTraceMouse == true)
            {

                // No drag: the position goes to the rubber band or resize rectangle.
                if (pri_objectMove == null)
                {
                    pri_irs.SetRectangle(in_X, in_Y);
                    return;
                }
                else if (pri_irs.ResizingStart(0) == 0 && pri_irs.ResizingStart(0, pri_setData) == 0)
                {
                    // With no resize running, an image is moved in preference to a label.
                    if (pri_setImage != null)
                    {
                        if (pri_objectMove != null)
                        {
                            pri_objectMove.Moving(pri_setImage, in_X, in_Y);
                        }
                    }
                    else if (pri_setData != null && pri_objectMove != null)
                    {
                        pri_objectMove.Moving(pri_setData, in_X, in_Y);
                    }
                }

                // An image resize in progress gets the pointer. A result of -1 ends the drag, and
                // since pri_objectMove is then null, the moves below are skipped.
                if (pri_irs.ResizingStart(0) == 1)
                {
                    if (pri_setImage != null)
                    {
                        if (pri_irs.Resizing(in_X, in_Y, 0, 0) == -1)
                        {
                            if (pri_objectMove != null)
                            {
                                pri_objectMove = null;
                            }
                        }
                    }
                }

                // Same for a label resize, with the extra -9999 argument that the label calls use.
                if (pri_irs.ResizingStart(0, pri_setData) == 1)
                {
                    if (pri_setData != null)
                    {
                        if (pri_irs.Resizing(in_X, in_Y, 0, 0, -9999) == -1)
                        {
                            if (pri_objectMove != null)
                            {
                                pri_objectMove = null;
                            }
                        }
                    }
                }

                // The other kinds are simply moved if grabbed; only one of them is normally set
                // for a given press.
                if (pri_setLine != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setLine, in_X, in_Y);
                }
                if (pri_setGrid != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setGrid, in_X, in_Y);
                }
                if (pri_setGridLine != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setGrid, pri_setGridLine, in_X, in_Y);
                }
                if (pri_setChart != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setChart, in_X, in_Y);
                }
                if (pri_setBarcode != null && pri_objectMove != null)
                {
                    pri_objectMove.Moving(pri_setBarcode, in_X, in_Y);
                }
            }
            else
            {
                pri_irs.SetRectangle(in_X, in_Y);
                return;
            }
        }

        /// <summary>
        /// Clears Checked on every label, image, line, grid and barcode, Kojin and common, and
        /// unchecks every row of the matching check lists. Lines and grids have no list. The arrays
        /// visited are exactly the ones listed here; objSetChart is not among them.
        /// </summary>
        private void CheckChoiseClear()
        {
            int iPat;
            int iCnt;
            int iSw;
            for (iPat = 0; iPat < 2; iPat++)
            {
                if (iPat == 0)
                {
                    iSw = My.MyClass.objSetDataKojin.Length;
                }
                else
                {
                    iSw = My.MyClass.objSetDataKotei.Length;
                }

                if (iSw == 0)
                {
                    continue;
                }
                for (iCnt = 0; iCnt < iSw; iCnt++)
                {
                    My.setData SetData;
                    if (iPat == 0)
                    {
                        SetData = My.MyClass.objSetDataKojin[iCnt];
                        My.MyClass.FrmLabelObj.chkListKojin.SetItemChecked(iCnt, false);
                    }
                    else
                    {
                        SetData = My.MyClass.objSetDataKotei[iCnt];
                        My.MyClass.FrmLabelObj.chkListCom.SetItemChecked(iCnt, false);
                    }
                    if (SetData.Checked)
                    {
                        SetData.Checked = false;
                    }
                }
            }
            // The Length > 0 tests are not needed for the loops, which do nothing on empty arrays
            // anyway.
            if (My.MyClass.objSetImageKojin.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetImageKojin.Length; iCnt++)
                {
                    My.MyClass.FrmLabelObj.chkListKojinImage.SetItemChecked(iCnt, false);
                    if (My.MyClass.objSetImageKojin[iCnt].Checked)
                    {
                        My.MyClass.objSetImageKojin[iCnt].Checked = false;
                    }
                }
            }
            if (My.MyClass.objSetImage.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetImage.Length; iCnt++)
                {
                    My.MyClass.FrmLabelObj.chkListImage.SetItemChecked(iCnt, false);
                    if (My.MyClass.objSetImage[iCnt].Checked)
                    {
                        My.MyClass.objSetImage[iCnt].Checked = false;
                    }
                }
            }
            // Lines and grids only change their Checked flag, since there is no list to update.
            if (My.MyClass.objSetLine.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetLine.Length; iCnt++)
                {
                    if (My.MyClass.objSetLine[iCnt].Checked)
                    {
                        My.MyClass.objSetLine[iCnt].Checked = false;
                    }
                }
            }
            if (My.MyClass.objSetGrid.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetGrid.Length; iCnt++)
                {
                    if (My.MyClass.objSetGrid[iCnt].Checked)
                    {
                        My.MyClass.objSetGrid[iCnt].Checked = false;
                    }
                }
            }
            if (My.MyClass.objSetBarcodeKojin.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetBarcodeKojin.Length; iCnt++)
                {
                    My.MyClass.FrmLabelObj.chkListKojinBarcode.SetItemChecked(iCnt, false);
                    if (My.MyClass.objSetBarcodeKojin[iCnt].Checked)
                    {
                        My.MyClass.objSetBarcodeKojin[iCnt].Checked = false;
                    }
                }
            }
            if (My.MyClass.objSetBarcode.Length > 0)
            {
                for (iCnt = 0; iCnt < My.MyClass.objSetBarcode.Length; iCnt++)
                {
                    My.MyClass.FrmLabelObj.chkListBarcode.SetItemChecked(iCnt, false);
                    if (My.MyClass.objSetBarcode[iCnt].Checked)
                    {
                        My.MyClass.objSetBarcode[iCnt].Checked = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the multi-line hover text for a label: name, top-left in mm and dots,
        /// bottom-right in dots, font margin, orientation from TateYoko, font size (left blank when
        /// -1), font name, underline from FontStyle, a bold/italic style, colour, date format when
        /// present, rotation and print order. An exception shows a message box and returns the text
        /// built so far.
        /// </summary>
        private string LabelInfo(My.setData in_setData)
        {
            string rtnStr = "";
            try
            {
                rtnStr = "ラベル名：" + in_setData.str + "\n";
                rtnStr = rtnStr + "左上の位置X：" + in_setData.pointX.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_setData.pointY.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置X：" + in_setData.pointX_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_setData.pointY_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置X：" + in_setData.pointX_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置Y：" + in_setData.pointY_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "フォント間マージン：" + in_setData.fontMargin.ToString("#0.00") + "mm\n";
                if (in_setData.TateYoko == true)
                {
                    rtnStr = rtnStr + "紙向き：縦\n";
                }
                else
                {
                    rtnStr = rtnStr + "紙向き：横\n";
                }
                // -1 marks a font size that is not set, and it leaves the value blank.
                if ((double)in_setData.fontSize != -1.0)
                {
                    rtnStr = rtnStr + "フォントサイズ：" + in_setData.fontSize.ToString("#0.00") + "point\n";
                }
                else
                {
                    rtnStr = rtnStr + "フォントサイズ：\n";
                }
                if (in_setData.fontName != "")
                {
                    rtnStr = rtnStr + "フォント名：" + in_setData.fontName + "\n";
                }
                else
                {
                    rtnStr = rtnStr + "フォント名：\n";
                }
                if (in_setData.FontStyle == true)
                {
                    rtnStr = rtnStr + "アンダーライン：有り\n";
                }
                else
                {
                    rtnStr = rtnStr + "アンダーライン：無し\n";
                }
                if (in_setData.Bold == true & in_setData.Italic == true)
                {
                    rtnStr = rtnStr + "スタイル：斜体/太字\n";
                }
                else if (in_setData.Bold == true & in_setData.Italic == false)
                {
                    rtnStr = rtnStr + "スタイル：太字\n";
                }
                else if (in_setData.Bold == false & in_setData.Italic == true)
                {
                    rtnStr = rtnStr + "スタイル：斜体\n";
                }
                else if (in_setData.Bold == false & in_setData.Italic == false)
                {
                    rtnStr = rtnStr + "スタイル：標準\n";
                }
                // An empty ColorName falls back to Black. A name the colour converter cannot parse
                // throws, which ends the text early through the catch.
                Color myColor;
                if (in_setData.ColorName == "")
                {
                    myColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString("Black");
                }
                else
                {
                    myColor = (Color)System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_setData.ColorName);
                }
                rtnStr = rtnStr + "Color：" + myColor.Name + "\n";
                if (in_setData.sYmdFmt != "")
                {
                    rtnStr = rtnStr + "日付時間フォーマット：" + in_setData.sYmdFmt + "\n";
                }
                // AnglePat 0 means no rotation; 1 and 2 give the two directions and also show
                // dspAngle. Any other value adds no rotation line.
                if (in_setData.AnglePat == 0)
                {
                    rtnStr = rtnStr + "回転：無し\n";
                }
                else if (in_setData.AnglePat == 1)
                {
                    rtnStr += "回転：時計回り\n";
                    rtnStr = rtnStr + "回転角度：" + in_setData.dspAngle.ToString("#0.00") + "°\n";
                }
                else if (in_setData.AnglePat == 2)
                {
                    rtnStr += "回転：反時計回り\n";
                    rtnStr = rtnStr + "回転角度：" + in_setData.dspAngle.ToString("#0.00") + "°\n";
                }
                // PrintNum is stored from 0, so the first in print order shows as 1.
                rtnStr = rtnStr + "印刷順番：" + (in_setData.PrintNum + 1).ToString() + "番目\n";
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInfo-0", ex.Message, MessageBoxIcon.Error);
            }
            return rtnStr;

        }

        /// <summary>
        /// Hover text for a line or shape: shape name for Kind 0..4, start and end in mm and dots,
        /// colour, fill colour (shapes with Fill only), thickness, dash style, fixed aspect ratio
        /// when TYRatioFix is set, rotation and print order. Values outside the listed codes add no
        /// line.
        /// </summary>
        private string LabelInfo(My.setLine in_setLine)
        {
            string rtnStr = "";
            try
            {
                if (in_setLine.Kind == 0)
                {
                    rtnStr += "形状    ：線\n";
                }
                else if (in_setLine.Kind == 1)
                {
                    rtnStr += "形状    ：正方形\n";
                }
                else if (in_setLine.Kind == 2)
                {
                    rtnStr += "形状    ：長方形\n";
                }
                else if (in_setLine.Kind == 3)
                {
                    rtnStr += "形状    ：円\n";
                }
                else if (in_setLine.Kind == 4)
                {
                    rtnStr += "形状    ：楕円\n";
                }
                rtnStr += "始点X   ：" + in_setLine.pointX.ToString("#0.00") + "mm\n";
                rtnStr += "始点Y   ：" + in_setLine.pointY.ToString("#0.00") + "mm\n";
                rtnStr += "終点X   ：" + in_setLine.pointX_.ToString("#0.00") + "mm\n";
                rtnStr += "終点Y   ：" + in_setLine.pointY_.ToString("#0.00") + "mm\n";
                rtnStr += "始点X   ：" + in_setLine.pointX_dot.ToString("#0.00") + "dot\n";
                rtnStr += "始点Y   ：" + in_setLine.pointY_dot.ToString("#0.00") + "dot\n";
                rtnStr += "終点X   ：" + in_setLine.pointX_dot_.ToString("#0.00") + "dot\n";
                rtnStr += "終点Y   ：" + in_setLine.pointY_dot_.ToString("#0.00") + "dot\n";


                rtnStr += "色　　　：" + in_setLine.ARGB + "\n";
                // Plain lines (Kind 0) never show a fill colour, even if Fill is set.
                if (in_setLine.Kind != 0)
                {
                    if (in_setLine.Fill)
                    {
                        rtnStr += "塗色　　：" + in_setLine.ARGBFill + "\n";
                    }
                }
                rtnStr += "太さ　　：" + in_setLine.Thick + "\n";
                // The codes follow the order of System.Drawing.Drawing2D.DashStyle: 0 Solid, 1
                // Dash, 2 Dot, 3 DashDot, 4 DashDotDot.
                if (in_setLine.DashStyle == 0)
                {
                    rtnStr += "スタイル：Solid\n";
                }
                else if (in_setLine.DashStyle == 1)
                {
                    rtnStr += "スタイル：Dash\n";
                }
                else if (in_setLine.DashStyle == 3)
                {
                    rtnStr += "スタイル：DashDot\n";
                }
                else if (in_setLine.DashStyle == 4)
                {
                    rtnStr += "スタイル：DashDotDot\n";
                }
                else if (in_setLine.DashStyle == 2)
                {
                    rtnStr += "スタイル：Dot\n";
                }
                if (in_setLine.TYRatioFix == true)
                {
                    rtnStr = rtnStr + "縦横比率：" + in_setLine.TYRatio.ToString("#0.00") + "\n";
                }

                if (in_setLine.AnglePat == 0)
                {
                    rtnStr = rtnStr + "回転：無し\n";
                }
                else if (in_setLine.AnglePat == 1)
                {
                    rtnStr += "回転：時計回り\n";
                    rtnStr = rtnStr + "回転角度：" + in_setLine.dspAngle.ToString("#0.00") + "°\n";
                }
                else if (in_setLine.AnglePat == 2)
                {
                    rtnStr += "回転：反時計回り\n";
                    rtnStr = rtnStr + "回転角度：" + in_setLine.dspAngle.ToString("#0.00") + "°\n";
                }

                rtnStr = rtnStr + "印刷順番：" + (in_setLine.PrintNum + 1).ToString() + "番目\n";
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInfo-1", ex.Message, MessageBoxIcon.Error);
            }
            return rtnStr;

        }

        /// <summary>
        /// Hover text for a grid: origin in mm and dots, colours, thickness, dash style with the
        /// same codes as lines, row and column counts, and print order.
        /// </summary>
        private string LabelInfo(My.setGrid in_setGrid)
        {
            string rtnStr = "";
            try
            {

                rtnStr += "始点X   ：" + in_setGrid.pointX.ToString("#0.00") + "mm\n";
                rtnStr += "始点Y   ：" + in_setGrid.pointY.ToString("#0.00") + "mm\n";
                rtnStr += "始点X   ：" + in_setGrid.pointX_dot.ToString("#0.00") + "dot\n";
                rtnStr += "始点Y   ：" + in_setGrid.pointY_dot.ToString("#0.00") + "dot\n";

                rtnStr += "色　　　：" + in_setGrid.ARGB + "\n";
                if (in_setGrid.Fill)
                {
                    rtnStr += "塗色　　：" + in_setGrid.ARGBFill + "\n";
                }
                rtnStr += "太さ　　：" + in_setGrid.Thick + "\n";
                if (in_setGrid.DashStyle == 0)
                {
                    rtnStr += "スタイル：Solid\n";
                }
                else if (in_setGrid.DashStyle == 1)
                {
                    rtnStr += "スタイル：Dash\n";
                }
                else if (in_setGrid.DashStyle == 3)
                {
                    rtnStr += "スタイル：DashDot\n";
                }
                else if (in_setGrid.DashStyle == 4)
                {
                    rtnStr += "スタイル：DashDotDot\n";
                }
                else if (in_setGrid.DashStyle == 2)
                {
                    rtnStr += "スタイル：Dot\n";
                }
                // sizeWH holds the cell counts: Height is shown as the vertical count and Width as
                // the horizontal one.
                rtnStr += "縦個数　：" + in_setGrid.sizeWH.Height + "\n";
                rtnStr += "横個数　：" + in_setGrid.sizeWH.Width + "\n";

                rtnStr = rtnStr + "印刷順番：" + (in_setGrid.PrintNum + 1).ToString() + "番目\n";
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInfo-2", ex.Message, MessageBoxIcon.Error);
            }
            return rtnStr;

        }

        /// <summary>
        /// Hover text for a barcode: name, type for Kind 0..6, position, bar measurements, OCR
        /// flag, orientation for Landscape 0..3, the data, and print order. strCode first holds the
        /// type line and is then added to, both for the data line and for the data of Kind 0.
        /// </summary>
        private string LabelInfo(My.setBarcode in_setBarcode)
        {
            string rtnStr = "";
            string strCode = "";

            try
            {


                rtnStr = "バーコード名：" + in_setBarcode.str + "\n";
                if (in_setBarcode.Kind == 0)
                {
                    strCode = "バーコード種類：郵便\n";
                }
                else if (in_setBarcode.Kind == 1)
                {
                    strCode = "バーコード種類：JAN\n";
                }
                else if (in_setBarcode.Kind == 2)
                {
                    strCode = "バーコード種類：CODE39\n";
                }
                else if (in_setBarcode.Kind == 3)
                {
                    strCode = "バーコード種類：CODE128\n";
                }
                else if (in_setBarcode.Kind == 4)
                {
                    strCode = "バーコード種類：NW7\n";
                }
                else if (in_setBarcode.Kind == 5)
                {
                    strCode = "バーコード種類：ITF\n";
                }
                else if (in_setBarcode.Kind == 6)
                {
                    strCode = "バーコード種類：QR\n";
                }
                rtnStr = rtnStr + strCode;
                rtnStr = rtnStr + "左上の位置X：" + in_setBarcode.pointX.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_setBarcode.pointY.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置X：" + in_setBarcode.pointX_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_setBarcode.pointY_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置X：" + in_setBarcode.pointX_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置Y：" + in_setBarcode.pointY_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "高さ：" + in_setBarcode.barHeight.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "最小幅：" + in_setBarcode.ModuleWidth.ToString("#0.000") + "mm\n";
                rtnStr = rtnStr + "キャラクタ間ギャップ：" + in_setBarcode.CharacterGap.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "太細エレメント比：" + in_setBarcode.ElementRatio.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "クワイエットゾーン幅：" + in_setBarcode.QuietZone.ToString("#0.00") + "mm\n";

                if (in_setBarcode.DspOcr == true)
                {
                    rtnStr = rtnStr + "OCR文字印字：有り\n";
                }
                else
                {
                    rtnStr = rtnStr + "OCR文字印字：無し\n";
                }

                if (in_setBarcode.Landscape == 0)
                {
                    rtnStr = rtnStr + "紙向き：上\n";
                }
                else if (in_setBarcode.Landscape == 1)
                {
                    rtnStr = rtnStr + "紙向き：下\n";
                }
                else if (in_setBarcode.Landscape == 2)
                {
                    rtnStr = rtnStr + "紙向き：縦(左向き)\n";
                }
                else if (in_setBarcode.Landscape == 3)
                {
                    rtnStr = rtnStr + "紙向き：縦(右向き)\n";
                }

                // For Kind 0, the data comes from the index arrays zip and adr. GetZipAdr also
                // builds the final zip and address text, which is shown on its own line.
                if (in_setBarcode.Kind == 0)
                {
                    int iCnt;
                    int iCnt2;
                    string strZip;
                    string strAdr;
                    for (iCnt = 0; iCnt < in_setBarcode.zip.Length; iCnt++)
                    {
                        // An index of -1 adds only a space. Otherwise the value comes from the
                        // Kotei label at that index when labelPat is 1, or from dbKojinData at row
                        // dbNum when dbNum is 0 or more; a space follows each value.
                        iCnt2 = in_setBarcode.zip[iCnt];
                        if (iCnt2 == -1)
                        {
                            strCode = strCode + " ";
                        }
                        else
                        {
                            // With labelPat not 1 and dbNum below 0, no value is added for that
                            // index, only the space.
                            if (in_setBarcode.labelPat == 1)
                            {
                                strCode = strCode + My.MyClass.objSetDataKotei[iCnt2].sData;
                            }
                            else if (My.MyClass.dbNum >= 0)
                            {
                                strCode = strCode + My.MyClass.dbKojinInput.dbKojinData[My.MyClass.dbNum, iCnt2];
                            }
                            strCode = strCode + " ";
                        }
                    }
                    for (iCnt = 0; iCnt < in_setBarcode.adr.Length; iCnt++)
                    {
                        iCnt2 = in_setBarcode.adr[iCnt];
                        if (iCnt2 == -1)
                        {
                            strCode = strCode + " ";
                        }
                        else
                        {
                            if (in_setBarcode.labelPat == 1)
                            {
                                strCode = strCode + My.MyClass.objSetDataKotei[iCnt2].sData;
                            }
                            else if (My.MyClass.dbNum >= 0)
                            {
                                strCode = strCode + My.MyClass.dbKojinInput.dbKojinData[My.MyClass.dbNum, iCnt2];
                            }
                            strCode = strCode + " ";
                        }
                    }
                    rtnStr = rtnStr + "データ：" + strCode + "\n";
                    // dbNum is passed so GetZipAdr can work from the same data row used above.
                    My.MyClass.GetZipAdr(in_setBarcode, out strZip, out strAdr, My.MyClass.dbNum);
                    rtnStr = rtnStr + "バーコード作成データ：" + strZip + " " + strAdr;
                }
                else
                {
                    // Every kind other than 0 shows its BarText as the data.
                    strCode = in_setBarcode.BarText;
                    rtnStr = rtnStr + "データ：" + strCode + "\n";
                }
                rtnStr = rtnStr + "印刷順番：" + (in_setBarcode.PrintNum + 1).ToString() + "番目\n";
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInfo-3", ex.Message, MessageBoxIcon.Error);
            }
            return rtnStr;
        }

        /// <summary>
        /// Public hover text for an image: name, original size in mm and dots from the image's own
        /// AppConfig, position, on-screen size, resolution, scale factors and print order.
        /// </summary>
        public string LabelInfo(My.setImage in_SetImage)
        {
            string rtnStr = "";
            try
            {
                rtnStr = "画像名：" + in_SetImage.str + "\n";
                rtnStr = rtnStr + "元画像サイズX：" + in_SetImage.AppConfig.PaperSizeX.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "元画像サイズY：" + in_SetImage.AppConfig.PaperSizeY.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "元画像サイズX：" + in_SetImage.AppConfig.RealPaperSizeX.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "元画像サイズY：" + in_SetImage.AppConfig.RealPaperSizeY.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "左上の位置X：" + in_SetImage.pointX.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_SetImage.pointY.ToString("#0.00") + "mm\n";
                rtnStr = rtnStr + "左上の位置X：" + in_SetImage.pointX_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "左上の位置Y：" + in_SetImage.pointY_dot.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置X：" + in_SetImage.pointX_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "右下の位置Y：" + in_SetImage.pointY_dot_.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "画面上の画像サイズX：" + in_SetImage.pointWidth.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "画面上の画像サイズY：" + in_SetImage.pointHeight.ToString("#0.00") + "dot\n";
                rtnStr = rtnStr + "解像度：" + in_SetImage.AppConfig.ResoX.ToString("#0.00") + "dpi\n";
                rtnStr = rtnStr + "元画像からの倍率X：" + in_SetImage.nowRatioX.ToString("#0.00") + "倍\n";
                rtnStr = rtnStr + "元画像からの倍率Y：" + in_SetImage.nowRatioY.ToString("#0.00") + "倍\n";
                rtnStr = rtnStr + "印刷順番：" + (in_SetImage.PrintNum + 1).ToString() + "番目\n";
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInfo-4", ex.Message, MessageBoxIcon.Error);
            }
            return rtnStr;

        }

        /// <summary>
        /// Reports whether the in-place editor is open (a picked label with bFlag set). Public so
        /// other code can ask before acting on the surface.
        /// </summary>
        public bool ChkLabelInputNow()
        {
            bool myBool = false;
            try
            {
                if (pri_objInfo != null)
                {
                    if (pri_objInfo.bFlag)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }
            return myBool;
        }

        /// <summary>
        /// Opens a RichTextBox over a Kotei label on pic so its text can be edited in place. iPat
        /// tracks how far setup got (1 created, 2 added to pic, 3 tooltip made) so the catch block
        /// undoes the right steps. bFlag is set only at the end, so a failed setup never leaves the
        /// editor marked as open.
        /// </summary>
        private void LabelInput()
        {
            int iPat = 0;
            try
            {

                // Needs a label picked by GetMouseLabelClick, no editor already open, a Kotei
                // label (iKojinCom 1), and no date format on that label; otherwise nothing
                // happens.
                if (pri_objInfo == null)
                {
                    return;
                }
                if (pri_objInfo.bFlag)
                {
                    return;
                }
                if (pri_objInfo.iKojinCom == 0)
                {
                    return;
                }
                // The date format test reads the label at the recorded index before the Checked
                // swap below, so it applies to the clicked label.
                if (My.MyClass.objSetDataKotei[pri_objInfo.iCnt].sYmdFmt != "")
                {
                    return;
                }

                int cnt;
                // If the clicked label is no longer Checked (for example, toggled off with Ctrl),
                // the editor moves to the first Checked Kotei label instead; with none checked,
                // the method returns.
                if (My.MyClass.objSetDataKotei[pri_objInfo.iCnt].Checked == false)
                {
                    for (cnt = 0; cnt < My.MyClass.objSetDataKotei.Length; cnt++)
                    {
                        if (My.MyClass.objSetDataKotei[cnt].Checked)
                        {
                            pri_objInfo.SetData = My.MyClass.objSetDataKotei[cnt];
                            pri_objInfo.bFlag = false;
                            pri_objInfo.iKojinCom = 1;
                            pri_objInfo.iCnt = cnt;
                            break;
                        }
                    }
                    if (cnt == My.MyClass.objSetDataKotei.Length)
                    {
                        return;
                    }
                }
                // The main menu rows, the toolbar and the label form stay disabled until
                // LabelDispose, or a failed setup, turns them back on.
                WhenRichTextBoxObjectEnabled(false);

                pri_objInfo.txt = new RichTextBox();
                My.setData SetData = My.MyClass.objSetDataKotei[pri_objInfo.iCnt];
                // From here on, a failure disposes the new box.
                iPat = 1;
                pri_objInfo.txt.Name = "txt";
                pri_objInfo.txt.Enabled = true;
                pri_objInfo.txt.Visible = true;
                pri_objInfo.txt.ImeMode = System.Windows.Forms.ImeMode.NoControl;

                pri_objInfo.txt.MaxLength = 1024;
                pri_objInfo.txt.ScrollBars = RichTextBoxScrollBars.None;
                pri_objInfo.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
                pri_objInfo.txt.Multiline = true;

                // Only ManualChg labels follow their TextAlign: 3 Left, 4 Center, 5 Right; any
                // other value falls back to Left.
                if (SetData.ManualChg)
                {
                    switch (SetData.TextAlign)
                    {
                        case 3:
                            pri_objInfo.txt.SelectionAlignment = HorizontalAlignment.Left;
                            break;
                        case 4:
                            pri_objInfo.txt.SelectionAlignment = HorizontalAlignment.Center;
                            break;
                        case 5:
                            pri_objInfo.txt.SelectionAlignment = HorizontalAlignment.Right;
                            break;
                        default:
                            pri_objInfo.txt.SelectionAlignment = HorizontalAlignment.Left;
                            break;
                    }
                }

                // Mode 0 sizes the box from the label's current text before the font is set.
                RichTextBoxSizeChange(SetData.sData, 0);

                FontStyle styleFont;
                styleFont = FontStyle.Regular;

                // The font size is divided by the display ratio so the editor text matches the
                // scaled preview. GetRichTextBoxSize and LabelDispose build the font the same way.
                pri_objInfo.txt.Font = new Font(SetData.fontName, SetData.fontSize / (float)My.MyClass.FrmLabelObj.pub_myGraph.GetDsplayRatio(), styleFont, GraphicsUnit.Point, 128);

                int iPatternX;
                int iPatternY;

                // For TateYoko labels, an editor that would overflow pic's right or bottom edge is
                // moved to 0 on that axis. For example, with pic 480 wide, a label at X 400 and a
                // 120-wide box: 520 > 480, so X becomes 0.
                if (SetData.TateYoko)
                {
                    if (pic.Width < (pri_objInfo.SetData.pointX_dot + pri_objInfo.txt.Size.Width))
                    {
                        iPatternX = 0;
                    }
                    else
                    {
                        iPatternX = (int)pri_objInfo.SetData.pointX_dot;
                    }
                    if (pic.Height < (pri_objInfo.SetData.pointY_dot + pri_objInfo.txt.Size.Height))
                    {
                        iPatternY = 0;
                    }
                    else
                    {
                        iPatternY = (int)pri_objInfo.SetData.pointY_dot;
                    }
                }
                else
                {
                    iPatternX = (int)pri_objInfo.SetData.pointX_dot;
                    iPatternY = (int)pri_objInfo.SetData.pointY_dot;
                }
                // Other labels always open at the label's top-left, even if the box overflows.
                pri_objInfo.txt.Location = new Point(iPatternX, iPatternY);

                pri_objInfo.txt.Parent = pic;

                pri_objInfo.txt.BackColor = Color.FromArgb(128, 255, 255);
                // WordWrap off means lines break only on Enter, which is what the size
                // calculation, counting newlines, assumes.
                pri_objInfo.txt.WordWrap = false;


                pri_objInfo.txt.Text = My.MyClass.objSetDataKotei[pri_objInfo.iCnt].sData;
                // The caret starts at the end of the text.
                pri_objInfo.txt.SelectionStart = pri_objInfo.txt.Text.Length;
                My.MyClass.FrmDesignObj.pic.Controls.Add(pri_objInfo.txt);
                iPat = 2;

                // Double click and the End key commit through LabelSet; Escape closes without
                // writing; Return grows the box. The tooltip text describes these keys for the
                // user.
                pri_objInfo.txt.DoubleClick += txt_InputEnd;
                pri_objInfo.txt.KeyDown += txt_KeyDown;
                pri_objInfo.txt.KeyUp += txt_KeyUp;
                pri_objInfo.ToolTip = new ToolTip();
                iPat = 3;
                pri_objInfo.ToolTip.SetToolTip(pri_objInfo.txt, "入力後、マウスダブルクリックかEnterキーで確定。ENDキーで変更取消");
                // From here on, ChkLabelInputNow is true and the mouse handlers ignore the surface
                // until LabelDispose clears the flag.
                pri_objInfo.bFlag = true;
                pri_objInfo.txt.Focus();
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelInput", "", MessageBoxIcon.Error);
                WhenRichTextBoxObjectEnabled(true);

                // Undoes only the step matching the stage reached. pri_objInfo is then cleared, so
                // another edit needs a fresh click on the label.
                if (iPat == 1)
                {
                    pri_objInfo.txt.Dispose();
                }
                if (iPat == 2)
                {
                    My.MyClass.FrmDesignObj.pic.Controls.Remove(pri_objInfo.txt);
                }
                if (iPat == 3)
                {
                    pri_objInfo.ToolTip.Dispose();
                }
                pri_objInfo.ToolTip = null;
                pri_objInfo.txt = null;
                pri_objInfo.SetData = null;
                pri_objInfo = null;
            }
        }

        /// <summary>
        /// Double click commits the text and records an undo snapshot.
        /// </summary>
        private void txt_InputEnd(System.Object sender, System.EventArgs e)
        {
            LabelSet();
            My.HistoryManagement.MakeObjHistory();
        }

        /// <summary>
        /// Escape closes the editor through LabelDispose(1), which skips the ratio recalculation
        /// and does not write the text back. Return grows the box by one line height measured on
        /// "0" (mode 1) before the new line appears.
        /// </summary>
        private void txt_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            My.MyClass.ImmGetOpenStatus(pri_objInfo.txt);
            // The ImmGetOpenStatus result is not used on key down.
            if (e.KeyCode == Keys.Escape)
            {
                try
                {
                    LabelDispose(1);
                }
                catch (Exception ex)
                {
                    My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.txt_KeyDown", "", MessageBoxIcon.Error);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // The text passed is a one-character sample used only for measuring a single
                // line's height.
                RichTextBoxSizeChange("0", 1);
            }
        }

        /// <summary>
        /// Commits on End, and otherwise resizes the box to fit the current text with mode 2.
        /// Whether ImmGetOpenStatus returns true decides which keys remeasure.
        /// </summary>
        private void txt_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            bool myBool;
            myBool = My.MyClass.ImmGetOpenStatus(pri_objInfo.txt);
            // End commits the same way a double click does, including the history snapshot.
            if (e.KeyCode == Keys.End)
            {
                LabelSet();
                My.HistoryManagement.MakeObjHistory();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            // When ImmGetOpenStatus is true, a Return only remeasures when the text does not end
            // with a newline.
            if (e.KeyCode == Keys.Return)
            {
                if (myBool == true)
                {
                    if (pri_objInfo.txt.Text.Substring(pri_objInfo.txt.Text.Length - 1) != "\n")
                    {
                        RichTextBoxSizeChange(pri_objInfo.txt.Text, 2);
                    }
                }
            }
            else if (e.KeyCode == Keys.Back)
            {
                // Backspace always remeasures, so a removed line shrinks the box.
                RichTextBoxSizeChange(pri_objInfo.txt.Text, 2);
            }
            else
            {
                // Other keys remeasure only when ImmGetOpenStatus returns false.
                if (myBool == false)
                {
                    RichTextBoxSizeChange(pri_objInfo.txt.Text, 2);
                }
            }
        }

        /// <summary>
        /// Turns on or off the first item of each of the first 20 main menu rows, the main toolbar
        /// and the label form together, so nothing else can change the labels while the editor is
        /// open.
        /// </summary>
        private void WhenRichTextBoxObjectEnabled(bool in_pat)
        {
            int cnt;
            // The count of 20 rows is fixed here; pub_menuItem must have at least that many rows.
            for (cnt = 0; cnt < 20; cnt++)
            {
                My.MyClass.FrmObj.pub_menuItem[cnt, 0].Enabled = in_pat;
            }
            My.MyClass.FrmObj.toolStrip.Enabled = in_pat;
            My.MyClass.FrmLabelObj.Enabled = in_pat;
        }

        /// <summary>
        /// Measures text with the editor's font on pic's Graphics. Any exception, for example an
        /// index that has become invalid, returns a size of 0x0.
        /// </summary>
        private SizeF GetRichTextBoxSize(string in_str)
        {
            SizeF sizeF;
            sizeF = new SizeF(0f, 0f);
            try
            {
                My.setData SetData;
                SetData = My.MyClass.objSetDataKotei[pri_objInfo.iCnt];

                Graphics g;
                g = Graphics.FromHwnd(My.MyClass.FrmDesignObj.pic.Handle);

                FontStyle styleFont = FontStyle.Regular;

                Font myFont = new Font(SetData.fontName, (float)SetData.fontSize / (float)My.MyClass.FrmLabelObj.pub_myGraph.GetDsplayRatio(), styleFont, GraphicsUnit.Point, 128);

                // A trailing newline gets a "0" added so the empty last line still counts toward
                // the height, and empty text is measured as "0" so the box never collapses.
                if (in_str.EndsWith("\n"))
                {
                    in_str = in_str + "0";
                }
                else if (in_str.Length == 0)
                {
                    in_str = "0";
                }
                sizeF = g.MeasureString(in_str, myFont);
            }
            catch
            {
            }
            return sizeF;
        }

        /// <summary>
        /// Sizes the editor box. Modes 0 and 2 fit it to in_str: measured width + 15, and measured
        /// height + 5 px per line, counting newlines + 1. For example, "AB\nCD" measuring 40x30
        /// gives 55x40. Mode 1 keeps the width and adds one measured line height + 5 to the current
        /// height. Other modes change nothing.
        /// </summary>
        private void RichTextBoxSizeChange(string in_str, int in_pat)
        {

            My.setData SetData;
            SetData = My.MyClass.objSetDataKotei[pri_objInfo.iCnt];

            SizeF stringSize = GetRichTextBoxSize(in_str);

            int iCnt;
            int iSw;

            // Mode 0 is used when the editor opens and mode 2 while typing; both run the same
            // calculation.
            if (in_pat == 0)
            {
                iSw = 0;
                for (iCnt = 0; iCnt < in_str.Length; iCnt++)
                {
                    if (in_str.Substring(iCnt, 1) == "\n")
                    {
                        iSw = iSw + 1;
                    }
                }
                iSw++;
                pri_objInfo.txt.Size = new Size((int)stringSize.Width + 15, (int)stringSize.Height + 5 * iSw);
            }
            else if (in_pat == 1)
            {
                // Used on Return so the box already has room for the new line when the key up
                // remeasures.
                pri_objInfo.txt.Size = new Size(
                    pri_objInfo.txt.Size.Width,
                    pri_objInfo.txt.Size.Height + (int)stringSize.Height + 5);
            }
            else if (in_pat == 2)
            {
                iSw = 0;
                for (iCnt = 0; iCnt < in_str.Length; iCnt++)
                {
                    if (in_str.Substring(iCnt, 1) == "\n")
                    {
                        iSw = iSw + 1;
                    }
                }
                iSw++;
                pri_objInfo.txt.Size = new Size((int)stringSize.Width + 15, (int)stringSize.Height + 5 * iSw);
            }
        }

        /// <summary>
        /// Closes the editor. With in_pat 0 (commit), labels that are not ManualChg, or that lack
        /// LabelSizeChange, first get lineRituX and lineRituY recomputed from the edited text.
        /// Every call then removes the box, disposes its tooltip, clears bFlag and re-enables the
        /// menus, toolbar and label form. pri_objInfo itself is kept, so Enter or a double click
        /// can reopen the same label.
        /// </summary>
        private void LabelDispose(int in_pat)
        {
            SizeF stringSize;
            string strText;
            My.setData SetData;
            SetData = My.MyClass.objSetDataKotei[pri_objInfo.iCnt];
            if (in_pat == 0)
            {
                // The || means a label is skipped only when it is both ManualChg and has
                // LabelSizeChange.
                if (SetData.ManualChg == false || SetData.LabelSizeChange == false)
                {
                    strText = pri_objInfo.txt.Text;
                    // Vertical text is measured with DirectionVertical and a layout width of
                    // 10000, so the measurement is not wrapped.
                    if (SetData.TateYoko == true)
                    {
                        Graphics g;
                        g = Graphics.FromHwnd(My.MyClass.FrmDesignObj.pic.Handle);
                        FontStyle styleFont;
                        styleFont = FontStyle.Regular;
                        Font myFont;
                        myFont = new Font(SetData.fontName, (float)SetData.fontSize / (float)My.MyClass.FrmLabelObj.pub_myGraph.GetDsplayRatio(), styleFont, GraphicsUnit.Point, 128);
                        StringFormat strTateFmt;
                        strTateFmt = new StringFormat();
                        strTateFmt.FormatFlags = StringFormatFlags.DirectionVertical;

                        stringSize = g.MeasureString(strText, myFont, 10000, strTateFmt);
                    }
                    else
                    {

                        // Horizontal text with a NumberFormat is measured as it will be displayed,
                        // for example "1234.5" with "#,##0" as "1,235". Text that does not convert
                        // as a number is measured unchanged.
                        if (SetData.NumberFormat != "")
                        {
                            try
                            {
                                strText = Convert.ToDouble(pri_objInfo.txt.Text).ToString(SetData.NumberFormat);
                            }
                            catch
                            {
                            }
                        }

                        stringSize = GetRichTextBoxSize(strText);

                    }
                    // The ratios map the measured text size onto the label's box. For example, a
                    // box 200 dots wide with text measuring 100 gives a lineRituX of 2.
                    SetData.lineRituX = (SetData.pointX_dot_ - SetData.pointX_dot) / stringSize.Width;
                    SetData.lineRituY = (SetData.pointY_dot_ - SetData.pointY_dot) / stringSize.Height;
                }
            }

            // txt is hidden and detached from pic but not disposed.
            My.MyClass.FrmDesignObj.pic.Controls.Remove(pri_objInfo.txt);
            pri_objInfo.ToolTip.Dispose();
            pri_objInfo.ToolTip = null;
            pri_objInfo.txt.Visible = false;
            pri_objInfo.bFlag = false;
            WhenRichTextBoxObjectEnabled(true);
        }

        /// <summary>
        /// Writes the edited text back into the Kotei label, then closes the editor in commit mode.
        /// A wait cursor is shown during the work and always restored in finally.
        /// </summary>
        private void LabelSet()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The text is stored before LabelDispose runs, so it is kept even if the closing
                // steps throw.
                My.MyClass.objSetDataKotei[pri_objInfo.iCnt].sData = pri_objInfo.txt.Text;
                LabelDispose(0);
                frmLabel.ToolUpdateButtonEnabled();
            }
            catch (Exception ex)
            {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.LabelSet", "", MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Prints to the console. Each call also adds another console TraceListener to
        /// Debug.Listeners and turns on AutoFlush, so the listener count grows with every call.
        /// </summary>
        public void DebugPrint(string in_str)
        {
            System.Diagnostics.Debug.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(System.Console.Out));
            System.Diagnostics.Debug.AutoFlush = true;
            Console.WriteLine(in_str);
        }

        /// <summary>
        /// Editing state for one picked label, shared by GetMouseLabelClick, LabelInput and the
        /// editor's event handlers.
        /// </summary>
        private class objInfo
        {
            public My.setData SetData;
            public RichTextBox txt;
            public ToolTip ToolTip;
            /// <summary>
            /// 0 when picked from objSetDataKojin, 1 from objSetDataKotei; iCnt is the index in
            /// that array.
            /// </summary>
            public int iKojinCom;
            public int iCnt;
            /// <summary>
            /// True only while the RichTextBox editor is open on pic.
            /// </summary>
            public bool bFlag;
        }

    }
}
