/*
 * Opens frmBarcode for a QR symbol with Level 4 and checks that the combo box shows "H". It then
 * picks the first entry and checks that btnSet_Click stores 1.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// frmBarcode shows and stores the QR error level on the library's scale (QRCode.Level: 0 auto, 1 L .. 4 H).
    /// </summary>
    [Collection("MyClass")]
    public class BarcodeDialogTests
    {
        [Fact]
        public void QrLevelIsOnTheLibraryScale()
        {
            Job.Main();
            setBarcode bc = new setBarcode { str = "qr", Kind = 6, BarText = "A" };
            frmBarcode.DefaultDataSet_(bc);
            // Level is set after DefaultDataSet_, so that call cannot overwrite it.
            bc.Level = 4;
            MyClass.objSetBarcode = new[] { bc };
            frmBarcode f = new frmBarcode { pub_iPat = 1, pub_iPat1 = 1, pub_iKind = 6, pub_objSetBarcode = bc };
            f.Show();
            ComboBox level = (ComboBox)typeof(frmBarcode).GetField("cmbLevel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            Assert.Equal("H", level.SelectedItem);
            level.SelectedIndex = 0;
            // The private click handler is called through reflection, because the form is never
            // clicked.
            typeof(frmBarcode).GetMethod("btnSet_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            f.Close();
            Assert.Equal(1, bc.Level);  // L
        }
    }
}
