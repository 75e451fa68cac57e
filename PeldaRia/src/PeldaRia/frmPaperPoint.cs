/*
 * Shows a borderless grid of pub_X by pub_Y 40-pixel cells so the user can click the cell where
 * printing starts. On load it builds one label per cell, tags it with its grid coordinate and
 * paints the current start cell red, mapping the stored start point through CorrectPoint. Hovering
 * paints a cell blue and leaving restores red or green. A click saves the cell through
 * DecorrectPoint, moves the red mark, pauses a second and closes. pub_X and pub_Y must be set
 * before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PeldaRia {
	/// <summary>
	/// 印刷開始位置を選択するフォーム
	/// </summary>
	public class frmPaperPoint : System.Windows.Forms.Form {
		public My.MyGraphics pub_myGraph;
		/// <summary>
		/// Column and row counts of the grid; Load reads them to size the form and both arrays.
		/// </summary>
		public int pub_X;
		public int pub_Y;
		
		/// <summary>
		/// Parallel arrays indexed [x, y]; each label's Tag holds its pri_Point entry, which the
		/// handlers read back.
		/// </summary>
		private Label[,] pri_Label;
		private Point[,] pri_Point;

		private System.ComponentModel.Container components = null;

		public frmPaperPoint() {
			//此呼叫是 Windows Form 設計工具運作所必須的。
			InitializeComponent();
		}

		/// <summary>
		/// フォーム初期処理
		/// </summary>
		private void frmPaperPoint_Load() {
			Int32 m_X;
			Int32 m_Y;

			// フォームの大きさを設定する
			this.Size = new System.Drawing.Size(40 * this.pub_X, 40 * this.pub_Y);
			this.pri_Label = new System.Windows.Forms.Label[this.pub_X, this.pub_Y];
			this.pri_Point = new Point[this.pub_X, this.pub_Y];

			for (m_X = 0; m_X < this.pub_X; m_X++) {
				for (m_Y = 0; m_Y < this.pub_Y; m_Y++) {
					this.pri_Label[m_X, m_Y] = new System.Windows.Forms.Label();
					this.pri_Point[m_X, m_Y] = new Point(m_X, m_Y);
					this.pri_Label[m_X, m_Y].Size = new System.Drawing.Size(40, 40);
					this.pri_Label[m_X, m_Y].Location = new System.Drawing.Point(m_X * 40, m_Y * 40);
					this.pri_Label[m_X, m_Y].BackColor = Color.FromArgb(192, 255, 192);
					this.pri_Label[m_X, m_Y].Tag = this.pri_Point[m_X, m_Y];
					this.pri_Label[m_X, m_Y].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
					this.pri_Label[m_X, m_Y].Cursor = System.Windows.Forms.Cursors.Hand;
					this.pri_Label[m_X, m_Y].MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmPaperPoint_MouseMove);
					this.pri_Label[m_X, m_Y].MouseLeave += new System.EventHandler(this.frmPaperPoint_MouseLeave);
					this.pri_Label[m_X, m_Y].MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmPaperPoint_MouseDown);
					this.pri_Label[m_X, m_Y].Show();
					Controls.Add(this.pri_Label[m_X, m_Y]);
				}
			}
			// The stored start point is mapped with the project record counts before indexing, so
			// the mapped point must fall inside the grid.
			Point m_PrintStartPoint = My.MyClass.CorrectPoint(My.MyClass.MyProject.RecordCntX, My.MyClass.MyProject.RecordCntY, My.MyClass.MeisiStartPoint);
			this.pri_Label[m_PrintStartPoint.X, m_PrintStartPoint.Y].BackColor = Color.Red;
		}

		/// <summary>
		/// ポインタが上を移動すると発生します。
		/// </summary>
		private void frmPaperPoint_MouseMove(object sender, MouseEventArgs e) {
			Label m_Label = ((Label)sender);
			m_Label.BackColor = Color.Blue;
		}

		/// <summary>
		/// ポインタがコントロールから離れると発生します。
		/// </summary>
		private void frmPaperPoint_MouseLeave(object sender, EventArgs e) {
			Label m_Label = ((Label)sender);
			Point m_Point = (Point)m_Label.Tag;
			// Recomputed on each leave so the start cell returns to red rather than green after
			// hovering.
			Point m_StartPoint = My.MyClass.CorrectPoint(My.MyClass.MyProject.RecordCntX, My.MyClass.MyProject.RecordCntY, My.MyClass.MeisiStartPoint);
			if (m_Point.X == m_StartPoint.X && m_Point.Y == m_StartPoint.Y) {
				m_Label.BackColor = Color.Red;
			} else {
				m_Label.BackColor = Color.FromArgb(192, 255, 192);
			}
		}

		/// <summary>
		/// ポインタが上にあるときにマウス ボタンが押されると発生します。
		/// </summary>
		private void frmPaperPoint_MouseDown(object sender, MouseEventArgs e) {
			Int32 m_X;
			Int32 m_Y;
			Label m_Label1;
			Point m_Point1;

			m_Label1 = ((Label)sender);
			m_Point1 = (Point)m_Label1.Tag;
			
			// Stores the clicked coordinate through DecorrectPoint, the counterpart of the
			// CorrectPoint call Load uses for display.
			My.MyClass.MeisiStartPoint = My.MyClass.DecorrectPoint(My.MyClass.MyProject.RecordCntX, My.MyClass.MyProject.RecordCntY, m_Point1);

			for (m_X = 0; m_X <  this.pub_X; m_X++) {
				for (m_Y = 0; m_Y <  this.pub_Y; m_Y++) {
					// The break leaves only the inner loop; the outer loop keeps scanning the
					// remaining columns.
					if (this.pri_Label[m_X, m_Y].BackColor == Color.Red) {
						this.pri_Label[m_X, m_Y].BackColor = Color.FromArgb(192, 255, 192);
						break;
					}
				}
			}
			m_Label1.BackColor = Color.Red;
			// DoEvents repaints the new red cell before Sleep blocks the UI thread for one second.
			Application.DoEvents();
			System.Threading.Thread.Sleep(1000);
			this.Close();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
              System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPaperPoint));
              this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
              this.ClientSize = new System.Drawing.Size(104, 120);
              this.ControlBox = false;
              this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None   ;
              this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
              this.MaximizeBox = false;
              this.MinimizeBox = false;
              this.Name = "frmPaperPoint";
              this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
              this.Text = "frmPaperPoint";
              this.Load += new System.EventHandler(this.frmPaperPoint_Load);
		}

		/// <summary>
		/// Load event handler; forwards to the parameterless overload that builds the grid.
		/// </summary>
		private void frmPaperPoint_Load(object sender, EventArgs e) {
			frmPaperPoint_Load();
		}
	}
}
