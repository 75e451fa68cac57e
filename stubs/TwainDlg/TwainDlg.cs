// Stand-in for the TWAIN scanner dialog (no scanner here): takes an image from a file as the scan and saves it where the user says.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace TwainDlg
{
	public class frmTwain : Form
	{
		private PictureBox pic = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
		private Button btnScan = new Button { Text = "取込", Dock = DockStyle.Left };
		private Button btnSave = new Button { Text = "保存", Dock = DockStyle.Left, Enabled = false };
		private Button btnEnd = new Button { Text = "閉じる", Dock = DockStyle.Right };

		public frmTwain()
		{
			Text = "TwainDlg";
			ClientSize = new Size(480, 400);
			Panel pnl = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			pnl.Controls.AddRange(new Control[] { btnEnd, btnSave, btnScan });
			Controls.AddRange(new Control[] { pic, pnl });
			btnScan.Click += delegate {
				OpenFileDialog ofd = new OpenFileDialog { Filter = "Image Files|*.bmp;*.jpg;*.gif;*.png;*.tif|All files|*.*" };
				if (ofd.ShowDialog(this) == DialogResult.OK) {
					if (pic.Image != null) pic.Image.Dispose();
					pic.Image = new Bitmap(ofd.FileName);
					btnSave.Enabled = true;
				}
			};
			btnSave.Click += delegate {
				SaveFileDialog sfd = new SaveFileDialog { Filter = "BMP|*.bmp|JPEG|*.jpg|PNG|*.png|TIFF|*.tif" };
				if (sfd.ShowDialog(this) == DialogResult.OK) {
					ImageFormat[] fmt = { ImageFormat.Bmp, ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Tiff };
					pic.Image.Save(sfd.FileName, fmt[sfd.FilterIndex - 1]);
				}
			};
			btnEnd.Click += delegate { Close(); };
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new frmTwain());
		}
	}
}
