/*
 * Hit-tests the mouse against image and label objects on the design surface, then drives an edge
 * or corner resize or a rotation as the pointer is dragged, and also runs the rubber-band range
 * selection. A drag is a fixed sequence: pointJudge picks a handle and records the object's
 * geometry, ResizingStart arms the drag, each mouse move calls Resizing, and ResizingAbort ends
 * it. Images use pri_iFlag and pri_bFlag, and labels use pri_iFlagL and pri_bFlagL. The snapshot
 * fields (left, top, width, height and ratios) are shared, so each Resizing call measures from the
 * values captured at pointJudge time. Range selection reuses pri_bFlag as its "selecting" switch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PeldaRia {
	internal class ImageReSize {
		private const double pri_dblPai = 3.1415926535;
		/// <summary>
		/// Handle code for the image under the pointer. It is -1 for none, 0 to 7 for the corners
		/// and edges going counter-clockwise from the top-left, and 100 for the rotation zone.
		/// </summary>
		private int pri_iFlag = -1;
		/// <summary>
		/// True while an image drag is armed, and also while a range selection is running. While it
		/// is set, pointJudge(image) refuses to change the handle.
		/// </summary>
		private Boolean pri_bFlag = false;
		/// <summary>
		/// Label counterpart of pri_iFlag. It uses the same codes and is kept separate, so a label
		/// hit does not overwrite an image hit.
		/// </summary>
		private int pri_iFlagL = -1;
		private Boolean pri_bFlagL = false;

		public My.setImage pri_SetImage;
		public My.setData pri_SetData;

		private Control pri_backCtrl;
		private double pri_dblPaperX;		// ラベルサイズ（横
		private double pri_dblPaperY;		// ラベルサイズ（縦
		/// <summary>
		/// Pixel geometry of the object at pointJudge time. Every Resizing step computes from these
		/// originals rather than from the already modified object.
		/// </summary>
		private int pri_iLeft;
		private int pri_iTop;
		private int pri_iWidth;
		private int pri_iHeight;
		private double pri_dblRatioX;
		private double pri_dblRatioY;
		/// <summary>
		/// lineRitu values of the label when the drag was armed. A new ratio is this base times new
		/// size / original size.
		/// </summary>
		private double pri_baseRituX;
		private double pri_baseRituY;
		/// <summary>
		/// Anchor corner of the rubber band, set by RangeChoiceStart.
		/// </summary>
		private Point pri_RangeChoicePoint;
		/// <summary>
		/// Angle from the top-left to the pointer at the moment the rotation zone was hit. Rotation
		/// subtracts it, so the object does not jump to the pointer's absolute angle.
		/// </summary>
		private double pri_Angle;
		/// <summary>
		/// Decimal places used when rounding paper coordinates and angles: 0 when pub_b1mm is set,
		/// otherwise 2.
		/// </summary>
		private int pri_decimal = 0;

		/// <summary>
		/// X/Y ratio quotients captured at the start, used to keep the aspect ratio when the
		/// uniform-ratio option is on.
		/// </summary>
		private double pri_LabelRatio;
		private double pri_ImageRatio;

		public ImageReSize (Control in_ctrl, double in_dblPaperX, double in_dblPaperY) {
			pri_backCtrl = in_ctrl;
			pri_dblPaperX = in_dblPaperX;
			pri_dblPaperY = in_dblPaperY;
		}

		/// <summary>
		/// Returns the handle code for the pointer position, or -1. When the code is a handle, the
		/// cursor is updated and the object plus its geometry are recorded for a later drag.
		/// </summary>
		public int pointJudge(int in_X, int in_Y, My.setImage in_SetImage) {
			int iWidth,iHeight;
			Cursor resizePointer;
			double left=0,top=0;

			try {
				// During an armed image drag the handle must stay fixed, so the method returns -1
				// and leaves pri_iFlag untouched.
				if ( pri_bFlag )
					return -1;

				// Undoes the object's rotation about its top-left, so the zone tests below can
				// work in the object's own axis-aligned frame.
				My.MyRotate.TurnConversion(in_SetImage.Angle,(int)in_SetImage.pointX_dot,(int)in_SetImage.pointY_dot,in_X,in_Y,1,1,out left,out top);
				in_X = (int)left;
				in_Y = (int)top;
				// From here on, coordinates are relative to the object's top-left, so the box
				// spans 0..iWidth by 0..iHeight.
				in_X -= (int)in_SetImage.pointX_dot;
				in_Y -= (int)in_SetImage.pointY_dot;
				iWidth = (int)in_SetImage.pointWidth;
				iHeight = (int)in_SetImage.pointHeight;

				// Each handle is a band 2 px either side of an edge or corner. The order matters:
				// corners are tested before the edges that overlap them. For example, (0,0) is
				// caught as top-left (0) before the left-edge test (1) can claim it.
				if ( in_X >= -2 && in_X <= 2 && in_Y >= -2 && in_Y <= 2 ) {
					// 左上(xy-)
					resizePointer = Cursors.SizeNWSE;
					pri_iFlag = 0;
				} else if( in_X >= -2 && in_X <= 2 && in_Y >=  -2 && in_Y <= iHeight - 2) {
					// 左((x-y-)-(x-y+))
					resizePointer = Cursors.SizeWE;
					pri_iFlag = 1;
				} else if( in_X >= -2 && in_X <= 2 && in_Y >=  iHeight - 2 && in_Y <= iHeight + 2 ) {
					// 左下(x-y+)
					resizePointer = Cursors.SizeNESW;
					pri_iFlag = 2;
				} else if( in_X >=  2 && in_X <=  iWidth - 2 && in_Y >=  iHeight - 2 && in_Y <= iHeight + 2) {
					//下((x-y+)-(x+y+))
					resizePointer = Cursors.SizeNS; 
					pri_iFlag = 3;
				} else if ( in_X >= iWidth - 2 && in_X <= iWidth + 2 && in_Y >= iHeight - 2 && in_Y <= iHeight + 2 ) {
					// 右下(x+y+)
					resizePointer = Cursors.SizeNWSE; 
					pri_iFlag = 4;
				} else if( in_X >= iWidth - 2 && in_X <= iWidth + 2 && in_Y >= 2 && in_Y <= iHeight - 2) {
					// 右((x+y-)-(x+y+))
					resizePointer = Cursors.SizeWE;
					pri_iFlag = 5;
				} else if ( in_X >= iWidth - 2 && in_X <=  iWidth + 2  && in_Y >= -2 && in_Y <= 2 ) {
					//右上 (x+y-)
					resizePointer = Cursors.SizeNESW; 
					pri_iFlag = 6;
				} else if( in_X >= -2 && in_X <=  iWidth - 2 && in_Y >= -2 && in_Y <= 2) {
					//上((x-y-)-(x+y-))
					resizePointer = Cursors.SizeNS; 
					pri_iFlag = 7;
				} else if ((in_X >= -6 && in_X <= 6) && (in_Y >= -6 && in_Y <= 6)) {
					resizePointer = null; 
					pri_backCtrl.Cursor = TurnCursor.GetKaitenCursor();
					pri_iFlag = 100;
					pri_decimal = My.MyClass.FrmLabelObj.pub_b1mm ? 0 : 2;
					// Records the starting angle and the object for rotation only. The resize
					// snapshot below is skipped for code 100.
					pri_Angle = ObjectMove.TangentAccordingCoordinateDomain(0,0,in_X,in_Y);
					pri_SetImage = in_SetImage;
				} else {
					// 範囲外
					resizePointer = Cursors.Default;
					pri_iFlag = -1;
				}

				// Only real resize handles reach this block; both "none" (-1) and rotation (100)
				// skip it.
				if (pri_iFlag != -1 && pri_iFlag != 100) {
					if (My.MyClass.FrmLabelObj.pub_b1mm) {
						pri_decimal = 0;
					} else {
						pri_decimal = 2;
					}

					// When ZeroChk returns 1, the cursor comes from TurnCursor, built from the
					// angle and handle. It is left unchanged if TurnCursor yields null. Otherwise
					// the plain directional cursor chosen above is used.
					if ( My.MyRotate.ZeroChk(in_SetImage.Angle) == 1) {
						TurnCursor tc = new TurnCursor(in_SetImage.Angle,pri_iFlag);
						Cursor curs = tc.GetCursor();
						if ( curs != (Cursor)null) {
							pri_backCtrl.Cursor = curs;
						}
					} else {
						pri_backCtrl.Cursor = resizePointer;
					}

					pri_SetImage = in_SetImage;
					pri_iLeft = (int)in_SetImage.pointX_dot;
					pri_iTop = (int)in_SetImage.pointY_dot;
					pri_iWidth = iWidth;
					pri_iHeight = iHeight;
					pri_dblRatioX = in_SetImage.nowRatioX;
					pri_dblRatioY = in_SetImage.nowRatioY;
					// For example, nowRatioX 2 and nowRatioY 1 give 2, which later turns a new X
					// ratio of 3 into a Y ratio of 1.5.
					pri_ImageRatio = pri_dblRatioX / pri_dblRatioY; // ｘ、ｙの倍率比（XYが固定の場合使用）
				}
			} catch (System.Exception exp) {
				My.MyClass.ExceptionMessageBox(0, exp.Message, "frmDesign.pointJudge-0",
					exp.Message, MessageBoxIcon.Error);
			}
			// On an exception a message box is shown and whatever handle code was last stored is
			// returned.
			return pri_iFlag;
		}
		/// <summary>
		/// Label version of the hit test, with the same zones and order. It writes pri_iFlagL and
		/// pri_SetData, and its ratio snapshot is taken later in ResizingStart(in_iPat,
		/// in_SetData).
		/// </summary>
		public int pointJudge(int in_X, int in_Y, My.setData in_SetData) {
			int iWidth,iHeight;
			Cursor resizePointer;
			double left=0,top=0;

			try {
				if ( pri_bFlagL )
					return -1;

				My.MyRotate.TurnConversion(in_SetData.Angle,(int)in_SetData.pointX_dot,(int)in_SetData.pointY_dot,in_X,in_Y,1,1,out left,out top);
				in_X = (int)left;
				in_Y = (int)top;
				in_X -= (int)in_SetData.pointX_dot;
				in_Y -= (int)in_SetData.pointY_dot;
				// Labels hold both corners rather than a size, so width and height come from the
				// bottom-right minus the top-left.
				iWidth = (int)(in_SetData.pointX_dot_ - in_SetData.pointX_dot);
				iHeight = (int)(in_SetData.pointY_dot_ - in_SetData.pointY_dot);

				if ( in_X >= -2 && in_X <= 2 && in_Y >= -2 && in_Y <= 2 ) {
					// 左上(xy-)
					resizePointer = Cursors.SizeNWSE;
					pri_iFlagL = 0;
				} else if( in_X >= -2 && in_X <= 2 && in_Y >=  -2 && in_Y <= iHeight - 2) {
					// 左((x-y-)-(x-y+))
					resizePointer = Cursors.SizeWE;
					pri_iFlagL = 1;
				} else if( in_X >= -2 && in_X <= 2 && in_Y >=  iHeight - 2 && in_Y <= iHeight + 2 ) {
					// 左下(x-y+)
					resizePointer = Cursors.SizeNESW;
					pri_iFlagL = 2;
				} else if( in_X >=  2 && in_X <=  iWidth - 2 && in_Y >=  iHeight - 2 && in_Y <= iHeight + 2) {
					//下((x-y+)-(x+y+))
					resizePointer = Cursors.SizeNS; 
					pri_iFlagL = 3;
				} else if ( in_X >= iWidth - 2 && in_X <= iWidth + 2 && in_Y >= iHeight - 2 && in_Y <= iHeight + 2 ) {
					// 右下(x+y+)
					resizePointer = Cursors.SizeNWSE; 
					pri_iFlagL = 4;
				} else if( in_X >= iWidth - 2 && in_X <= iWidth + 2 && in_Y >= 2 && in_Y <= iHeight - 2) {
					// 右((x+y-)-(x+y+))
					resizePointer = Cursors.SizeWE;
					pri_iFlagL = 5;
				} else if ( in_X >= iWidth - 2 && in_X <=  iWidth + 2  && in_Y >= -2 && in_Y <= 2 ) {
					//右上 (x+y-)
					resizePointer = Cursors.SizeNESW; 
					pri_iFlagL = 6;
				} else if( in_X >= -2 && in_X <=  iWidth - 2 && in_Y >= -2 && in_Y <= 2) {
					//上((x-y-)-(x+y-))
					resizePointer = Cursors.SizeNS; 
					pri_iFlagL = 7;
				} else if ((in_X >= -6 && in_X <= 6) && (in_Y >= -6 && in_Y <= 6)) {
					resizePointer = null; 
					pri_backCtrl.Cursor = TurnCursor.GetKaitenCursor();
					pri_iFlagL = 100;
					pri_decimal = My.MyClass.FrmLabelObj.pub_b1mm ? 0 : 2;
					pri_Angle = ObjectMove.TangentAccordingCoordinateDomain(0,0,in_X,in_Y);
					pri_SetData = in_SetData;
				} else {
					// 範囲外
					resizePointer = Cursors.Default;
					pri_iFlagL = -1;
				}

				if (pri_iFlagL != -1 && pri_iFlagL != 100) {
					if (My.MyClass.FrmLabelObj.pub_b1mm) {
						pri_decimal = 0;
					} else {
						pri_decimal = 2;
					}
					if ( My.MyRotate.ZeroChk(in_SetData.Angle) == 1) {
						TurnCursor tc = new TurnCursor(in_SetData.Angle,pri_iFlagL);
						Cursor curs = tc.GetCursor();
						if ( curs != (Cursor)null) {
							pri_backCtrl.Cursor = curs;
						}
					} else {
						pri_backCtrl.Cursor = resizePointer;
					}

					pri_SetData = in_SetData;
					pri_iLeft = (int)in_SetData.pointX_dot;
					pri_iTop = (int)in_SetData.pointY_dot;
					pri_iWidth = iWidth;
					pri_iHeight = iHeight;
				}
			} catch (System.Exception exp) {
				My.MyClass.ExceptionMessageBox(0, exp.Message, "frmDesign.pointJudge-1",
					exp.Message, MessageBoxIcon.Error);
			}
			return pri_iFlagL;
		}

		// イメージリサイズ開始
		public int ResizingStart(int in_iPat) {
			// A hit handle, including rotation, gives 1. Only a non-zero pattern sets pri_bFlag,
			// so with pattern 0 the later Resizing calls return -1 and nothing moves.
			if (in_iPat == 0) {
				// ドットパターン
				if (pri_iFlag != -1) {
					return 1;
				}
			} else {
				// 寸法パターン
				if (pri_iFlag != -1) {
					pri_bFlag = true;
					return 1;
				}
			}
			return 0;
		}

		// ラベルリサイズ開始
		public int ResizingStart(int in_iPat,My.setData in_SetData) {
			// Same arming rule as the image overload. In the armed case it first stores the
			// label's current line ratios and their X/Y quotient, for proportional scaling during
			// the drag.
			if (in_iPat == 0) {
				// ドットパターン
				if (pri_iFlagL != -1) {
					return 1;
				}
			} else {
				// 寸法パターン
				if (pri_iFlagL != -1) {
					pri_baseRituX = in_SetData.lineRituX;
					pri_baseRituY = in_SetData.lineRituY;
					pri_LabelRatio = pri_baseRituX / pri_baseRituY; // ｘ、ｙの倍率比（XYが固定の場合使用）
					pri_bFlagL = true;
					return 1;
				}
			}
			return 0;
		}

		// イメージリサイズ中断
		public void ResizingAbort() {
			// Clears the image handle and the armed state, and restores the default cursor, so the
			// next pointJudge starts fresh.
			pri_iFlag = -1;
			pri_bFlag = false;
			pri_backCtrl.Cursor = Cursors.Default;
		}
		// ラベルリサイズ中断
		public void ResizingAbort(My.setData in_SetData) {
			// The argument is not read. Only the label flags and the cursor are reset.
			pri_iFlagL = -1;
			pri_bFlagL = false;
			pri_backCtrl.Cursor = Cursors.Default;
		}

		// イメージリサイズ
		public int Resizing(int in_X, int in_Y, int in_X1, int in_Y1) {
			// Applies one drag step to the recorded image: the handle code chooses which edges
			// follow the pointer. The method returns 0 on an update, and -1 when it is not armed,
			// when the box would collapse, or on an error.
			double left=0,top=0;

			try {
				// リサイズ中か判断
				if ( !pri_bFlag )
					return -1;
				// When the two point pairs are equal, the drag is ended instead of applied.
				if (in_X == in_X1 && in_Y == in_Y1) {
					ResizingAbort();
					return 0;
				}
				// Keeps the raw screen position. The canvas clamps test it, and rotation measures
				// the pointer angle from it rather than from the un-rotated point.
				int tmpLeft = in_X;
				int tmpTop = in_Y;
				My.MyRotate.TurnConversion(pri_SetImage.Angle,pri_iLeft,pri_iTop,in_X,in_Y,1,1,out left,out top);
				in_X = (int)left;
				in_Y = (int)top;

				// Left-side handles. Corner codes fall into two of these groups: 0 is left+top, 2
				// is left+bottom, 4 is bottom+right and 6 is right+top.
				if ( pri_iFlag == 0 || pri_iFlag == 1 || pri_iFlag == 2 ) {
					// 左
					if (in_X >= (int)pri_SetImage.pointX_dot_ - 5) {
						ResizingAbort();
						return -1;
					}
					if (tmpLeft < 0) {
						in_X = 0;
					}
					// Both branches reduce to the original width minus the offset. For example,
					// width 100, left 50 and pointer 40 give offset -10, a new width of 110 and a
					// new left of 40.
					in_X -= pri_iLeft;
					if ( in_X < 0) {
						pri_SetImage.pointWidth = pri_iWidth + Convert.ToInt32(Math.Abs(in_X));
					} else {
						pri_SetImage.pointWidth = pri_iWidth - Convert.ToInt32(Math.Abs(in_X));
					}
					pri_SetImage.pointX_dot = (pri_iLeft + in_X);
					pri_SetImage.nowRatioX = pri_dblRatioX * (pri_SetImage.pointWidth / pri_iWidth);
				}
				if ( pri_iFlag == 2 || pri_iFlag == 3 || pri_iFlag == 4 ) {
					// 下
					if (in_Y <=  (int)pri_SetImage.pointY_dot + 5) {
						ResizingAbort();
						return -1;
					}
					// A raw pointer below the canvas is clamped to the canvas height, so the
					// bottom edge cannot leave the picture.
					if (tmpTop > My.MyClass.FrmDesignObj.pic.Height) {
						in_Y = My.MyClass.FrmDesignObj.pic.Height;
					}
					// The new height is the pointer's distance from the original top, and the
					// stored bottom is recomputed from it.
					in_Y -= pri_iTop;
					pri_SetImage.pointHeight = in_Y;
					pri_SetImage.pointY_dot_ = pri_SetImage.pointY_dot + pri_SetImage.pointHeight;
					pri_SetImage.nowRatioY = pri_dblRatioY * (pri_SetImage.pointHeight / pri_iHeight);
				}
				if ( pri_iFlag == 4 || pri_iFlag == 5 || pri_iFlag == 6 ) {
					// 右
					if (in_X <= (int)pri_SetImage.pointX_dot + 5) {
						ResizingAbort();
						return -1;
					}
					if (tmpLeft > My.MyClass.FrmDesignObj.pic.Width) {
						in_X = My.MyClass.FrmDesignObj.pic.Width;
					}
					// The new width is the pointer's distance from the original left. The ratio
					// scales by new width over original width.
					in_X -= pri_iLeft;
					pri_SetImage.pointWidth = in_X;
					pri_SetImage.pointX_dot_ = pri_SetImage.pointX_dot + pri_SetImage.pointWidth;
					pri_SetImage.nowRatioX = pri_dblRatioX * (pri_SetImage.pointWidth / pri_iWidth);
				}
				if ( pri_iFlag == 0 || pri_iFlag == 6 || pri_iFlag == 7 ) {
					// 上
					if (in_Y >= (int)pri_SetImage.pointY_dot_ - 5) {
						ResizingAbort();
						return -1;
					}
					if (tmpTop < 0) {
						in_Y = 0;
					}
					in_Y -= pri_iTop;
					if ( in_Y < 0) {
						pri_SetImage.pointHeight = pri_iHeight + Convert.ToInt32(Math.Abs(in_Y));
					} else {
						pri_SetImage.pointHeight = pri_iHeight - Convert.ToInt32(Math.Abs(in_Y));
					}
					pri_SetImage.pointY_dot = (pri_iTop + in_Y);
					pri_SetImage.nowRatioY = pri_dblRatioY * (pri_SetImage.pointHeight / pri_iHeight);
				} else {
					if ( pri_iFlag == 100 ) {
						// The new angle is the pointer's current angle about the top-left minus
						// the starting angle. For example, start 30 and now 75 gives 45.
						double ang = ObjectMove.TangentAccordingCoordinateDomain(pri_SetImage.pointX_dot,pri_SetImage.pointY_dot,tmpLeft,tmpTop);
						pri_SetImage.Angle = ang - pri_Angle;
						My.MyClass.RoundingOff(ref pri_SetImage.Angle,pri_decimal,0);
						pri_SetImage.dspAngle = pri_SetImage.Angle;
						pri_SetImage.AnglePat = 1;
						My.MyClass.LabelDrawTiming = 1;
						Application.DoEvents();
						return 0;
					}
				}

				// Keeps the aspect ratio. Handles that move a vertical side drive X, so Y is
				// derived from it; the pure top and bottom edges drive Y. For example, a quotient
				// of 2 and an X ratio of 1.5 give Y 0.75.
				if( pri_SetImage.ImageRatioUniform ) {
					// 宽和高比例不变
					if ( pri_iFlag == 0 || pri_iFlag == 1 || pri_iFlag == 2 || pri_iFlag == 4 || pri_iFlag == 5 || pri_iFlag == 6 ) {
						pri_SetImage.nowRatioY = pri_SetImage.nowRatioX / pri_ImageRatio;
					} else if ( pri_iFlag == 3 || pri_iFlag == 7 ) {
						pri_SetImage.nowRatioX = pri_SetImage.nowRatioY * pri_ImageRatio;
					}
				}

				My.ImageInfo.GetAppConfigSub(pri_SetImage,-1);
				// Converts the pixel position to paper units in proportion to the control size.
				// For example, a 400 px wide control, 100 paper units and dot 80 give 20.
				pri_SetImage.pointX = (pri_SetImage.pointX_dot / pri_backCtrl.Width) * pri_dblPaperX;
				pri_SetImage.pointY = (pri_SetImage.pointY_dot / pri_backCtrl.Height) * pri_dblPaperY;
				My.MyClass.RoundingOff(ref pri_SetImage.pointX,pri_decimal,0);
				My.MyClass.RoundingOff(ref pri_SetImage.pointY,pri_decimal,0);
				// Pixel coordinates are always rounded to 2 places, while the paper coordinates
				// above use pri_decimal.
				My.MyClass.RoundingOff(ref pri_SetImage.pointX_dot,2,0);
				My.MyClass.RoundingOff(ref pri_SetImage.pointY_dot,2,0);
				My.MyClass.RoundingOff(ref pri_SetImage.pointX_dot_,2,0);
				My.MyClass.RoundingOff(ref pri_SetImage.pointY_dot_,2,0);

				// Sets the shared LabelDrawTiming to 1 and then pumps messages, so the new
				// geometry is painted during the drag.
				My.MyClass.LabelDrawTiming = 1;
				// 画面の描画
				Application.DoEvents();

			} catch (System.Exception exp) {
				My.MyClass.ExceptionMessageBox(0, exp.Message, "frmDesign.Resizing-0",
					exp.Message,MessageBoxIcon.Error);
				// Any failure ends the drag, so later moves do nothing until a new hit test.
				ResizingAbort();
				return -1;
			}
			return 0;
		}

		// ラベルリサイズ
		public int Resizing(int in_X, int in_Y, int in_X1, int in_Y1, int in_Dummy) {
			// Label drag step. The extra int exists only to select this overload. Instead of
			// storing a size, it writes the corner coordinates and either line/font ratios or line
			// extents.
			double left = 0;
			double top = 0;

			double lineRituX = 0;
			try {
				// リサイズ中か判断
				if ( !pri_bFlagL )
					return -1;
				if (in_X == in_X1 && in_Y == in_Y1) {
					ResizingAbort(pri_SetData);
					return 0;
				}
				int tmpLeft = in_X;
				int tmpTop = in_Y;
				My.MyRotate.TurnConversion(pri_SetData.Angle,pri_iLeft,pri_iTop,in_X,in_Y,1,1,out left,out top);
				in_X = (int)left;
				in_Y = (int)top;

				if ( pri_iFlagL == 0 || pri_iFlagL == 1 || pri_iFlagL == 2 ) {
					// 左
					if (in_X >= (int)pri_SetData.pointX_dot_ - 5) {
						ResizingAbort(pri_SetData);
						return -1;
					}
					if (tmpLeft < 0) {
						in_X = 0;
					}
					in_X -= pri_iLeft;
					if ( in_X < 0) {
						// The new width is kept only in this local. The label's right corner is
						// left alone, so the width follows from the two stored corners.
						lineRituX = pri_iWidth + Convert.ToInt32(Math.Abs(in_X));
					} else {
						lineRituX = pri_iWidth - Convert.ToInt32(Math.Abs(in_X));
					}
					pri_SetData.pointX_dot = (pri_iLeft + in_X);
					// When ManualChg and LabelSizeChange are both set, the ratio scales, for
					// example base 1.0 times 120/100 gives 1.2. When only ManualChg is set, the
					// line width in dots is the new pixel width divided by the font ratio.
					if( pri_SetData.ManualChg ) {
						if (pri_SetData.LabelSizeChange ) {
							pri_SetData.lineRituX = pri_baseRituX * (lineRituX / pri_iWidth);
							pri_SetData.fontRituX = pri_SetData.lineRituX;
						} else {
							pri_SetData.LineWidth_dot = lineRituX / pri_SetData.fontRituX;
						}
					}
				}
				double intX_ = 0;
				if ( pri_iFlagL == 2 || pri_iFlagL == 3 || pri_iFlagL == 4 ) {
					// 下
					if (in_Y <=  (int)pri_SetData.pointY_dot + 5) {
						ResizingAbort(pri_SetData);
						return -1;
					}
					if (tmpTop > My.MyClass.FrmDesignObj.pic.Height) {
						in_Y = My.MyClass.FrmDesignObj.pic.Height;
					}
					in_Y -= pri_iTop;
					// Holds the new height despite its name. It sets the bottom corner and, under
					// ManualChg, either the Y ratios or LineHeight_dot.
					intX_ = in_Y;
					pri_SetData.pointY_dot_ = pri_SetData.pointY_dot + intX_;
					if( pri_SetData.ManualChg ) {
						if (pri_SetData.LabelSizeChange) {
							pri_SetData.lineRituY = pri_baseRituY * (intX_ / pri_iHeight);
							pri_SetData.fontRituY = pri_SetData.lineRituY;
						} else {
							pri_SetData.LineHeight_dot = intX_ / pri_SetData.fontRituY;
						}
					}
				}
				double intY_ = 0;
				if ( pri_iFlagL == 4 || pri_iFlagL == 5 || pri_iFlagL == 6 ) {
					// 右
					if (in_X <= (int)pri_SetData.pointX_dot + 5) {
						ResizingAbort(pri_SetData);
						return -1;
					}
					if (tmpLeft > My.MyClass.FrmDesignObj.pic.Width) {
						in_X = My.MyClass.FrmDesignObj.pic.Width;
					}
					in_X -= pri_iLeft;
					// Holds the new width. For example, left 50 and pointer 200 give 150, and with
					// base 1.0 and original width 100 the lineRituX becomes 1.5. This assignment
					// happens whatever the ManualChg setting.
					intY_ = in_X;
					pri_SetData.pointX_dot_ = pri_SetData.pointX_dot + intY_;
					pri_SetData.lineRituX = pri_baseRituX * (intY_ / pri_iWidth);
					if( pri_SetData.ManualChg ) {
						if (pri_SetData.LabelSizeChange) {
							pri_SetData.fontRituX = pri_SetData.lineRituX;
						} else {
							pri_SetData.LineWidth_dot = intY_ / pri_SetData.fontRituX;
						}
					}
				}
				double inpSY = 0;
				if ( pri_iFlagL == 0 || pri_iFlagL == 6 || pri_iFlagL == 7 ) {
					// 上
					if (in_Y >= (int)pri_SetData.pointY_dot_ - 5) {
						ResizingAbort(pri_SetData);
						return -1;
					}
					if (tmpTop < 0) {
						in_Y = 0;
					}
					in_Y -= pri_iTop;
					if ( in_Y < 0) {
						// The new height, measured from the unchanged bottom. As on the right
						// side, lineRituY is scaled outside the ManualChg test.
						inpSY = pri_iHeight + Convert.ToInt32(Math.Abs(in_Y));
					} else {
						inpSY = pri_iHeight - Convert.ToInt32(Math.Abs(in_Y));
					}
					pri_SetData.pointY_dot = (pri_iTop + in_Y);
					pri_SetData.lineRituY = pri_baseRituY * (inpSY / pri_iHeight);
					if( pri_SetData.ManualChg ) {
						if (pri_SetData.LabelSizeChange) {
							pri_SetData.fontRituY = pri_SetData.lineRituY;
						} else {
							pri_SetData.LineHeight_dot = inpSY / pri_SetData.fontRituY;
						}
					}
				} else {
					// Rotation for labels mirrors the image case and also returns before the paper
					// coordinates are updated.
					if ( pri_iFlagL == 100 ) {
						double ang = ObjectMove.TangentAccordingCoordinateDomain(pri_SetData.pointX_dot,pri_SetData.pointY_dot,tmpLeft,tmpTop);
						pri_SetData.Angle = ang - pri_Angle;
						My.MyClass.RoundingOff(ref pri_SetData.Angle,pri_decimal,0);
						pri_SetData.dspAngle = pri_SetData.Angle;
						pri_SetData.AnglePat = 1;
						My.MyClass.LabelDrawTiming = 1;
						Application.DoEvents();
						return 0;
					}
				}

				// Proportional scaling applies only when all three label options are on, and it
				// writes the line and font ratios together.
				if( pri_SetData.ManualChg && pri_SetData.LabelSizeChange && pri_SetData.LabelRatioUniform) {
					// 宽和高比例不变
					if ( pri_iFlagL == 0 || pri_iFlagL == 1 || pri_iFlagL == 2 || pri_iFlagL == 4 || pri_iFlagL == 5 || pri_iFlagL == 6 ) {
						pri_SetData.lineRituY = pri_SetData.lineRituX / pri_LabelRatio;
						pri_SetData.fontRituY = pri_SetData.lineRituY;
					} else if ( pri_iFlagL == 3 || pri_iFlagL == 7 ) {
						pri_SetData.lineRituX = pri_SetData.lineRituY * pri_LabelRatio;
						pri_SetData.fontRituX = pri_SetData.lineRituX;
					}
				}

				// Same pixel-to-paper conversion and rounding as the image path.
				pri_SetData.pointX = (pri_SetData.pointX_dot / pri_backCtrl.Width) * pri_dblPaperX;
				pri_SetData.pointY = (pri_SetData.pointY_dot / pri_backCtrl.Height) * pri_dblPaperY;

				My.MyClass.RoundingOff(ref pri_SetData.pointX,pri_decimal,0);
				My.MyClass.RoundingOff(ref pri_SetData.pointY,pri_decimal,0);
				My.MyClass.RoundingOff(ref pri_SetData.pointX_dot,2,0);
				My.MyClass.RoundingOff(ref pri_SetData.pointY_dot,2,0);
				My.MyClass.RoundingOff(ref pri_SetData.pointX_dot_,2,0);
				My.MyClass.RoundingOff(ref pri_SetData.pointY_dot_,2,0);

				My.MyClass.LabelDrawTiming = 1;
				// 画面の描画
				Application.DoEvents();

			} catch (System.Exception exp) {
				My.MyClass.ExceptionMessageBox(0, exp.Message, "frmDesign.Resizing-1",
					exp.Message,MessageBoxIcon.Error);
				// Ends the label drag on any exception, so later moves return -1.
				ResizingAbort(pri_SetData);
				return -1;
			}
			return 0;
		}
		/// <summary>
		/// Starts a rubber-band selection at the pointer. It sets pri_bFlag, which turns
		/// SetRectangle on, and shows a 1×1 rectangle there.
		/// </summary>
		public void RangeChoiceStart(int in_X,int in_Y) {
			pri_RangeChoicePoint = new Point(in_X,in_Y);
			pri_bFlag = true;
			My.MyClass.RangeChoice.rect = new Rectangle(in_X,in_Y,1,1);
			My.MyClass.RangeChoice.Choicing = true;
		}
		/// <summary>
		/// Clears the selection state and parks the rectangle at (-100,-100), off the visible area,
		/// before redrawing.
		/// </summary>
		public void RangeChoiceEnd() {
			pri_bFlag = false;
			My.MyClass.RangeChoice.rect = new Rectangle(-100,-100,1,1);
			My.MyClass.RangeChoice.Choicing = false;
			My.MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		/// <summary>
		/// Rebuilds the selection rectangle from the anchor and the pointer, then marks every
		/// object whose box overlaps it. This runs only while a selection is active.
		/// </summary>
		public void SetRectangle(int in_X,int in_Y) {
			if ( !pri_bFlag )
				return;

			int x;
			int y;

			// Normalises a drag in any direction. For example, anchor (100,80) and pointer
			// (60,120) give a rectangle at (60,80) of size 40×40.
			if (in_X >= pri_RangeChoicePoint.X) {
				x = pri_RangeChoicePoint.X;
			} else {
				x = in_X;
			}
			if (in_Y >= pri_RangeChoicePoint.Y) {
				y = pri_RangeChoicePoint.Y;
			} else {
				y = in_Y;
			}

			My.MyClass.RangeChoice.rect = new Rectangle(x,y,Math.Abs(pri_RangeChoicePoint.X - in_X),Math.Abs(pri_RangeChoicePoint.Y - in_Y));
			My.setData sd;
			My.setImage si;
			My.setBarcode sb;
			My.setLine sl;
			My.setGrid sg;

			int recsX = My.MyClass.RangeChoice.rect.X;
			int recsY = My.MyClass.RangeChoice.rect.Y;
			int receX = My.MyClass.RangeChoice.rect.X + My.MyClass.RangeChoice.rect.Width;
			int receY = My.MyClass.RangeChoice.rect.Y + My.MyClass.RangeChoice.rect.Height;

			// Each collection's Checked flags are recomputed from scratch, so objects that leave
			// the rectangle are unchecked again. List items are set by array index, so a list's
			// order must match its array.
			for (int i = 0;i < My.MyClass.objSetDataKojin.Length; i++) {
				sd = My.MyClass.objSetDataKojin[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)sd.pointX_dot,(int)sd.pointX_dot_,(int)sd.pointY_dot,(int)sd.pointY_dot_) == 1) {
					sd.Checked = true;
				} else {
					sd.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListKojin.SetItemChecked(i,sd.Checked);
			}

			for (int i = 0;i < My.MyClass.objSetDataKotei.Length; i++) {
				sd = My.MyClass.objSetDataKotei[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)sd.pointX_dot,(int)sd.pointX_dot_,(int)sd.pointY_dot,(int)sd.pointY_dot_) == 1) {
					sd.Checked = true;
				} else {
					sd.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListCom.SetItemChecked(i,sd.Checked);
			}

			for (int i = 0;i < My.MyClass.objSetImageKojin.Length; i++) {
				si = My.MyClass.objSetImageKojin[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)si.pointX_dot,(int)si.pointX_dot_,(int)si.pointY_dot,(int)si.pointY_dot_) == 1) {
					si.Checked = true;
				} else {
					si.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListKojinImage.SetItemChecked(i,si.Checked);
			}

			for (int i = 0;i < My.MyClass.objSetImage.Length; i++) {
				si = My.MyClass.objSetImage[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)si.pointX_dot,(int)si.pointX_dot_,(int)si.pointY_dot,(int)si.pointY_dot_) == 1) {
					si.Checked = true;
				} else {
					si.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListImage.SetItemChecked(i,si.Checked);
			}

			for (int i = 0;i < My.MyClass.objSetBarcodeKojin.Length; i++) {
				sb = My.MyClass.objSetBarcodeKojin[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)sb.pointX_dot,(int)sb.pointX_dot_,(int)sb.pointY_dot,(int)sb.pointY_dot_) == 1) {
					sb.Checked = true;
				} else {
					sb.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListKojinBarcode.SetItemChecked(i,sb.Checked);
			}

			for (int i = 0;i < My.MyClass.objSetBarcode.Length; i++) {
				sb = My.MyClass.objSetBarcode[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)sb.pointX_dot,(int)sb.pointX_dot_,(int)sb.pointY_dot,(int)sb.pointY_dot_) == 1) {
					sb.Checked = true;
				} else {
					sb.Checked = false;
				}
				My.MyClass.FrmLabelObj.chkListBarcode.SetItemChecked(i,sb.Checked);
			}

			// Lines and grids only get their Checked flag; no checklist on the form is updated for
			// them.
			for (int i = 0;i < My.MyClass.objSetLine.Length; i++) {
				sl = My.MyClass.objSetLine[i];
				if (ChkRange(recsX,receX,recsY,receY,(int)sl.pointX_dot,(int)sl.pointX_dot_,(int)sl.pointY_dot,(int)sl.pointY_dot_) == 1) {
					sl.Checked = true;
				} else {
					sl.Checked = false;
				}
			}

			for (int i = 0;i < My.MyClass.objSetGrid.Length; i++) {
				sg = My.MyClass.objSetGrid[i];
				// A grid is tested as the 10×10 square that ends at its stored point.
				if (ChkRange(recsX,receX,recsY,receY,(int)sg.pointX_dot - 10,(int)sg.pointX_dot,(int)sg.pointY_dot - 10,(int)sg.pointY_dot) == 1) {
					sg.Checked = true;
				} else {
					sg.Checked = false;
				}
			}

			My.MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		/// <summary>
		/// Returns 1 when the object's box and the selection overlap on both axes. Touching edges
		/// count, because every comparison is inclusive.
		/// </summary>
		private int ChkRange(int in_recsX,int in_receX,int in_recsY,int in_receY,
			int in_sX,int in_eX,int in_sY,int in_eY) {

			int BitX = 0;
			int BitY = 0;

			// The first two tests cover one start falling inside the other interval, and the last
			// two cover an end. For example, selection 0..50 against object 40..90 overlaps
			// because 40 lies within 0..50.
			if ((in_sX >= in_recsX && in_sX <= in_receX) || (in_recsX >= in_sX && in_recsX <= in_eX) ||
				(in_eX >= in_recsX && in_eX <= in_receX)  || (in_receX >= in_sX && in_receX <= in_eX)
				) {
				BitX = 1;
			}
			if ((in_sY >= in_recsY && in_sY <= in_receY) || (in_recsY >= in_sY && in_recsY <= in_eY) ||
				(in_eY >= in_recsY && in_eY <= in_receY)  || (in_receY >= in_sY && in_receY <= in_eY)
				) {
				BitY = 1;
			}
			if (BitX == 1 && BitY == 1) {
				return 1;
			} else {
				return 0;
			}
		}
	} // end class
}
