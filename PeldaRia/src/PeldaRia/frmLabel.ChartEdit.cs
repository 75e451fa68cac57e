/*
 * Handles a button click that sets chart redraw flags, opens a chart child form and redraws the
 * label bitmap. It also defines Item, which pairs a data value with an id and sorts by the data
 * value.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.OleDb;
using System.Data.Odbc;

namespace PeldaRia
{
    public partial class frmLabel : Form
    {
        /// <summary>
        /// 直接额外按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            frmChart chartForm = new frmChart();

            chartForm.pub_iPat = 1;//1=强制重绘图片===========20240601
            chartForm.pub_iIndex = 0;

            My.MyClass.objSetChart[0].Checked = true;//查看不重置图片的选项
            My.MyClass.LabelDrawTiming = 1;  //重绘中===============20240715

            // The flags above are set before the child form is created and the label bitmap is
            // redrawn.
            My.MyClass.CreateChildForm(chartForm, true, 0);
            My.MyClass.FrmLabelObj.DrawBitmapImage();
        }
        
        public class Item : IComparable
        {
            public int pri_id;
            public int pri_iData;
            public Item(int in_iData,int in_id) {
                pri_id = in_id;
                pri_iData = in_iData;
            }

            /// <summary>
            /// Orders by pri_iData only and ignores pri_id. For example, data 5 against data 3
            /// returns 2, so the first item sorts after the second. A non-Item argument makes the
            /// cast throw.
            /// </summary>
            public int CompareTo(object in_obj) { return this.pri_iData - ((Item)in_obj).pri_iData;}
        }
    }
}
