namespace PeldaRia
{
    partial class frmTcpip
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvTcp = new System.Windows.Forms.ListView();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Size = new System.Drawing.Size(60, 12);
            this.label1.Text = "ポート";
            this.txtPort.Location = new System.Drawing.Point(78, 12);
            this.txtPort.Size = new System.Drawing.Size(70, 19);
            this.btnStart.Location = new System.Drawing.Point(160, 10);
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.Text = "開始";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            this.btnStop.Location = new System.Drawing.Point(241, 10);
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.Text = "停止";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnCancel.Location = new System.Drawing.Point(322, 10);
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.Text = "ジョブ取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.lvTcp.Location = new System.Drawing.Point(12, 42);
            this.lvTcp.Size = new System.Drawing.Size(560, 200);
            this.lvTcp.View = System.Windows.Forms.View.Details;
            this.lvTcp.FullRowSelect = true;
            this.lvTcp.MultiSelect = false;
            this.lvTcp.Columns.Add("No", 40);
            this.lvTcp.Columns.Add("日時", 130);
            this.lvTcp.Columns.Add("IPアドレス", 110);
            this.lvTcp.Columns.Add("ポート", 60);
            this.lvTcp.Columns.Add("プロジェクト", 150);
            this.lvTcp.Columns.Add("状態", 60);
            this.Timer.Interval = 1000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            this.ClientSize = new System.Drawing.Size(584, 254);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvTcp);
            this.Name = "frmTcpip";
            this.Text = "TCP/IP";
            this.Load += new System.EventHandler(this.frmTcpip_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvTcp;
        public System.Windows.Forms.Timer Timer;
    }
}
