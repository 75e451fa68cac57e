/*
 * Edits the shared static pub_hLabel object for outlined text: outline thickness and colour,
 * interior fill kind (plain, gradient, hatch or image), and a multi-copy text shadow. The caller
 * must assign pub_hLabel before the form loads, because every method here reads or writes it. Load
 * copies its fields into the controls. Colour, hatch and image picks are written into it at once,
 * while thickness, fill kind, gradient, shadow values and the enabled flag are written only by Set
 * after validation. Closing without a completed Set sets pub_hLabel to null. The designer-wired
 * handlers near the end pass each event to a parameterless or sender-only overload.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia
{
    public partial class frmHemming : Form
    {
        /// <summary>
        /// Static, so the caller and this form share one object. OnPaint and the colour dialog
        /// dereference it, so it must not be null while the form is open.
        /// </summary>
        public static My.hemmingLabel pub_hLabel;
        /// <summary>
        /// Stays 0 until btnSet_Click passes validation and sets it to 1. frmHemming_Closed reads
        /// it to decide whether to keep pub_hLabel.
        /// </summary>
        private int pri_yuko;

        public frmHemming()
        {
            InitializeComponent();
        }

        private void frmHemming_Load()
        {
            // Any failure below is caught at the end. Controls not reached by then keep their
            // designer defaults.
            try {
                chkHemming.Checked = pub_hLabel.yuko;
                // Assigning Checked above raises chkHemming_CheckedChanged only when the value
                // changes. Setting Enabled explicitly also covers the case where the box was
                // already in the right state.
                if (pub_hLabel.yuko) {
                    grpHemming.Enabled = true;
                } else {
                    grpHemming.Enabled = false;
                }
                //枠線＆色
                numUpDown.Value = Convert.ToDecimal(pub_hLabel.outThick);
                // Colours are stored as strings for the Color TypeConverter. A string it cannot
                // convert throws and goes to the catch block.
                cmbWakuColor.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.outColor);
                cmbPaintColor.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor);
                cmbPaintColor1.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor1);
                // The index must be 0 to 4 to match the five designer items, or the setter throws.
                // The combo starts disabled, and radio_CheckedChanged enables it only for the
                // gradient kind.
                cmbPaintGra.SelectedIndex = pub_hLabel.inGradiention;
                cmbPaintGra.Enabled = false;
                //塗りつぶし
                lblHatch.Text = pub_hLabel.inHs.ToString();
                txtImage.Text = pub_hLabel.inFile;
                // Both buttons are disabled first. Checking a radio below raises
                // radio_CheckedChanged, which re-enables the one control that kind uses. An inKind
                // outside 0 to 3 checks no radio and leaves all three disabled.
                btnHatch.Enabled = false;
                btnImage.Enabled = false;
                if (pub_hLabel.inKind == 0) {
                    radioDefault.Checked = true;
                } else if (pub_hLabel.inKind == 1) {
                    radioGra.Checked = true;
                } else if (pub_hLabel.inKind == 2) {
                    radioHatch.Checked = true;
                } else if (pub_hLabel.inKind == 3) {
                    radioImage.Checked = true;
                }
                chkShadow.Checked = pub_hLabel.IsShadow;
                txtShadowCount.Text = pub_hLabel.ShadowCount.ToString();
                cmbShadowColor.BackColor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.ShadowColor);
                // "#0.00" always shows two decimals, for example 3 becomes "3.00" and 0.05 becomes
                // "0.05".
                txtShadowDistance.Text = pub_hLabel.ShadowDistance.ToString("#0.00");
                txtShadowFontDecrement.Text = pub_hLabel.ShadowFontDecrement.ToString("#0.00");
                txtShadowColorDecrement.Text = pub_hLabel.ShadowColorDecrement.ToString("#0.00");
            } catch (Exception ex) {
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmHemming.frmHemming_Load", "", MessageBoxIcon.Error);
            }
        }
        private void frmHemming_Closed()
        {
            // Zero means Set never completed: Cancel, the window's close box, or a close after
            // failed validation.
            if (pri_yuko == 0) {
                pub_hLabel = null;
            }
        }

        private void btnEnd_Click()
        {
            this.Close();
        }
        //-------------------------------------------------------------------------------
        //枠線＆色
        //-------------------------------------------------------------------------------
        private void cmbColor_MouseDown(object sender)
        {
            // The combo's Tag picks which colour it edits: "0" outColor, "1" inColor, "2"
            // inColor1, "3" ShadowColor. The dialog opens on that stored colour, or on black for
            // any other Tag.
            ColorDialog cd = new ColorDialog();

            ComboBox c = (ComboBox)sender;
            cd.AllowFullOpen = true;
            cd.AnyColor = true;
            cd.Color = Color.Black;
            if (c.Tag.ToString() == "0") {
                cd.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.outColor);
            } else if (c.Tag.ToString() == "1") {
                cd.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor);
            } else if (c.Tag.ToString() == "2") {
                cd.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor1);
            } else if (c.Tag.ToString() == "3") {
                cd.Color = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.ShadowColor);
            }
            cd.CustomColors = null;
            cd.FullOpen = false;
            cd.ShowHelp = false;
            cd.SolidColorOnly = false;
            // On OK the combo's BackColor and ForeColor both take the chosen colour. The string
            // form goes straight into pub_hLabel. Cancel changes nothing.
            if (cd.ShowDialog() == DialogResult.OK) {
                c.BackColor = cd.Color;
                c.ForeColor = cd.Color;
                if (c.Tag.ToString() == "0") {
                    pub_hLabel.outColor = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(cd.Color);
                } else if (c.Tag.ToString() == "1") {
                    pub_hLabel.inColor = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(cd.Color);
                } else if (c.Tag.ToString() == "2") {
                    pub_hLabel.inColor1 = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(cd.Color);
                } else if (c.Tag.ToString() == "3") {
                    pub_hLabel.ShadowColor = TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(cd.Color);
                }
            }
            cd.Dispose();

            // inColor and inColor1 feed the hatch preview, so OnPaint is called directly to redraw
            // it at once.
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height)));
        }
        //-------------------------------------------------------------------------------
        //塗りつぶし
        //-------------------------------------------------------------------------------
        private void radio_CheckedChanged(object sender)
        {
            // CheckedChanged fires for both the radio being cleared and the one being set. Reading
            // all four states each time gives the same result in either order.
            if (radioDefault.Checked){
                cmbPaintGra.Enabled = false;
                btnHatch.Enabled = false;
                btnImage.Enabled = false;
            } else if (radioGra.Checked) {
                cmbPaintGra.Enabled = true;
                btnHatch.Enabled = false;
                btnImage.Enabled = false;
            } else if (radioHatch.Checked) {
                cmbPaintGra.Enabled = false;
                btnHatch.Enabled = true;
                btnImage.Enabled = false;
            } else if (radioImage.Checked) {
                cmbPaintGra.Enabled = false;
                btnHatch.Enabled = false;
                btnImage.Enabled = true;
            }
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height)));
        }

        private void chkHemming_CheckedChanged(object sender)
        {
            CheckBox chk = (CheckBox)sender;
            // Disabling the group also disables every nested control, including the shadow
            // settings.
            grpHemming.Enabled = chk.Checked;
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height)));
        }

        private void btnHatch_Click()
        {
            this.OnPaint(new PaintEventArgs(this.CreateGraphics(), new Rectangle(0, 0, this.Width, this.Height)));
            frmHatchStyle frm = new frmHatchStyle();
            // lblHatch holds the HatchStyle name written by Load or by a previous pick, so
            // Enum.Parse turns it back into the value. The static pub_HatchStyle carries it into
            // and out of frmHatchStyle.
            frmHatchStyle.pub_HatchStyle = (System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), lblHatch.Text);
            frm.pub_Color1 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor);
            frm.pub_Color2 = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor1);
            My.MyClass.CreateChildForm(frm, true, 0);
            // Whatever pub_HatchStyle holds after CreateChildForm returns is copied into inHs and
            // the label.
            pub_hLabel.inHs = frmHatchStyle.pub_HatchStyle;
            lblHatch.Text = frmHatchStyle.pub_HatchStyle.ToString();
        }

        private void btnImage_Click()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // A chosen path is written immediately to both the read-only box and inFile.
            ofd.InitialDirectory = My.MyClass.PersonalFolder + "Image\\";
            ofd.Filter = "image files (*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.wmf;*.emf)|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.wmf;*.emf|All files (*.*)|*.*";
            ofd.RestoreDirectory = false;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                txtImage.Text = ofd.FileName;
                pub_hLabel.inFile = ofd.FileName;
            }
            ofd.Dispose();
        }
        //-------------------------------------------------------------------------------
        //影付き
        //-------------------------------------------------------------------------------
        private void chkShadow_CheckedChanged(object sender)
        {
            CheckBox chkS = (CheckBox)sender;
            // Only fires on a change, so Load's assignment of IsShadow updates the group only when
            // the checked state actually flips.
            grpShadow.Enabled = chkS.Checked;
        }
        //-------------------------------------------------------------------------------
        //設定
        //-------------------------------------------------------------------------------
        private void btnSet_Click()
        {
            // These are written before validation, so they stay in pub_hLabel even when Set is
            // rejected below. If no radio is checked, inKind is left unchanged.
            pub_hLabel.outThick = (double)numUpDown.Value;
            pub_hLabel.inGradiention = cmbPaintGra.SelectedIndex;
            if (radioDefault.Checked) {
                pub_hLabel.inKind = 0;
            } else if (radioGra.Checked) {
                pub_hLabel.inKind = 1;
            } else if (radioHatch.Checked) {
                pub_hLabel.inKind = 2;
            } else if (radioImage.Checked) {
                pub_hLabel.inKind = 3;
            }
            pub_hLabel.IsShadow = chkShadow.Checked;
            // Text that fails to convert, including an empty box, does not block Set. The box text
            // and field are replaced with a fallback instead.
            try {
                pub_hLabel.ShadowCount = Convert.ToInt32(txtShadowCount.Text.Trim());
            } catch {
                txtShadowCount.Text = "1";
                pub_hLabel.ShadowCount = 1;
            }
            try {
                pub_hLabel.ShadowDistance = Convert.ToDouble(txtShadowDistance.Text.Trim());
            } catch {
                txtShadowDistance.Text = "3.00";
                pub_hLabel.ShadowDistance = 3;
            }
            try {
                pub_hLabel.ShadowFontDecrement = Convert.ToDouble(txtShadowFontDecrement.Text.Trim());
            } catch {
                txtShadowFontDecrement.Text = "0.00";
                pub_hLabel.ShadowFontDecrement = 0.05;
            }
            try {
                pub_hLabel.ShadowColorDecrement = Convert.ToDouble(txtShadowColorDecrement.Text.Trim());
            } catch {
                txtShadowColorDecrement.Text = "0.05";
                pub_hLabel.ShadowColorDecrement = 0.05;
            }

            // Each shadow copy shrinks the font by ShadowFontDecrement, and the factor must stay
            // above zero. For example, count 4 with 0.2 gives 0.2 and passes, while count 5 gives
            // 0 and is rejected. The return leaves the form open with pri_yuko still 0.
            if ((1 - pub_hLabel.ShadowFontDecrement * pub_hLabel.ShadowCount) <= 0) {
                My.MyClass.ExceptionMessageBox(0, "影の数とフォント減衰率が最少で0以下にならないようにして下さい", "frmHemming.btnSet_Click", "", MessageBoxIcon.Error);
                return;
            }
            // The same limit applies to the shadow colour decrement, with the same count.
            if ((1 - pub_hLabel.ShadowColorDecrement * pub_hLabel.ShadowCount) <= 0) {
                My.MyClass.ExceptionMessageBox(0, "影の数と影色減衰率が最少で0以下にならないようにして下さい", "frmHemming.btnSet_Click", "", MessageBoxIcon.Error);
                return;
            }

            // The enabled flag is stored only after validation, and pri_yuko is set before Close
            // so frmHemming_Closed keeps pub_hLabel.
            pub_hLabel.yuko = chkHemming.Checked;
            pri_yuko = 1;
            this.Close();
        }
        //-------------------------------------------------------------------------------
        //描画
        //-------------------------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draws on picHatch's own surface instead of e.Graphics. The preview is filled with a
            // HatchBrush using inHs, inColor as foreground and inColor1 as background. It runs on
            // every form paint and on each direct call from the handlers.
            Graphics g = this.picHatch.CreateGraphics();
            System.Drawing.Drawing2D.HatchBrush hb = new System.Drawing.Drawing2D.HatchBrush(
                                                            pub_hLabel.inHs,
                                                            (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor),
                                                            (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(pub_hLabel.inColor1));
            g.FillRectangle(hb, new Rectangle(0, 0, picHatch.Width, picHatch.Height));
            hb.Dispose();
            g.Dispose();
            base.OnPaint(e);
        }

        private void frmHemming_Load(object sender, EventArgs e)
        {
            // This wrapper and the ones below are the designer-wired signatures. Each simply
            // forwards to its overload.
            frmHemming_Load();
        }

        private void frmHemming_Closed(object sender, EventArgs e)
        {
            frmHemming_Closed();
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            btnEnd_Click();
        }

        private void cmbColor_MouseDown(object sender, MouseEventArgs e)
        {
            cmbColor_MouseDown(sender);
        }

        private void radio_CheckedChanged(object sender, EventArgs e)
        {
            radio_CheckedChanged(sender);
        }

        private void chkHemming_CheckedChanged(object sender, EventArgs e)
        {
            chkHemming_CheckedChanged(sender);
        }

        private void btnHatch_Click(object sender, EventArgs e)
        {
            btnHatch_Click();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            btnImage_Click();
        }

        private void chkShadow_CheckedChanged(object sender, EventArgs e)
        {
            chkShadow_CheckedChanged(sender);
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            btnSet_Click();
        }
    }
}
