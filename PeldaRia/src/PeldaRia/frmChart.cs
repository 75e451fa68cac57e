/*
 * Edits one chart setting on a working copy and writes it back into the shared chart array. When
 * the form loads, it fills that copy either with defaults for a new chart or from the chart at
 * pub_iIndex, then copies its values into controls that InitializeComponent builds in code. The
 * colour, font and data-point controls change the copy or the pri_Data list as the user works.
 * Only btnSet_Click checks the name, reads every control back, and then appends to or overwrites
 * My.MyClass.objSetChart. pub_iPat and pub_iIndex must be set before the form is shown, because
 * frmChart_Load reads them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace PeldaRia
{
    /// <summary>
    /// ﾁｬｰﾄの登録・ﾌﾟﾛﾊﾟﾃｨ。pub_iPat 0＝新規（objSetChart に追加）、1＝objSetChart[pub_iIndex] の更新。
    /// 編集は pri_SetChart（写し）に対して行い、設定ﾎﾞﾀﾝで書き戻す。
    /// </summary>
    public class frmChart : Form
    {
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtX;
        private System.Windows.Forms.TextBox txtY;
        private System.Windows.Forms.TextBox txtSizeX;
        private System.Windows.Forms.TextBox txtSizeY;
        private System.Windows.Forms.CheckBox chkIs3D;
        private System.Windows.Forms.ComboBox cmbOutBackColor;
        private System.Windows.Forms.ComboBox cmbInBackColor;
        private System.Windows.Forms.CheckBox chkIsTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.ComboBox cmbTitlePoint;
        private System.Windows.Forms.TextBox txtTitleOffSet;
        private System.Windows.Forms.ComboBox cmbTitleTextStyle;
        private System.Windows.Forms.ComboBox cmbTitleBackColor;
        private System.Windows.Forms.ComboBox cmbTitleForeColor;
        private System.Windows.Forms.Button btnTitleFont;
        private System.Windows.Forms.CheckBox chkIsLegend;
        private System.Windows.Forms.TextBox txtLegend;
        private System.Windows.Forms.ComboBox cmbLegendBackColor;
        private System.Windows.Forms.ComboBox cmbLegendBorderColor;
        private System.Windows.Forms.TextBox txtLegendShadow;
        private System.Windows.Forms.Button btnLegendTitleFont;
        private System.Windows.Forms.Button btnLegendFont;
        private System.Windows.Forms.ComboBox cmbChartType;
        private System.Windows.Forms.ComboBox cmbDspKind;
        private System.Windows.Forms.ComboBox cmbSeriesBackColor;
        private System.Windows.Forms.ComboBox cmbSeriesBorderColor;
        private System.Windows.Forms.CheckBox chkUseBaseColor;
        private System.Windows.Forms.Button btnSeriesFont;
        private System.Windows.Forms.ListBox lstData;
        private System.Windows.Forms.ComboBox cmbSetKind;
        private System.Windows.Forms.ComboBox cmbSetKindIndex;
        private System.Windows.Forms.ComboBox cmbDataBackColor;
        private System.Windows.Forms.ComboBox cmbDataBorderColor;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnChg;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnEnd;

        /// <summary>
        /// Read in frmChart_Load and btnSet_Click, so it has to be set before Show: 0 appends a new
        /// chart, and any other value updates objSetChart[pub_iIndex].
        /// </summary>
        public int pub_iPat = 0;
        public int pub_iIndex = 0;

        /// <summary>
        /// Created fresh on each load and filled from the controls only in btnSet_Click, so the
        /// shared array is untouched until the set button succeeds.
        /// </summary>
        private My.setChart pri_SetChart;
        /// <summary>
        /// Working list of data points shown in lstData; it is stored into SeriesChartData only
        /// when the set button is pressed.
        /// </summary>
        private System.Collections.Generic.List<My.setChartData> pri_Data = new System.Collections.Generic.List<My.setChartData>();

        public frmChart()
        {
            InitializeComponent();
        }

        #region InitializeComponent
        /// <summary>
        /// Shared placement helper: text is assigned only when non-empty, buttons get height 24 and
        /// all other controls 20, and the control is added straight to the form.
        /// </summary>
        private Control Put(Control in_c, string in_name, string in_text, int in_x, int in_y, int in_w)
        {
            in_c.Name = in_name;
            if (in_text.Length > 0)
            {
                in_c.Text = in_text;
            }
            in_c.Location = new Point(in_x, in_y);
            in_c.Size = new Size(in_w, in_c is Button ? 24 : 20);
            this.Controls.Add(in_c);
            return in_c;
        }

        /// <summary>
        /// Places a 70-pixel label 3 pixels lower so it lines up with the text box, which starts 72
        /// pixels to the right of the label.
        /// </summary>
        private TextBox Txt(string in_lbl, string in_name, int in_x, int in_y, int in_w)
        {
            Put(new Label(), "", in_lbl, in_x, in_y + 3, 70);
            return (TextBox)Put(new TextBox(), in_name, "", in_x + 72, in_y, in_w);
        }

        /// <summary>
        /// Passing null items makes a colour combo whose colour lives in BackColor; any other array
        /// makes a fixed item list.
        /// </summary>
        private ComboBox Cmb(string in_lbl, string in_name, int in_x, int in_y, int in_w, object[] in_items)
        {
            Put(new Label(), "", in_lbl, in_x, in_y + 3, 70);
            ComboBox cmb = (ComboBox)Put(new ComboBox(), in_name, "", in_x + 72, in_y, in_w);
            if (in_items == null)
            {
                // 色ｺﾝﾎﾞ：ｸﾘｯｸで色ﾀﾞｲｱﾛｸﾞ、BackColor が色
                cmb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbColor_MouseDown);
            }
            else
            {
                // DropDownList restricts Text to one of the items, which is what the Enum.Parse
                // calls in btnSet_Click depend on.
                cmb.DropDownStyle = ComboBoxStyle.DropDownList;
                cmb.Items.AddRange(in_items);
            }
            return cmb;
        }

        private CheckBox Chk(string in_name, string in_text, int in_x, int in_y)
        {
            return (CheckBox)Put(new CheckBox(), in_name, in_text, in_x, in_y, 88);
        }

        private Button Btn(string in_name, string in_text, int in_x, int in_y, EventHandler in_click)
        {
            Button btn = (Button)Put(new Button(), in_name, in_text, in_x, in_y, 75);
            btn.Click += in_click;
            return btn;
        }

        /// <summary>
        /// Lays out two columns: chart, title and legend at x=8 and x=150, series and data points
        /// at x=310. btnAdd and btnChg share btnAdd_Click, and the four font buttons share
        /// btnFont_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtName = Txt("名前", "txtName", 8, 8, 120);
            this.chkIs3D = Chk("chkIs3D", "3D表示", 220, 8);
            this.txtX = Txt("X座標(mm)", "txtX", 8, 32, 60);
            this.txtY = Txt("Y座標(mm)", "txtY", 150, 32, 60);
            this.txtSizeX = Txt("幅(mm)", "txtSizeX", 8, 56, 60);
            this.txtSizeY = Txt("高さ(mm)", "txtSizeY", 150, 56, 60);
            this.cmbOutBackColor = Cmb("外背景色", "cmbOutBackColor", 8, 80, 60, null);
            this.cmbInBackColor = Cmb("内背景色", "cmbInBackColor", 150, 80, 60, null);

            this.chkIsTitle = Chk("chkIsTitle", "ﾀｲﾄﾙ表示", 8, 110);
            this.txtTitle = Txt("ﾀｲﾄﾙ", "txtTitle", 8, 134, 202);
            this.cmbTitlePoint = Cmb("位置", "cmbTitlePoint", 8, 158, 60, Enum.GetNames(typeof(Docking)));
            this.txtTitleOffSet = Txt("ｵﾌｾｯﾄ", "txtTitleOffSet", 150, 158, 60);
            this.cmbTitleTextStyle = Cmb("文字ｽﾀｲﾙ", "cmbTitleTextStyle", 8, 182, 60, Enum.GetNames(typeof(TextStyle)));
            this.btnTitleFont = Btn("btnTitleFont", "ﾌｫﾝﾄ", 222, 181, new EventHandler(this.btnFont_Click));
            this.cmbTitleBackColor = Cmb("背景色", "cmbTitleBackColor", 8, 206, 60, null);
            this.cmbTitleForeColor = Cmb("文字色", "cmbTitleForeColor", 150, 206, 60, null);

            this.chkIsLegend = Chk("chkIsLegend", "凡例表示", 8, 236);
            this.txtLegend = Txt("凡例ﾀｲﾄﾙ", "txtLegend", 8, 260, 202);
            this.cmbLegendBackColor = Cmb("背景色", "cmbLegendBackColor", 8, 284, 60, null);
            this.cmbLegendBorderColor = Cmb("枠色", "cmbLegendBorderColor", 150, 284, 60, null);
            this.txtLegendShadow = Txt("影(mm)", "txtLegendShadow", 8, 308, 60);
            this.btnLegendTitleFont = Btn("btnLegendTitleFont", "ﾀｲﾄﾙﾌｫﾝﾄ", 150, 307, new EventHandler(this.btnFont_Click));
            this.btnLegendFont = Btn("btnLegendFont", "ﾌｫﾝﾄ", 230, 307, new EventHandler(this.btnFont_Click));

            this.cmbChartType = Cmb("ｸﾞﾗﾌ種類", "cmbChartType", 310, 8, 130, Enum.GetNames(typeof(SeriesChartType)));
            this.cmbDspKind = Cmb("ﾗﾍﾞﾙ", "cmbDspKind", 310, 32, 130,
                new object[] { "Y軸ﾃﾞｰﾀ", "X軸ﾃﾞｰﾀ", "比率", "平均", "合計", "最大", "最小" });
            this.cmbSeriesBackColor = Cmb("系列色", "cmbSeriesBackColor", 310, 56, 60, null);
            this.cmbSeriesBorderColor = Cmb("系列枠色", "cmbSeriesBorderColor", 310, 80, 60, null);
            this.btnSeriesFont = Btn("btnSeriesFont", "ﾌｫﾝﾄ", 450, 55, new EventHandler(this.btnFont_Click));
            this.chkUseBaseColor = Chk("chkUseBaseColor", "系列色で統一", 450, 80);
            this.chkUseBaseColor.Width = 116;

            this.lstData = (ListBox)Put(new ListBox(), "lstData", "", 310, 110, 250);
            this.lstData.Height = 112;
            this.lstData.SelectedIndexChanged += new System.EventHandler(this.lstData_SelectedIndexChanged);
            this.cmbSetKind = Cmb("ﾃﾞｰﾀ種別", "cmbSetKind", 310, 230, 110, new object[] { "個人ﾗﾍﾞﾙ", "共通ﾗﾍﾞﾙ" });
            this.cmbSetKind.SelectedIndexChanged += new System.EventHandler(this.cmbSetKind_SelectedIndexChanged);
            this.cmbSetKindIndex = Cmb("ﾗﾍﾞﾙ", "cmbSetKindIndex", 310, 254, 176, new object[0]);
            this.cmbDataBackColor = Cmb("色", "cmbDataBackColor", 310, 278, 40, null);
            this.cmbDataBorderColor = Cmb("枠色", "cmbDataBorderColor", 436, 278, 40, null);
            this.btnAdd = Btn("btnAdd", "追加", 310, 306, new EventHandler(this.btnAdd_Click));
            this.btnChg = Btn("btnChg", "変更", 390, 306, new EventHandler(this.btnAdd_Click));
            this.btnDel = Btn("btnDel", "削除", 470, 306, new EventHandler(this.btnDel_Click));

            this.btnSet = Btn("btnSet", "設定", 390, 344, new EventHandler(this.btnSet_Click));
            this.btnEnd = Btn("btnEnd", "終了", 486, 344, new EventHandler(this.btnEnd_Click));
            this.ClientSize = new System.Drawing.Size(572, 376);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ﾁｬｰﾄ登録";
            this.Load += new System.EventHandler(this.frmChart_Load);
            this.Closed += new System.EventHandler(this.frmChart_Closed);
            this.Activated += new System.EventHandler(this.frmChart_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Parses a colour name or value string through the Color type converter, the same
        /// converter ToColorString uses, so stored strings round-trip.
        /// </summary>
        private static Color ToColor(string in_s)
        {
            return (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(in_s);
        }

        private static string ToColorString(ComboBox in_cmb)
        {
            // Colour combos keep their colour in BackColor rather than in a selected item, so this
            // is the value that gets saved.
            return TypeDescriptor.GetConverter(typeof(Color)).ConvertToString(in_cmb.BackColor);
        }

        private static void SetColor(ComboBox in_cmb, string in_s)
        {
            in_cmb.BackColor = ToColor(in_s);
            // ForeColor is set equal to BackColor, so any text is hidden and the combo shows as a
            // plain colour swatch.
            in_cmb.ForeColor = in_cmb.BackColor;
        }

        private void frmChart_Load(object sender, EventArgs e)
        {
            // A new chart keeps the setChart defaults apart from the name and title position set
            // below.
            pri_SetChart = new My.setChart();
            if (this.pub_iPat == 0)
            {
                this.btnSet.Text = "追加";
                // Default name counts the existing charts, e.g. 3 charts already gives "Chart4".
                pri_SetChart.str = "Chart" + (My.MyClass.objSetChart.Length + 1).ToString();
                pri_SetChart.TitlePoint = Docking.Top;
            }
            else
            {
                My.CopyObject.CopyChartObj(My.MyClass.objSetChart[this.pub_iIndex], pri_SetChart, 1);
            }
            My.setChart c = pri_SetChart;
            this.txtName.Text = c.str;
            this.txtX.Text = c.pointX.ToString("#0.00");
            this.txtY.Text = c.pointY.ToString("#0.00");
            this.txtSizeX.Text = c.sizeX.ToString("#0.00");
            this.txtSizeY.Text = c.sizeY.ToString("#0.00");
            this.chkIs3D.Checked = c.Is3D;
            SetColor(this.cmbOutBackColor, c.ChartOutBackColor);
            SetColor(this.cmbInBackColor, c.ChartInBackColor);
            this.chkIsTitle.Checked = c.IsTitle;
            this.txtTitle.Text = c.TitleName;
            // IndexOf matches the enum name against items filled from Enum.GetNames; a value not
            // in the list gives -1, which leaves nothing selected.
            this.cmbTitlePoint.SelectedIndex = this.cmbTitlePoint.Items.IndexOf(c.TitlePoint.ToString());
            this.txtTitleOffSet.Text = c.TitleOffSet.ToString();
            this.cmbTitleTextStyle.SelectedIndex = this.cmbTitleTextStyle.Items.IndexOf(c.TitleTextStyle.ToString());
            SetColor(this.cmbTitleBackColor, c.TitleBackColor);
            SetColor(this.cmbTitleForeColor, c.TitleForeColor);
            this.chkIsLegend.Checked = c.IsLegend;
            this.txtLegend.Text = c.LegendName;
            SetColor(this.cmbLegendBackColor, c.LegendBackColor);
            SetColor(this.cmbLegendBorderColor, c.LegendBorderColor);
            this.txtLegendShadow.Text = c.LegendShadowOffSet.ToString();
            this.cmbChartType.SelectedIndex = this.cmbChartType.Items.IndexOf(c.SeriesChartType.ToString());
            // The enum value is used directly as the list position, so the seven label items must
            // stay in the order of ChartDspKinds values 0 to 6.
            this.cmbDspKind.SelectedIndex = (int)c.SeriesChartDspKind;
            SetColor(this.cmbSeriesBackColor, c.SeriesChartBackColor);
            SetColor(this.cmbSeriesBorderColor, c.SeriesChartBorderColor);
            this.chkUseBaseColor.Checked = c.SeriesUseBaseColor;
            // Data-point colour combos start as Aqua until a list entry is selected.
            SetColor(this.cmbDataBackColor, "Aqua");
            SetColor(this.cmbDataBorderColor, "Aqua");
            // Moving from -1 to 0 fires cmbSetKind_SelectedIndexChanged, which fills
            // cmbSetKindIndex before any data point is shown.
            this.cmbSetKind.SelectedIndex = 0;
            pri_Data.AddRange(c.SeriesChartData);
            DspDataList();
            // Registers the form in the window menu; frmChart_Closed removes it again by the same
            // Text.
            My.MyClass.FrmObj.makeWindowMenu(this);
        }

        private void frmChart_Activated(object sender, EventArgs e)
        {
            My.MyClass.FrmObj.chkWindow(this.Text, null, 1);
        }

        private void frmChart_Closed(object sender, EventArgs e)
        {
            My.MyClass.FrmObj.delWindowMenu(this.Text);
        }

        private void btnEnd_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbColor_MouseDown(object sender, MouseEventArgs e)
        {
            // Opens on any mouse press. The dialog starts at the current colour, and Cancel leaves
            // the combo unchanged.
            ComboBox cmbCol = (ComboBox)sender;
            ColorDialog objColorDialog = new ColorDialog();
            objColorDialog.Color = cmbCol.BackColor;
            if (objColorDialog.ShowDialog() == DialogResult.OK)
            {
                cmbCol.BackColor = objColorDialog.Color;
                cmbCol.ForeColor = objColorDialog.Color;
            }
            objColorDialog.Dispose();
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // Picks the font object by which button was clicked; any sender other than the title,
            // legend-title or legend buttons falls through to the series font.
            My.setChartFont f = sender == btnTitleFont ? pri_SetChart.TitleFont
                : sender == btnLegendTitleFont ? pri_SetChart.LegendTitleFont
                : sender == btnLegendFont ? pri_SetChart.LegendFont : pri_SetChart.SeriesChartFont;
            FontDialog fd = new FontDialog();
            // Builds the style from two flags, e.g. Bold and Italic both true gives Bold|Italic,
            // and both false gives Regular.
            FontStyle fs = (f.Bold ? FontStyle.Bold : FontStyle.Regular) | (f.Italic ? FontStyle.Italic : FontStyle.Regular);
            fd.Font = new Font(f.FontName, f.FontSize, fs);
            if (fd.ShowDialog() == DialogResult.OK)
            {
                f.FontName = fd.Font.Name;
                f.FontSize = fd.Font.Size;
                f.Bold = fd.Font.Bold;
                f.Italic = fd.Font.Italic;
            }
            fd.Dispose();
        }

        /// <summary>
        /// ﾃﾞｰﾀ種別（0 個人ﾗﾍﾞﾙ、1 共通ﾗﾍﾞﾙ）のﾗﾍﾞﾙ一覧。項目 i が SetKindIndex i（0＝なし）
        /// </summary>
        private void cmbSetKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 picks the common labels; 0, or -1 with nothing selected, picks the personal
            // ones.
            My.setData[] objData = this.cmbSetKind.SelectedIndex == 1 ? My.MyClass.objSetDataKotei : My.MyClass.objSetDataKojin;
            this.cmbSetKindIndex.Items.Clear();
            // Item 0 stands for no label, so item i+1 is objData[i] and SetKindIndex is one-based;
            // e.g. 3 labels make 4 items.
            this.cmbSetKindIndex.Items.Add("(なし)");
            for (int i = 0; i < objData.Length; i++)
            {
                this.cmbSetKindIndex.Items.Add(objData[i].str);
            }
            this.cmbSetKindIndex.SelectedIndex = 0;
        }

        private string DataText(My.setChartData in_d)
        {
            My.setData[] objData = in_d.SetKind == 1 ? My.MyClass.objSetDataKotei : My.MyClass.objSetDataKojin;
            // Only 1 to Length maps to a label, e.g. SetKindIndex 2 shows objData[1].str; 0 or an
            // index past the current array shows "(なし)".
            string s = in_d.SetKindIndex > 0 && in_d.SetKindIndex <= objData.Length ? objData[in_d.SetKindIndex - 1].str : "(なし)";
            return (in_d.SetKind == 1 ? "共通:" : "個人:") + s;
        }

        private void DspDataList()
        {
            // Clearing the list resets its selection, which fires lstData_SelectedIndexChanged
            // with -1 and explains the guard there.
            this.lstData.Items.Clear();
            foreach (My.setChartData d in pri_Data)
            {
                this.lstData.Items.Add(DataText(d));
            }
        }

        private void lstData_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstData.SelectedIndex < 0)
            {
                return;
            }
            My.setChartData d = pri_Data[this.lstData.SelectedIndex];
            // Setting the kind first refills cmbSetKindIndex and resets it to 0, so the label
            // index can only be applied after this line.
            this.cmbSetKind.SelectedIndex = d.SetKind == 1 ? 1 : 0;
            // Falls back to "(なし)" when the stored index is beyond the labels that now exist.
            this.cmbSetKindIndex.SelectedIndex = d.SetKindIndex > 0 && d.SetKindIndex < this.cmbSetKindIndex.Items.Count ? d.SetKindIndex : 0;
            SetColor(this.cmbDataBackColor, d.BackColor);
            SetColor(this.cmbDataBorderColor, d.BorderColor);
        }

        /// <summary>
        /// ﾃﾞｰﾀ点の追加（btnAdd）・変更（btnChg）
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            My.setChartData d;
            // Add appends a new entry and then fills it, while Change edits the selected entry and
            // does nothing when none is selected.
            if (sender == btnAdd)
            {
                d = new My.setChartData();
                pri_Data.Add(d);
            }
            else if (this.lstData.SelectedIndex >= 0)
            {
                d = pri_Data[this.lstData.SelectedIndex];
            }
            else
            {
                return;
            }
            // Both values are stored as combo positions: SetKind 0 personal or 1 common, and
            // SetKindIndex one-based with 0 meaning none.
            d.SetKind = this.cmbSetKind.SelectedIndex;
            d.SetKindIndex = this.cmbSetKindIndex.SelectedIndex;
            d.BackColor = ToColorString(this.cmbDataBackColor);
            d.BorderColor = ToColorString(this.cmbDataBorderColor);
            // Rebuilding the list drops the selection, so a further Change needs the entry
            // selected again.
            DspDataList();
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lstData.SelectedIndex >= 0)
            {
                // Removes the entry at the same index as the list line, since lstData is always
                // rebuilt from pri_Data in order.
                pri_Data.RemoveAt(this.lstData.SelectedIndex);
                DspDataList();
            }
        }

        /// <summary>
        /// ﾁｬｰﾄの設定
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                string sName = this.txtName.Text.Trim();
                if (sName.Length == 0)
                {
                    My.MyClass.ExceptionMessageBox(0, "名前は必須です", "frmChart.btnSet_Click", "", MessageBoxIcon.Error);
                    return;
                }
                // 名前は一時画像ﾌｧｲﾙ名になるので重複させない
                for (int i = 0; i < My.MyClass.objSetChart.Length; i++)
                {
                    // In update mode the chart's own slot is skipped, so saving under an unchanged
                    // name is allowed.
                    if ((this.pub_iPat == 0 || i != this.pub_iIndex) && sName == My.MyClass.objSetChart[i].str)
                    {
                        My.MyClass.ExceptionMessageBox(0, "同じ名前のﾁｬｰﾄがあります。名前を変えて下さい", "frmChart.btnSet_Click", "", MessageBoxIcon.Information);
                        return;
                    }
                }
                My.setChart c = pri_SetChart;
                c.pointX = Convert.ToDouble(this.txtX.Text);
                c.pointY = Convert.ToDouble(this.txtY.Text);
                c.sizeX = Convert.ToDouble(this.txtSizeX.Text);
                c.sizeY = Convert.ToDouble(this.txtSizeY.Text);
                c.TitleOffSet = Convert.ToDouble(this.txtTitleOffSet.Text);
                c.LegendShadowOffSet = Convert.ToDouble(this.txtLegendShadow.Text);
                c.str = sName;
                c.Is3D = this.chkIs3D.Checked;
                c.ChartOutBackColor = ToColorString(this.cmbOutBackColor);
                c.ChartInBackColor = ToColorString(this.cmbInBackColor);
                c.IsTitle = this.chkIsTitle.Checked;
                c.TitleName = this.txtTitle.Text;
                // With no selection the previous value on the working copy is kept.
                if (this.cmbTitlePoint.SelectedIndex >= 0)
                {
                    c.TitlePoint = (Docking)Enum.Parse(typeof(Docking), this.cmbTitlePoint.Text);
                }
                if (this.cmbTitleTextStyle.SelectedIndex >= 0)
                {
                    c.TitleTextStyle = (TextStyle)Enum.Parse(typeof(TextStyle), this.cmbTitleTextStyle.Text);
                }
                c.TitleBackColor = ToColorString(this.cmbTitleBackColor);
                c.TitleForeColor = ToColorString(this.cmbTitleForeColor);
                c.IsLegend = this.chkIsLegend.Checked;
                c.LegendName = this.txtLegend.Text;
                c.LegendBackColor = ToColorString(this.cmbLegendBackColor);
                c.LegendBorderColor = ToColorString(this.cmbLegendBorderColor);
                if (this.cmbChartType.SelectedIndex >= 0)
                {
                    c.SeriesChartType = (SeriesChartType)Enum.Parse(typeof(SeriesChartType), this.cmbChartType.Text);
                }
                // Math.Max turns a missing selection (-1) into kind 0.
                c.SeriesChartDspKind = (ChartDspKinds)Math.Max(0, this.cmbDspKind.SelectedIndex);
                c.SeriesChartBackColor = ToColorString(this.cmbSeriesBackColor);
                c.SeriesChartBorderColor = ToColorString(this.cmbSeriesBorderColor);
                c.SeriesUseBaseColor = this.chkUseBaseColor.Checked;
                c.SeriesChartData = pri_Data.ToArray();

                if (this.pub_iPat == 0)
                {
                    // A separate object is filled from the working copy, marked Checked, and
                    // appended by growing the array by one.
                    My.setChart cNew = new My.setChart();
                    My.CopyObject.CopyChartObj(c, cNew, 1);
                    cNew.Checked = true;
                    My.setChart[] objWk = new My.setChart[My.MyClass.objSetChart.Length + 1];
                    My.MyClass.objSetChart.CopyTo(objWk, 0);
                    objWk[objWk.Length - 1] = cNew;
                    My.MyClass.objSetChart = objWk;

                    ///定数の設定
                    My.SetPrintNumber.SetPrintNumPlus();
                    // cNew is already in objSetChart when the print-number calls run around this
                    // assignment.
                    cNew.PrintNum = 0;
                    My.SetPrintNumber.SetPrintNumData();
                }
                else
                {
                    // Overwrites the existing element in place instead of replacing the array
                    // slot.
                    My.CopyObject.CopyChartObj(c, My.MyClass.objSetChart[this.pub_iIndex], 1);
                }

                // The history entry is made after the shared array has changed, so it records the
                // new state.
                My.HistoryManagement.MakeObjHistory();
                //印刷ﾎﾞﾀﾝの状態更新
                frmLabel.ToolUpdateButtonEnabled();
                //描画ﾀｲﾐﾝｸﾞ設定
                My.MyClass.LabelDrawTiming = 1;

                // Only a new chart closes the form; in update mode the form stays open so the user
                // can keep editing and set again.
                if (this.pub_iPat == 0)
                {
                    My.MyClass.WhenMakeNewObjectClosedToUndoMenu();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any failure above, including number parsing, ends up here as an error box
                // instead of closing the form.
                My.MyClass.ExceptionMessageBox(0, ex.Message, "frmChart.btnSet_Click", "", MessageBoxIcon.Error);
            }
        }
    }
}
