/*
 * Drives the main window as a user would: a saved project is opened through the private
 * OpenProject, then copied and pasted through menuItem_Click, saved and closed. The licence test
 * sets the licence state and checks which menu items stay enabled. Both read and write the static
 * MyClass state, which the shared "MyClass" collection keeps from running in parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// The main window: opening a saved project as File>Open does, and the licence gate at start.
    /// </summary>
    [Collection("MyClass")]
    public class MainFormTests
    {
        [Fact]
        public void OpenedProjectShowsTheDesignerWithItsData()
        {
            frmMain frm = Job.Main();
            string prj = Job.Project("open", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a", sData = "abc" });
            MyClass.projectFile = prj;  // its local store, as File>New makes it
            frm.dataDeSerialize();
            AppDB.OleDbProOpen();
            MyClass.AutoManualOpen = true;
            using (frmCsv f = new frmCsv { pub_iPat = 0 }) { IntPtr h = f.Handle; }
            MyClass.AutoManualOpen = false;
            // Clearing projectFile lets the open below start with no project loaded, the same
            // state CloseProject is later checked to return to.
            MyClass.Lineup = 0;
            MyClass.projectFile = "";
            Directory.CreateDirectory(Job.Dir + "File");
            frm.Show();
            // OpenProject is private, so reflection is used to call it with the project path.
            typeof(frmMain).GetMethod("OpenProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { prj });
            Assert.Equal("abc", MyClass.objSetDataKotei.Single().sData);
            Assert.Empty(MyClass.objSetLine);  // Line.xml missing: empty, not null
            Assert.False(frm.pub_frmLabel.IsDisposed);
            Assert.Same(frm.pub_frmDesign, MyClass.FrmDesignObj);
            // pub_menuItem is indexed [menu, item].
            Assert.True(frm.pub_menuItem[5, 0].MenuItems.Count >= 2);
            Assert.True(frm.pub_menuItem[2, 2].Enabled);
            MyEventProcess.pub_TextBoxEvent.SetCopyMenuEnabled(MyClass.objSetDataKotei[0], "Label");
            MethodInfo click = typeof(frmMain).GetMethod("menuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int i in new[] { 4, 5, 5 }) click.Invoke(frm, new object[] { frm.pub_menuItem[1, i], EventArgs.Empty });  // Copy, Paste, Paste
            Assert.Equal(new[] { "a", "lbl1", "lbl2" }, MyClass.objSetDataKotei.Select(d => d.str));
            Assert.Equal(10, MyClass.objSetDataKotei[2].pointX);
            click.Invoke(frm, new object[] { frm.pub_menuItem[0, 4], EventArgs.Empty });  // Save, so Close does not ask
            typeof(frmMain).GetMethod("CloseProject", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
            Assert.Equal("", MyClass.projectFile);
            Assert.Empty(frm.MdiChildren);
            frm.Hide();
        }

        [Fact]
        public void WithoutLicenceOnlyHelpAndEndAreUsable()
        {
            frmMain frm = Job.Main();
            // The key check's result is stored and shown. The assert below expects -1, the
            // unlicensed state in which the menus are narrowed.
            MyClass.Lineup = UserKey.CheckPeldaRiaIDKeycode();
            frm.LineupDspTitle();
            Assert.Equal(-1, MyClass.Lineup);
            // Each enabled item of menus 0 to 6, items 1 to 10, is encoded as menu * 100 + item.
            // So 10 is menu 0 item 10, and 601 is menu 6 item 1.
            var on = Enumerable.Range(0, 7).SelectMany(m => Enumerable.Range(1, 10).Where(i => frm.pub_menuItem[m, i].Enabled).Select(i => m * 100 + i));
            Assert.Equal(new[] { 10, 601 }, on);
            // Lineup is left at 0 for later tests that share the collection's static state.
            MyClass.Lineup = 0;
            frm.LineupDspTitle();
            Assert.True(frm.pub_menuItem[0, 2].Enabled);
            Assert.False(frm.pub_menuItem[4, 7].Enabled);
        }
    }
}
