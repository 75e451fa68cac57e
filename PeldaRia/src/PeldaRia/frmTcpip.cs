/*
 * A form for running a TCP server on a user-chosen port, listing its connected jobs and cancelling
 * one that is still waiting. The server lives in pub_TcpSvr, and the form also registers itself in
 * My.MyClass.pub_FrmTcpip. Whether pub_TcpSvr is null decides which buttons work, so it is null
 * exactly when no server is running. Timer_Tick rebuilds the list from the server's
 * pub_TcpSvrData, each row keeping its TcpSvrData in Tag for the cancel button. Closing the form
 * first tries to stop the server and stays open if that is refused.
 */
using System;
using System.Windows.Forms;

namespace PeldaRia
{
    public partial class frmTcpip : Form
    {
        /// <summary>
        /// 起動中のサーバ（frmMain.Timer から参照）
        /// </summary>
        public MyTcpSvr pub_TcpSvr;

        public frmTcpip()
        {
            InitializeComponent();
        }

        private void frmTcpip_Load(object sender, EventArgs e)
        {
            My.MyClass.pub_FrmTcpip = this;
            // "5000" is passed as the fallback port when the setting has no TcpPort value.
            txtPort.Text = My.MyClass.ReadSettingFile("TcpPort", "5000");
            SetButton();
        }

        /// <summary>
        /// Port entry and Start are usable only while no server exists, and Stop and Cancel only
        /// while one does.
        /// </summary>
        private void SetButton()
        {
            btnStart.Enabled = pub_TcpSvr == null;
            txtPort.Enabled = pub_TcpSvr == null;
            btnStop.Enabled = pub_TcpSvr != null;
            btnCancel.Enabled = pub_TcpSvr != null;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            int iPort;
            // Text that is not a number, and ports outside 1..65535, are rejected before any
            // server is created; for example "0" or "70000" shows the warning.
            if (!Int32.TryParse(txtPort.Text, out iPort) || iPort <= 0 || iPort > 65535) {
                MessageBox.Show("ポート番号が不正です", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            My.MyClass.pub_FrmTcpip = this;
            pub_TcpSvr = new MyTcpSvr(iPort);
            CError cErr = pub_TcpSvr.ThreadListenerStart();
            if (cErr.Code != 0) {
                // A failed start drops the reference, so SetButton re-enables Start and the port
                // box.
                pub_TcpSvr = null;
                My.MyClass.ExceptionMessageBox(1, cErr.Message, "frmTcpip.btnStart_Click", cErr.Message, MessageBoxIcon.Hand);
            }
            SetButton();
        }

        /// <summary>
        /// Returns 1 and keeps the server when Dispose(0) reports 1 (busy); otherwise returns 0,
        /// and OnFormClosing relies on that value.
        /// </summary>
        private int StopServer()
        {
            if (pub_TcpSvr != null) {
                if (pub_TcpSvr.Dispose(0) == 1) {
                    MessageBox.Show("通信中のため停止できません", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return 1;
                }
                pub_TcpSvr = null;
            }
            SetButton();
            return 0;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            StopServer();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 処理待ちのジョブのみ取消可能
            if (lvTcp.SelectedItems.Count == 0) return;
            TcpSvrData tsrd = (TcpSvrData)lvTcp.SelectedItems[0].Tag;
            // Only a job with flag 0, shown as 待ち, on a live connection can be marked for cancel.
            if (tsrd.flag == 0 && tsrd.tcpClient != null && tsrd.tcpClient.Connected) {
                pub_TcpSvr.pub_JodId = tsrd.No;
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (pub_TcpSvr == null) return;
            lvTcp.BeginUpdate();
            // The list is rebuilt each tick (every 1000 ms), which clears the selection, so Cancel
            // uses whatever row is selected at the moment of the click.
            lvTcp.Items.Clear();
            foreach (TcpSvrData tsrd in pub_TcpSvr.pub_TcpSvrData) {
                // Entries without a connected client are not shown, although they stay in the
                // server's list.
                if (tsrd.tcpClient == null || !tsrd.tcpClient.Connected) continue;
                ListViewItem lvi = new ListViewItem(new string[] { tsrd.No.ToString(), tsrd.DataTime, tsrd.IpAdr, tsrd.Port, tsrd.Project,
                    tsrd.flag == 1 ? "実行中" : (tsrd.flag == 2 ? "取消" : "待ち") });
                lvi.Tag = tsrd;
                lvTcp.Items.Add(lvi);
            }
            lvTcp.EndUpdate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A server that refuses to stop keeps the form open.
            if (StopServer() != 0) {
                e.Cancel = true;
                return;
            }
            My.MyClass.pub_FrmTcpip = null;
            base.OnFormClosing(e);
        }
    }
}
