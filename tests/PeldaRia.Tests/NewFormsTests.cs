/*
 * Opens each property dialog on a single object, sets its private controls through reflection and
 * fires its private click handlers directly. The test then asserts on the edited object's fields
 * rather than on the dialog. Ctl and Press are the two reflection helpers all four tests use. Each
 * test first calls Job.Main and puts its object into the matching MyClass array, because the
 * dialogs are handed an index or the object itself. The last test copies a saved project with
 * frmProCopy and checks the new folder, the project's file names and the project list.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// The property dialogs of images, barcodes and charts write what is set in their controls
    /// back into the object they edit; the project copy dialog copies a project folder.
    /// </summary>
    [Collection("MyClass")]
    public class NewFormsTests
    {
        /// <summary>
        /// Reads a private instance field by name, such as a designer control. An unknown name
        /// makes GetField return null, so the call then throws a NullReferenceException.
        /// </summary>
        internal static T Ctl<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        /// <summary>
        /// Calls a private (object, EventArgs) handler with EventArgs.Empty. The sender is null
        /// unless one is given, as btnAdd is in the chart test.
        /// </summary>
        internal static void Press(Form f, string handler, object sender = null)
        {
            f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(f, new object[] { sender, EventArgs.Empty });
        }

        [Fact]
        public void ImageDialogWritesItsControlsIntoTheImage()
        {
            Job.Main();
            // The image file is never created; the test checks only the values the dialog writes
            // back.
            setImage im = new setImage { str = "img", ImageFile = Job.Dir + "none.png" };
            MyClass.objSetImage = new[] { im };
            frmImage f = new frmImage { pub_iPat = 1, pub_iIndex = 0, pub_objSetImage = im, pub_sLblText = "imgのプロパティ" };
            f.Show();
            Ctl<TextBox>(f, "txtX").Text = "12.5";
            Ctl<NumericUpDown>(f, "numR").Value = 30;
            Ctl<NumericUpDown>(f, "numGamma").Value = 1.5m;
            Ctl<ComboBox>(f, "cmbEffect").SelectedIndex = 2;
            // With radioTurn3 checked and "30" typed, btnSet stores AnglePat 2 and Angle -30, as
            // the asserts below check.
            Ctl<RadioButton>(f, "radioTurn3").Checked = true;
            Ctl<TextBox>(f, "txtAngle").Text = "30";
            Press(f, "btnSet_Click");
            f.Close();
            Assert.Equal(12.5, im.pointX);
            Assert.Equal(30, im.ARGB.R);
            Assert.Equal(1.5f, im.Gamma);
            Assert.Equal(2, im.Effect);
            Assert.Equal(2, im.AnglePat);
            Assert.Equal(-30, im.Angle);
        }

        [Fact]
        public void BarcodeDialogWritesItsControlsIntoTheBarcode()
        {
            Job.Main();
            setBarcode bc = new setBarcode { str = "bc", Kind = 2, BarText = "A1" };
            // Defaults are filled in before the dialog reads the barcode.
            frmBarcode.DefaultDataSet_(bc);
            MyClass.objSetBarcode = new[] { bc };
            frmBarcode f = new frmBarcode { pub_iPat = 1, pub_iPat1 = 1, pub_iKind = 2, pub_objSetBarcode = bc, pub_sLblText = "bcのプロパティ" };
            f.Show();
            Ctl<ComboBox>(f, "cmbKind").SelectedIndex = 6;
            Ctl<TextBox>(f, "txtBarText").Text = "HELLO";
            Ctl<TextBox>(f, "txtModuleWidth").Text = "0.4";
            // For list index 3 the stored Level is 4, not 3.
            Ctl<ComboBox>(f, "cmbLevel").SelectedIndex = 3;
            Ctl<ComboBox>(f, "cmbLandscape").SelectedIndex = 2;
            Press(f, "btnSet_Click");
            f.Close();
            // The dialog edits the very object it was given, so the asserts on bc see its changes.
            Assert.Same(bc, f.pub_objSetBarcode);
            Assert.Equal(6, bc.Kind);
            Assert.Equal("HELLO", bc.BarText);
            Assert.Equal(0.4, bc.ModuleWidth);
            Assert.Equal(4, bc.Level);  // H
            Assert.Equal(2, bc.Landscape);
        }

        [Fact]
        public void ChartDialogWritesItsControlsIntoTheChart()
        {
            Job.Main();
            setChart c = new setChart { str = "chart1" };
            MyClass.objSetChart = new[] { c };
            // The chart dialog is opened on index 0 of objSetChart, with two data items present.
            MyClass.objSetDataKotei = new[] { new setData { str = "a" }, new setData { str = "b" } };
            frmChart f = new frmChart { pub_iPat = 1, pub_iIndex = 0 };
            f.Show();
            Ctl<TextBox>(f, "txtTitle").Text = "売上";
            Ctl<CheckBox>(f, "chkIsTitle").Checked = true;
            Ctl<ComboBox>(f, "cmbChartType").SelectedItem = "Pie";
            Ctl<ComboBox>(f, "cmbTitlePoint").SelectedItem = "Bottom";
            Ctl<TextBox>(f, "txtSizeX").Text = "80";
            Ctl<ComboBox>(f, "cmbSetKind").SelectedIndex = 1;
            Ctl<ComboBox>(f, "cmbSetKindIndex").SelectedIndex = 2;
            // btnAdd is passed as the sender. The entry it adds, built from cmbSetKind and
            // cmbSetKindIndex, becomes SeriesChartData[0].
            Press(f, "btnAdd_Click", Ctl<Button>(f, "btnAdd"));
            Press(f, "btnSet_Click");
            f.Close();
            Assert.True(c.IsTitle);
            Assert.Equal("売上", c.TitleName);
            Assert.Equal(SeriesChartType.Pie, c.SeriesChartType);
            Assert.Equal(Docking.Bottom, c.TitlePoint);
            Assert.Equal(80, c.sizeX);
            Assert.Equal(1, c.SeriesChartData[0].SetKind);
            Assert.Equal(2, c.SeriesChartData[0].SetKindIndex);
        }

        [Fact]
        public void ProjectCopyCopiesTheFolderUnderTheNewName()
        {
            Job.Main();
            string prj = Job.Project("procopy", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a", sData = "x" });
            // MyClass.MyProject is loaded from the saved file before the dialog opens.
            Serialize.MyDeSerialize(out MyClass.MyProject, prj);
            Directory.CreateDirectory(Job.Dir + "File");
            // Only a file name is given as the source path.
            frmProCopy f = new frmProCopy { pub_sProFullPath = "p.yrz" };
            f.Show();
            Ctl<TextBox>(f, "txtPro").Text = "q";  // into Pdata, the folder it offers
            Press(f, "btnSet_Click");
            string dir = Job.Dir + "Pdata/q/";
            myProject p;
            // MyDeSerialize returns 0 when it reads the file.
            Assert.Equal(0, Serialize.MyDeSerialize(out p, dir + "q.yrz"));
            Assert.Equal("q.mdb", p.mdbFile);
            Assert.Equal(dir, p.dataFile);
            string[] list;
            Serialize.MyDeSerialize(out list, MyClass.AppDataFolder + "File/ProjectList.xml");
            Assert.Equal(dir + "q.yrz", list.Last());  // as 開く lists it
            Assert.True(File.Exists(dir + ClassConst.LABELKOTEI));
            // The source project is still present, so this is a copy and not a move.
            Assert.True(File.Exists(prj));
        }
    }
}
