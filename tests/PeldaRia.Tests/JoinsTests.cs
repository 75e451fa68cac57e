/*
 * Checks where features meet: the Edit menu on the designer, cutting a picked label, deleting a
 * project from the project list, and the designer's state after a parameter job. The window is
 * driven by reflection: Open shows frmMain and calls its private OpenProject, and Close calls
 * CloseProject and hides the window. Tests that change items clear updateFlag before Close, so
 * closing starts with no pending update.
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
    /// Where the menus, dialogs and jobs join: Edit>すべて選択, deleting a project from the
    /// thumbnails, and the designer's project after a job.
    /// </summary>
    [Collection("MyClass")]
    public class JoinsTests
    {
        /// <summary>
        /// Flags for the private instance handlers that these tests call.
        /// </summary>
        private const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;

        // A project open in the designer, as File>Open leaves it.
        private static frmMain Open(string prj)
        {
            frmMain frm = Job.Main();
            MyClass.Lineup = 0;
            Directory.CreateDirectory(Job.Dir + "File");
            frm.Show();
            typeof(frmMain).GetMethod("OpenProject", Own).Invoke(frm, new object[] { prj });
            return frm;
        }

        private static void Close(frmMain frm)
        {
            typeof(frmMain).GetMethod("CloseProject", Own).Invoke(frm, null);
            frm.Hide();
        }

        [Fact]
        public void SelectAllFromTheDesignWindowChecksEveryItem()
        {
            frmMain frm = Open(Job.Project("all", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a" }, new setData { str = "b" }));
            frm.pub_frmDesign.Activate();
            Application.DoEvents();
            // すべて選択 must be enabled once the design window is active and has processed its
            // messages.
            Assert.True(frm.pub_menuItem[1, 7].Enabled);
            typeof(frmMain).GetMethod("menuItem_Click", Own).Invoke(frm, new object[] { frm.pub_menuItem[1, 7], EventArgs.Empty });
            Assert.All(MyClass.objSetDataKotei, d => Assert.True(d.Checked));
            MyClass.updateFlag = false;
            Close(frm);
        }

        // 編集 > 切り取り of a label picked on the canvas leaves 項目貼り付け on, as a copy does.
        [Fact]
        public void PasteIsOnAfterACut()
        {
            frmMain frm = Open(Job.Project("cut", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a", sData = "cut", pointX = 20, pointY = 20 }));
            Application.DoEvents();
            setData a = MyClass.objSetDataKotei[0];
            // Moving, pressing and releasing 2 px inside the label's top left corner picks it on
            // the canvas.
            foreach (string h in new[] { "pic_MouseMove", "pic_MouseDown", "pic_MouseUp" })
                typeof(frmDesign).GetMethod(h, Own, null, new[] { typeof(object), typeof(MouseEventArgs) }, null)
                    .Invoke(frm.pub_frmDesign, new object[] { frm.pub_frmDesign.pic, new MouseEventArgs(MouseButtons.Left, 1, (int)a.pointX_dot + 2, (int)a.pointY_dot + 2, 0) });
            // Item [1, 3] is 切り取り; after it, the label list is empty and [1, 5], 項目貼り付け, is
            // enabled.
            typeof(frmMain).GetMethod("menuItem_Click", Own).Invoke(frm, new object[] { frm.pub_menuItem[1, 3], EventArgs.Empty });
            Assert.Empty(MyClass.objSetDataKotei);
            Assert.True(frm.pub_menuItem[1, 5].Enabled);
            MyClass.updateFlag = false;
            Close(frm);
        }

        [Fact]
        public void DeletingAProjectRemovesItsOwnEntryFromTheList()
        {
            Job.Main();
            string a = Job.Project("dela", FileKind.Png, PdfSharp.PageSize.A4), b = Job.Project("delb", FileKind.Png, PdfSharp.PageSize.A4);
            Directory.CreateDirectory(Job.Dir + "File");
            string list = MyClass.AppDataFolder + "File\\ProjectList.xml";
            // The list starts with both projects; only b is deleted through frmProSet.
            Serialize.MySerialize(new[] { a, b }, list);
            MyClass.projectFile = a;  // the last thumbnail drawn
            Timer yes = new Timer { Interval = 200 };  // answers 削除すると元に戻せません…
            // Setting DialogResult on each open modal form closes it with Yes.
            yes.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.Modal).ToArray()) m.DialogResult = DialogResult.Yes; };
            yes.Start();
            using (frmProSet f = new frmProSet { pub_sLblText = b })
            {
                f.Show();
                // Picks the parameterless btnDel_Click overload.
                typeof(frmProSet).GetMethod("btnDel_Click", Own, null, Type.EmptyTypes, null).Invoke(f, null);
            }
            // A project file that does not open, or the current project's own (ﾂｰﾙ > ﾌﾟﾛｼﾞｪｸﾄ詳細), leaves the current project as it is.
            File.WriteAllText(Job.Dir + "bad.yrz", "x");
            Serialize.MyDeSerialize(out MyClass.MyProject, a);
            myProject current = MyClass.MyProject;
            // A change that reloading the project from disk would lose, so Same below shows
            // MyProject was kept.
            current.Memo = "unsaved";
            foreach (string shown in new[] { Job.Dir + "bad.yrz", "@p.yrz" })
                using (frmProSet f = new frmProSet { pub_sLblText = shown }) f.Show();
            Assert.Same(current, MyClass.MyProject);
            yes.Dispose();
            MyClass.projectFile = "";
            string[] left;
            Serialize.MyDeSerialize(out left, list);
            // Only a's entry remains, and b's project folder has been deleted.
            Assert.Equal(new[] { a }, left);
            Assert.False(Directory.Exists(Path.GetDirectoryName(b)));
        }

        [Fact]
        public void AfterAJobTheDesignersProjectIsOpenAgainAndErrorsShow()
        {
            string job = Job.Project("job", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a", sData = "job" });
            string mine = Job.Project("mine", FileKind.Png, PdfSharp.PageSize.A4, new setData { str = "a", sData = "mine" });
            frmMain frm = Open(mine);
            MyClass.spParameter = new PeldaRiaParameter { Project = job, AutoMode = 2, MoveMode = MoveModes.AutoMakeImageFile };
            // The job runs on the job project while mine is open in the designer.
            frm.RunAutoJob();
            int mode = MyClass.spParameter.AutoMode;
            MyClass.spParameter = new PeldaRiaParameter();
            // AutoMode is back to 0 after the job, as read before the reset below.
            Assert.Equal(0, mode);
            Assert.Equal(mine, MyClass.projectFile);
            Assert.Equal("mine", MyClass.objSetDataKotei.Single().sData);
            Assert.False(frm.pub_frmLabel.IsDisposed);
            Assert.True(frm.pub_menuItem[0, 7].Enabled);  // 印刷
            Close(frm);
        }
    }
}
