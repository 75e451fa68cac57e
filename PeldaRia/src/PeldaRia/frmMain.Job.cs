/*
 * Runs one unattended job from MyClass.spParameter: it opens the project, applies the data file
 * and variable overrides, loads the data, then prints, previews or saves an image. Any step's
 * error text goes to the error file in TempFolder. The outcome is then signalled on a
 * SubProcessEvent: the error event first if that file exists, then the end event, each followed by
 * a wait for its reply. SetVariableData writes variable values into MyClass's objSet arrays by
 * reflection. AutoJobDataGet prepares the background, database and data file, then builds the
 * print data.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PeldaRia
{
    public partial class frmMain
    {
        /// <summary>
        /// 自動実行（TCP・起動パラメータ）：spParameter のプロジェクトを開き、ExcelFile と SetVariable を反映して
        /// データを取込み、印刷・プレビュー・イメージ作成を行い、終了(エラー)イベントを通知する
        /// </summary>
        public void RunAutoJob()
        {
            // spParameter は次の接続で上書きされるため、ここで写しを取る
            My.PeldaRiaParameter sp = My.MyClass.spParameter;
            string sProject = sp.Project;
            string sExcel = sp.ExcelFile;
            My.setVariable[] sVar = sp.SetVariable;
            MoveModes mMode = sp.MoveMode;
            // TCP の場合はサーバが待つ SubProcessEvent(0)、起動パラメータの場合は親プロセスのイベント
            My.SubProcessEvent ev = (My.MyClass.pub_FrmTcpip != null && My.MyClass.pub_FrmTcpip.pub_TcpSvr != null) ? new My.SubProcessEvent(0L) : My.MyPrinterSub.pub_Event;
            string sErrFile = My.MyClass.TempFolder + ClassConst.ERR;
            string sErr = "";
            // ﾃﾞｻﾞｲﾅｰで開いているﾌﾟﾛｼﾞｪｸﾄはｼﾞｮﾌﾞの後に開き直す
            string sUser = (pub_frmLabel != null && !pub_frmLabel.IsDisposed) ? My.MyClass.projectFile : "";
            try {
                // Deleted first so that a file left by an earlier job does not report an error for
                // this one.
                File.Delete(sErrFile);
                My.MyClass.projectFile = sProject;
                if (this.dataDeSerialize() != 0) {
                    sErr = "プロジェクトを開けません " + sProject;
                } else {
                    // An empty or "@" ExcelFile keeps the project's own data source.
                    if (sExcel != "" && sExcel != "@") {
                        My.MyClass.MyProject.ExcelFile = sExcel;
                    }
                    sErr = SetVariableData(sVar);
                    // Each step runs only while sErr is still empty, so the text reported is the
                    // first failure's.
                    if (sErr == "") sErr = AutoJobDataGet();
                    if (sErr == "") {
                        // AutoPreview goes through the same Print call as AutoPrint. Modes other
                        // than these and AutoMakeImageFile do nothing after the data is loaded.
                        if (mMode == MoveModes.AutoPrint || mMode == MoveModes.AutoPreview) {
                            if (new My.MyPrinter().Print() != 0) sErr = "印刷できませんでした";
                        } else if (mMode == MoveModes.AutoMakeImageFile) {
                            frmPrintImageSave frm = new frmPrintImageSave();
                            IntPtr h = frm.Handle;  // CreateHandle でイメージ作成して閉じる
                            frm.Dispose();
                        }
                    }
                }
            } catch (Exception ex) {
                sErr = ex.Message;
            }
            if (sErr != "") File.AppendAllText(sErrFile, sErr + Environment.NewLine);
            if (ev != null) {
                // The file, not sErr, decides whether the error event is raised, so text written
                // there by the steps above is reported as well.
                if (File.Exists(sErrFile)) {
                    ev.Event[(int)SubProcessEndEvents.PeldaRiaDrawErr].Set();
                    // DrawErr is raised and acknowledged before End, so the server's thread
                    // handles the error, reading err.txt, before it handles End.
                    ev.WaitOne(SubProcessEndEvents1.PeldaRiaDrawErr1);
                }
                ev.Event[(int)SubProcessEndEvents.PeldaRiaEnd].Set();
                ev.WaitOne(SubProcessEndEvents1.PeldaRiaEnd1);
            }
            this.ClearData();
            sp.AutoMode = 0;  // spParameter may already be the next TCP client's
            if (sUser != "") {
                pub_frmLabel.Close();
                My.MyClass.projectFile = sUser;
                OpenProjectSub();
            }
        }

        /// <summary>
        /// SetVariable の Data を、名前(str)とクラス名が一致するオブジェクトの項目(VariableName)に設定する
        /// </summary>
        private string SetVariableData(My.setVariable[] in_sVar)
        {
            // Returns "" when every checked, named entry has set at least one object; otherwise it
            // returns an error for the first entry that set none. Candidates are MyClass's public
            // static array fields whose name starts with objSet and whose element type is named
            // ClassName. Within them, each element whose str equals objSetDataName gets Data,
            // converted to the field's type. For example, ClassName setData with name 氏名 changes
            // every setData whose str is 氏名.
            foreach (My.setVariable sv in in_sVar) {
                if (sv == null || !sv.Checked || String.IsNullOrEmpty(sv.objSetDataName)) continue;
                bool bSet = false;
                foreach (FieldInfo fi in typeof(My.MyClass).GetFields(BindingFlags.Public | BindingFlags.Static)) {
                    Array objs = fi.GetValue(null) as Array;
                    if (objs == null || !fi.Name.StartsWith("objSet") || fi.FieldType.GetElementType().Name != sv.ClassName) continue;
                    FieldInfo fStr = fi.FieldType.GetElementType().GetField("str");
                    FieldInfo fVar = fi.FieldType.GetElementType().GetField(sv.VariableName);
                    if (fStr == null || fVar == null) continue;
                    foreach (object o in objs) {
                        if ((string)fStr.GetValue(o) == sv.objSetDataName) {
                            // Convert.ChangeType throws on text that the field type cannot take;
                            // RunAutoJob's catch then reports the exception message.
                            fVar.SetValue(o, Convert.ChangeType(sv.Data, fVar.FieldType));
                            bSet = true;
                        }
                    }
                }
                if (!bSet) return "変数を設定できません " + sv.objSetDataName + "." + sv.VariableName;
            }
            return "";
        }

        /// <summary>
        /// 台紙・データベースを開き、データファイルを取込んで、印刷用のデータを作成する
        /// </summary>
        private string AutoJobDataGet()
        {
            My.myProject mp = My.MyClass.MyProject;
            if (My.ImageInfo.GetAppConfigSub(mp.imageFile) != 0) return "台紙がｾｯﾄできませんでした " + mp.imageFile;
            // A background name starting with "@" is not loaded as a bitmap. Any other name is
            // loaded once at the project's size and then discarded.
            if (mp.Width > 0 && mp.imageFile.Substring(0, 1) != "@") {
                Bitmap bmp = My.ImageInfo.GetAppConfigSub(mp.imageFile, mp.Width, mp.Height);
                if (bmp != null) bmp.Dispose();
            }
            // ExcelFile "@" means the project reads from the database in DbConn[0]; any other
            // value opens the default database.
            if ((mp.ExcelFile == "@" ? My.AppDB.OleDbProOpen(mp.DbConn[0]) : My.AppDB.OleDbProOpen()) != 0) return "データベースを開けません";
            // Neither "@" nor "NOT" imports a data file.
            if (mp.ExcelFile != "@" && mp.ExcelFile != "NOT") {
                // 自動モードの frmCsv は CreateHandle でデータファイルを印刷ﾃｰﾌﾞﾙへ取込んで閉じる
                frmCsv frm = new frmCsv();
                frm.pub_iPat = 0;
                IntPtr h = frm.Handle;
                frm.Dispose();
            }
            // With records, the job starts from the first record and page. With none, a KataFlag 1
            // project gets RecordCntX * RecordCntY dummy records, so 2 x 5 gives 10.
            if (My.AppDB.DbSet(this) > 0) {
                My.MyClass.dbNum = 0;
                My.MyClass.nowPage = 0;
                My.ColorChange.SetBmpArray(0, My.MyClass.dbNum);
                My.MyClass.SetKojinBarcodeBarText(My.MyClass.dbNum);
            } else if (mp.KataFlag == 1) {
                if (My.MyGraphics.MeisiMakeDummyData(mp.RecordCntX * mp.RecordCntY) != 0) return "ダミーデータを作成できません";
            }
            if (My.ColorChange.SetBmpArray(1, My.MyClass.dbNum) != 0) return "イメージを読込めません";
            My.SetPrintNumber.SetPrintNumData_CompatibleLowRank(0);
            My.SetPrintNumber.SetPrintNumData();
            // 印刷はグラフを画面描画で TempFolder に作ったｲﾒｰｼﾞから描くため、ここで一度描画する
            if (My.MyClass.objSetChart.Length > 0) {
                new My.MyGraphics((int)My.MyClass.AppConfig.RealPaperSizeX, (int)My.MyClass.AppConfig.RealPaperSizeY, My.MyClass.TempFolder + "auto.bmp").GraphicRedraw(null);
            }
            return "";
        }
    }
}
