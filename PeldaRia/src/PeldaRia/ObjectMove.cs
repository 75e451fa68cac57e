/*
 * Drags label-design objects around a PictureBox. Each constructor records the object's dot
 * position and the mouse position at the moment it is grabbed. The matching Moving overload is
 * then called with each new mouse position and places the object at its grab position plus the
 * mouse travel. Every Moving call subtracts an offset from MeisiTaiou, converts dots to paper
 * units in proportion to the picture size, rounds them to pri_decimal digits and pumps window
 * messages. Lines can also be moved by one end or rotated, and table borders move only within
 * limits set by their neighbouring lines. Moving mostly updates the object stored by the
 * constructor rather than its own argument, so an instance must be built for the same object it
 * later moves.
 */
namespace PeldaRia
{
	using My;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	
public class ObjectMove
{
		
		/// <summary>
		/// Approximation of pi, used to turn the Math.Atan result from radians into degrees.
		/// </summary>
		private const double pri_dblPai = 3.1415926535;
		
		/// <summary>
		/// Dot position of the object, or of a line's start, when it was grabbed; each move is
		/// computed from this value rather than accumulated.
		/// </summary>
		private double pri_startX;
		
		private double pri_startY;
		
		/// <summary>
		/// Dot position of a line's end when it was grabbed, used when pattern 0 or 2 moves that
		/// end.
		/// </summary>
		private double pri_endX;
		
		private double pri_endY;
		
		/// <summary>
		/// Mouse position when the object was grabbed. For line patterns 1 and 2 it holds the
		/// rotation-converted point instead, so it can be compared with converted points in Moving.
		/// </summary>
		public double pri_startMX;
		
		public double pri_startMY;
		
		private setImage pri_SetImage;
		
		private setData pri_SetData;
		
		private setLine pri_SetLine;
		
		private setGrid pri_SetGrid;
		
		private setChart pri_SetChart;
		
		private setBarcode pri_SetBarcode;

		private PictureBox pri_pic;
		
		/// <summary>
		/// Line drag mode taken from the constructor: 0 moves the whole line, 1 its start, 2 its
		/// end, 3 rotates it.
		/// </summary>
		private int pri_LinePat;
		
		/// <summary>
		/// Table line kind and index for the grid-line constructor: kind 1 is an outer border with
		/// pri_dim 0 to 3, kind 2 an objSetLine2 line and kind 3 an objSetLine3 line, each with
		/// pri_dim as its index.
		/// </summary>
		private int pri_kind;
		
		private int pri_dim;
		
		/// <summary>
		/// Static, so it is shared by every instance. It holds the angle at the grab point for
		/// rotation, and TangentAccordingCoordinateDomain returns it when the point sits exactly on
		/// the base.
		/// </summary>
		private static double pri_Angle;
		
		/// <summary>
		/// Number of digits passed to RoundingOff for paper-unit values: 0 when pub_b1mm is set,
		/// otherwise 2.
		/// </summary>
		private int pri_decimal;
		
		public ObjectMove(setImage in_SetImage, PictureBox in_pic, int in_X, int in_Y)
		{
			pri_SetImage = in_SetImage;
			pri_startX = in_SetImage.pointX_dot;
			pri_startY = in_SetImage.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		public ObjectMove(setData in_SetData, PictureBox in_pic, int in_X, int in_Y)
		{
			pri_SetData = in_SetData;
			pri_startX = pri_SetData.pointX_dot;
			pri_startY = pri_SetData.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		public ObjectMove(setLine in_SetLine, PictureBox in_pic, int in_X, int in_Y, int in_pat)
		{
			pri_SetLine = in_SetLine;
			pri_startX = pri_SetLine.pointX_dot;
			pri_startY = pri_SetLine.pointY_dot;
			pri_endX = pri_SetLine.pointX_dot_;
			pri_endY = pri_SetLine.pointY_dot_;
			pri_pic = in_pic;
			// b and c receive the mouse point after MyRotate.TurnConversion maps it by the line's
			// Angle about its start point, so rotated lines compare against their own axes; Kind 0
			// uses the raw point.
			double b = 0.0;
			double c = 0.0;
			if (pri_SetLine.Kind != 0){
				MyRotate.TurnConversion(in_SetLine.Angle, (int)in_SetLine.pointX_dot, (int)in_SetLine.pointY_dot, in_X, in_Y, 1, 1, out b, out c);
			}else{
				b = in_X;
				c = in_Y;
			}
			if (in_pat == 0)
			{
				pri_startMX = in_X;
				pri_startMY = in_Y;
			}
			else if (in_pat == 1 || in_pat == 2)
			{
				pri_startMX = b;
				pri_startMY = c;
			}
			else if (in_pat == 3)
			{
				// Pattern 3 stores the starting angle from the line start to the mouse, so Moving
				// can report the rotation as the difference from it; pri_startMX and pri_startMY
				// stay 0 in this mode.
				pri_Angle = TangentAccordingCoordinateDomain(in_SetLine.pointX_dot, in_SetLine.pointY_dot, in_X, in_Y);
			}
			pri_LinePat = in_pat;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		public ObjectMove(setGrid in_SetGrid, PictureBox in_pic, int in_X, int in_Y)
		{
			pri_SetGrid = in_SetGrid;
			pri_startX = in_SetGrid.pointX_dot;
			pri_startY = in_SetGrid.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		/// <summary>
		/// Used when one line of a table is dragged: the line's start is the reference, and in_kind
		/// and in_dim choose which limits and linked lines Moving applies.
		/// </summary>
		public ObjectMove(setGrid in_SetGrid, setLine in_SetLine, PictureBox in_pic, int in_X, int in_Y, int in_kind, int in_dim)
		{
			pri_SetGrid = in_SetGrid;
			pri_SetLine = in_SetLine;
			pri_startX = in_SetLine.pointX_dot;
			pri_startY = in_SetLine.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			pri_kind = in_kind;
			pri_dim = in_dim;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		public ObjectMove(setChart in_SetChart, PictureBox in_pic, int in_X, int in_Y)
		{
			pri_SetChart = in_SetChart;
			pri_startX = in_SetChart.pointX_dot;
			pri_startY = in_SetChart.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		public ObjectMove(setBarcode in_SetBarcode, PictureBox in_pic, int in_X, int in_Y)
		{
			pri_SetBarcode = in_SetBarcode;
			pri_startX = pri_SetBarcode.pointX_dot;
			pri_startY = pri_SetBarcode.pointY_dot;
			pri_pic = in_pic;
			pri_startMX = in_X;
			pri_startMY = in_Y;
			if (MyClass.FrmLabelObj.pub_b1mm)
			{
				pri_decimal = 0;
			}
			else
			{
				pri_decimal = 2;
			}
		}
		
		/// <summary>
		/// Returns the angle in degrees, from 0 up to 360, from the base to the point in screen
		/// coordinates, where Y grows downward. Example with base (0,0): point (-1,1) gives
		/// Atan(-1) = -45, and since X is left and Y is not above, 180 - 45 = 135; point (1,-1)
		/// gives 360 - 45 = 315; point (0,5) gives 90.
		/// </summary>
		public static double TangentAccordingCoordinateDomain(double in_baseX, double in_baseY, int in_X, int in_Y)
		{
			double b = 0;
			// A vertical direction has a zero X difference, which would make the division below
			// blow up, so it is handled separately; the base is truncated to int for this test.
			if (in_X == (int)in_baseX)
			{
				if (in_Y > in_baseY)
				{
					b = 90;
				}
				else if (in_Y < in_baseY)
				{
					b = 270;
				}
				else
				{
					// The point equals the base, so no direction exists and the last stored angle
					// is returned, which makes the rotation zero.
					return pri_Angle;
				}
			}
			else
			{
				// Atan yields only -90 to 90, so the quadrant is fixed below from the signs of the
				// differences.
				b = (Math.Atan(((double)in_Y - in_baseY) / ((double)in_X - in_baseX)) * 180 / pri_dblPai);
				if (in_X < (int)in_baseX)
				{
					if (in_Y < (int)in_baseY)
					{
						b = Math.Abs(b) + 180;
					}
					else
					{
						// Left and not above the base: 90 - |b| + 90 equals 180 - |b|.
						b = 90 - Math.Abs(b) + 90;
					}
				}
				else if (in_X > (int)in_baseX && in_Y < (int)in_baseY)
				{
					// Right and above the base: the negative angle is reflected into the 270 to
					// 360 range.
					b = 360 - Math.Abs(b);
				}
			}
			return b;
		}
		
		/// <summary>
		/// Computes the offset, in dots, that every Moving overload subtracts before storing or
		/// converting positions. It is non-zero only when KataFlag is 1, and then depends on
		/// MeisiStartPoint, the record grid size and MarjinX/MarjinY converted to dots.
		/// </summary>
		private SizeF MeisiTaiou(){
			Point CorrectPoint;
			SizeF ret;
			double dX;
			double dY;
			int dbCnt;
			
			dbCnt = 0;
			
			//シール連続吸着機能実装
			if(MyClass.MyProject.KataFlag == 1){
				// Cells from MeisiStartPoint to the end of the record grid, counted row by row.
				// Example: RecordCntX 3, RecordCntY 2, start (1,0) gives 3*2 - (1 + 0*3) = 5.
				dbCnt = MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY - (MyClass.MeisiStartPoint.X + MyClass.MeisiStartPoint.Y * MyClass.MyProject.RecordCntX);
				
				// When dbNum reaches that count, the offset is either one full row of margins in X
				// with PrintSeq 1 (MarjinX dots times RecordCntX - 1), or zero.
				if(MyClass.dbNum >= dbCnt){
					if(MyClass.MyProject.PrintSeq == 1){
						dX = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(MyClass.MyProject.MarjinX) * (MyClass.MyProject.RecordCntX - 1);
						dY = 0;
					}
					else{
						dX = 0;
						dY = 0;
					}
				}
				else{
					if(MyClass.MyProject.PrintSeq == 1){
						// With PrintSeq 1 the start cell is first passed through
						// MyClass.CorrectPoint, and that returned cell is multiplied by the
						// margins; otherwise the start cell itself is used.
						CorrectPoint = MyClass.CorrectPoint(MyClass.MyProject.RecordCntX, MyClass.MyProject.RecordCntY, MyClass.MeisiStartPoint);
						dX= MyClass.FrmLabelObj.pub_myGraph.MmToDotX(MyClass.MyProject.MarjinX) * CorrectPoint.X;
						dY = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(MyClass.MyProject.MarjinY) * CorrectPoint.Y;
					}else{
						dX = MyClass.FrmLabelObj.pub_myGraph.MmToDotX(MyClass.MyProject.MarjinX) * MyClass.MeisiStartPoint.X;
						dY = MyClass.FrmLabelObj.pub_myGraph.MmToDotY(MyClass.MyProject.MarjinY) * MyClass.MeisiStartPoint.Y;
					}
				}
			}else{
				dX = 0;
				dY = 0;
			}
			
			ret = new SizeF((float)dX, (float)dY);
			
			return ret;
		}
		
		public void Moving(setImage in_SetImage, int in_X, int in_Y)
		{
			double dbMeisiW;
			double dbMeisiH;
			
			SizeF dObjSize;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiW = dObjSize.Width;
			dbMeisiH = dObjSize.Height;
			
			// New position = position at grab + mouse travel - offset. Example: start 100, grabbed
			// at mouse 50, mouse now 70, offset 0 gives 120.
			pri_SetImage.pointX_dot = pri_startX + in_X - pri_startMX - dbMeisiW;
			pri_SetImage.pointY_dot = pri_startY + in_Y - pri_startMY - dbMeisiH;
			
			// The end corner is taken from the start that has already been shifted, so the offset
			// is not subtracted again here.
			pri_SetImage.pointX_dot_ = pri_SetImage.pointX_dot + pri_SetImage.pointWidth;
			pri_SetImage.pointY_dot_ = pri_SetImage.pointY_dot + pri_SetImage.pointHeight;
			
			// Paper units come from the stored dot value, which already has the offset removed.
			pri_SetImage.pointX = DotToMmX(pri_SetImage.pointX_dot);
			pri_SetImage.pointY = DotToMmY(pri_SetImage.pointY_dot);
			MyClass.RoundingOff(ref pri_SetImage.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetImage.pointY, pri_decimal, 0);
			// Sets LabelDrawTiming to 1 and then runs Application.DoEvents so pending window
			// messages, such as repaints, are handled during the drag.
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		public void Moving(setData in_SetData, int in_X, int in_Y)
		{
			double dbMeisiW;
			double dbMeisiH;
			
			SizeF dObjSize;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiW = dObjSize.Width;
			dbMeisiH = dObjSize.Height;
			
			// Same calculation as for an image, but only the start corner is stored.
			pri_SetData.pointX_dot = pri_startX + in_X - pri_startMX - dbMeisiW;
			pri_SetData.pointY_dot = pri_startY + in_Y - pri_startMY - dbMeisiH;
			pri_SetData.pointX = DotToMmX(pri_SetData.pointX_dot);
			pri_SetData.pointY = DotToMmY(pri_SetData.pointY_dot);
			MyClass.RoundingOff(ref pri_SetData.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetData.pointY, pri_decimal, 0);
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		/// <summary>
		/// Moves a line according to pri_LinePat. Patterns 0 and 1 set the start, 0 and 2 set the
		/// end, and 3 sets Angle. Dot values are then rounded to whole dots and converted to paper
		/// units, but only for the ends that moved.
		/// </summary>
		public void Moving(setLine in_SetLine, int in_X, int in_Y)
		{

			double dB;

			double dC;

			double dbY;
			
			double dbX;
			
			double dbMeisiW;
			
			double dbMeisiH;
			
			SizeF dTesu;
			
			//シール連続吸着機能実装
			dTesu = MeisiTaiou();
			dbMeisiW = dTesu.Width;
			dbMeisiH = dTesu.Height;
			
			// dbY receives the converted X and dbX the converted Y, and the rest of the method
			// uses them in that order.
			if (pri_SetLine.Kind != 0)
			{
				MyRotate.TurnConversion(pri_SetLine.Angle, (int)pri_SetLine.pointX_dot, (int)pri_SetLine.pointY_dot, 
					in_X, in_Y, 1, 1, out dbY, out dbX);
			}
			else
			{
				dbY = in_X;
				dbX = in_Y;
			}
			if (pri_LinePat == 0 || pri_LinePat == 1)
			{
				if (pri_LinePat == 1 && pri_SetLine.Kind > 0)
				{
					// For a shaped line (Kind above 0), dragging the start to within 5 dots of the
					// end on either axis ignores the event, so the shape keeps a positive size;
					// negative values are clamped to 0.
					if (dbY >= pri_SetLine.pointX_dot_ - 5)
					{
						return;
					}
					if (dbX >= pri_SetLine.pointY_dot_ - 5)
					{
						return;
					}
					if (dbY < 0)
					{
						dbY = 0;
					}
					if (dbX < 0)
					{
						dbX = 0;
					}
				}
				if (pri_LinePat == 1 && pri_SetLine.Kind > 0 && pri_SetLine.TYRatioFix == true)
				{
					// With TYRatioFix the Y travel is derived from the X travel. Example: X travel
					// 10 and TYRatio 0.5 give a Y travel of 5, so Y does not use pri_startMY.
					dB = (dbY - pri_startMX);
					dB = dB * pri_SetLine.TYRatio;
					pri_SetLine.pointX_dot = pri_startX + dbY - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot = pri_startY + dB - dbMeisiH;
					if (pri_SetLine.Kind == 1 || pri_SetLine.Kind == 3)
					{
						// Kinds 1 and 3 then force the height to equal the width, measured back
						// from the fixed end.
						pri_SetLine.pointY_dot = pri_SetLine.pointY_dot_ - (pri_SetLine.pointX_dot_ - pri_SetLine.pointX_dot);
					}
				}
				else if (pri_LinePat == 0 || pri_SetLine.Kind == 0)
				{
					// Pattern 0, or any move of a Kind 0 line, uses raw mouse travel with no
					// rotation.
					pri_SetLine.pointX_dot = pri_startX + in_X - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot = pri_startY + in_Y - pri_startMY - dbMeisiH;
				}
				else
				{
					pri_SetLine.pointX_dot = pri_startX + dbY - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot = pri_startY + dbX - pri_startMY - dbMeisiH;
				}
			}
			if (pri_LinePat == 0 || pri_LinePat == 2)
			{
				if (pri_LinePat == 2 && in_SetLine.Kind > 0)
				{
					// Moving the end to within 5 dots of the start cancels the event; the
					// converted point is clamped to the design picture's size.
					if (dbY <= pri_SetLine.pointX_dot + 5)
					{
						return;
					}
					if (dbX <= pri_SetLine.pointY_dot + 5)
					{
						return;
					}
					if (dbY > My.MyClass.FrmDesignObj.pic.Width)
					{
						dbY = My.MyClass.FrmDesignObj.pic.Width;
					}
					if (dbX > My.MyClass.FrmDesignObj.pic.Height)
					{
						dbX = My.MyClass.FrmDesignObj.pic.Height;
					}
				}
				if (pri_LinePat == 2 && pri_SetLine.Kind > 0 && pri_SetLine.TYRatioFix == true)
				{
					dB = (dbY - pri_startMX);
					dB = dB * pri_SetLine.TYRatio;
					pri_SetLine.pointX_dot_ = pri_endX + dbY - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot_ = pri_endY + dB - dbMeisiH;
					if (pri_SetLine.Kind == 1 || pri_SetLine.Kind == 3)
					{
						// Kinds 1 and 3 set the end's Y so the height equals the width measured
						// from the start.
						pri_SetLine.pointY_dot_ = pri_SetLine.pointY_dot + (pri_SetLine.pointX_dot_ - pri_SetLine.pointX_dot);
					}
				}
				else if (pri_LinePat == 0 || pri_SetLine.Kind == 0)
				{
					pri_SetLine.pointX_dot_ = pri_endX + in_X - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot_ = pri_endY + in_Y - pri_startMY - dbMeisiH;
				}
				else
				{
					pri_SetLine.pointX_dot_ = pri_endX + dbY - pri_startMX - dbMeisiW;
					pri_SetLine.pointY_dot_ = pri_endY + dbX - pri_startMY - dbMeisiH;
				}
			}
			if (pri_LinePat == 3)
			{
				double radian = TangentAccordingCoordinateDomain(in_SetLine.pointX_dot, in_SetLine.pointY_dot, 
					in_X, in_Y);
				// Rotation is the current angle minus the angle at grab. Example: grabbed at 90
				// and now at 135 gives Angle 45. AnglePat is set to 1 and the method returns
				// before the position code below runs.
				pri_SetLine.Angle = radian - pri_Angle;
				MyClass.RoundingOff(ref pri_SetLine.Angle, pri_decimal, 0);
				pri_SetLine.dspAngle = pri_SetLine.Angle;
				pri_SetLine.AnglePat = 1;
				MyClass.LabelDrawTiming = 1;
				Application.DoEvents();
				return;
			}
			if (pri_SetLine.Kind == 0)
			{

				// For a straight line, ends that are less than one dot apart in X are snapped
				// together, making the line exactly vertical; the end that moved is set to the end
				// that stayed fixed.
				if (pri_LinePat == 1 && Math.Abs(pri_SetLine.pointX_dot - pri_SetLine.pointX_dot_) < 1)
				{
					pri_SetLine.pointX_dot = pri_SetLine.pointX_dot_;
				}
				if (pri_LinePat == 2 && Math.Abs(pri_SetLine.pointX_dot - pri_SetLine.pointX_dot_) < 1)
				{
					pri_SetLine.pointX_dot_ = pri_SetLine.pointX_dot;
				}
			}
			// Dot positions are rounded to 0 digits before the paper-unit values are taken from
			// them.
			MyClass.RoundingOff(ref pri_SetLine.pointX_dot, 0, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointY_dot, 0, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointX_dot_, 0, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointY_dot_, 0, 0);
			if (pri_LinePat == 0 || pri_LinePat == 1)
			{
				pri_SetLine.pointX = DotToMmX(pri_SetLine.pointX_dot);
				pri_SetLine.pointY = DotToMmY(pri_SetLine.pointY_dot);
			}
			if (pri_LinePat == 0 || pri_LinePat == 2)
			{
				pri_SetLine.pointX_ = DotToMmX(pri_SetLine.pointX_dot_);
				pri_SetLine.pointY_ = DotToMmY(pri_SetLine.pointY_dot_);
			}
			MyClass.RoundingOff(ref pri_SetLine.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointY, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointX_, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetLine.pointY_, pri_decimal, 0);
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		/// <summary>
		/// Moves a whole table. The increment is measured against the grid's current dot position,
		/// not its grab position, so each call shifts every line in the three line arrays only by
		/// the travel since the previous call. Example: start 100, mouse travel 10 and grid now at
		/// 105 give an increment of 5.
		/// </summary>
		public void Moving(setGrid in_SetGrid, int in_X, int in_Y)
		{
			int b = 0;
			double dbMeisiWidth;
			double dbMeisiHeight;
			
			SizeF dObjSize;
			
			double dbXMadeRire;
			double dbYMadeRire;
			
			setLine dLine;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiWidth = dObjSize.Width;
			dbMeisiHeight = dObjSize.Height;

			dbXMadeRire = pri_startX + in_X - pri_startMX - pri_SetGrid.pointX_dot;
			dbYMadeRire = pri_startY + in_Y - pri_startMY - pri_SetGrid.pointY_dot;
			
			// The grid keeps its dot position without the MeisiTaiou offset; the offset is
			// subtracted only when converting to paper units, which differs from the other
			// overloads.
			pri_SetGrid.pointX_dot = pri_startX + in_X - pri_startMX;
			pri_SetGrid.pointY_dot = pri_startY + in_Y - pri_startMY;
			pri_SetGrid.pointX = DotToMmX(pri_SetGrid.pointX_dot - dbMeisiWidth);
			pri_SetGrid.pointY = DotToMmY(pri_SetGrid.pointY_dot - dbMeisiHeight);
			MyClass.RoundingOff(ref pri_SetGrid.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetGrid.pointY, pri_decimal, 0);
			
			
			while (b < pri_SetGrid.objSetLine1.Length)
			{
				dLine = pri_SetGrid.objSetLine1[b];
				dLine.pointX_dot += dbXMadeRire;
				dLine.pointY_dot += dbYMadeRire;
				dLine.pointX_dot_ += dbXMadeRire;
				dLine.pointY_dot_ += dbYMadeRire;
				dLine.pointX = DotToMmX(dLine.pointX_dot - dbMeisiWidth);
				dLine.pointY = DotToMmY(dLine.pointY_dot - dbMeisiHeight);
				dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - dbMeisiWidth);
				dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - dbMeisiHeight);
				MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
				b += 1;
			}
			b = 0;
			while (b < pri_SetGrid.objSetLine2.Length)
			{
				dLine = pri_SetGrid.objSetLine2[b];
				dLine.pointX_dot += dbXMadeRire;
				dLine.pointY_dot += dbYMadeRire;
				dLine.pointX_dot_ += dbXMadeRire;
				dLine.pointY_dot_ += dbYMadeRire;
				dLine.pointX = DotToMmX(dLine.pointX_dot - dbMeisiWidth);
				dLine.pointY = DotToMmY(dLine.pointY_dot - dbMeisiHeight);
				dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - dbMeisiWidth);
				dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - dbMeisiHeight);
				MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
				b += 1;
			}
			b = 0;
			while (b < pri_SetGrid.objSetLine3.Length)
			{
				dLine = pri_SetGrid.objSetLine3[b];
				dLine.pointX_dot += dbXMadeRire;
				dLine.pointY_dot += dbYMadeRire;
				dLine.pointX_dot_ += dbXMadeRire;
				dLine.pointY_dot_ += dbYMadeRire;
				dLine.pointX = DotToMmX(dLine.pointX_dot - dbMeisiWidth);
				dLine.pointY = DotToMmY(dLine.pointY_dot - dbMeisiHeight);
				dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - dbMeisiWidth);
				dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - dbMeisiHeight);
				MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
				MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
				b += 1;
			}
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		/// <summary>
		/// Drags one line of a table. Its increment is measured against the line's current
		/// position, and a move is ignored when it would bring the line within 3 dots of a
		/// neighbouring line or take the mouse outside the picture. Border moves also update the
		/// ends of the crossing lines through LineStartEndPointCopy.
		/// </summary>
		public void Moving(setGrid in_SetGrid, setLine in_SetLine, int in_X, int in_Y)
		{
			double dbMeisiWidth;
			double dbMeisiHeight;
			
			SizeF dObjSize;
			
			double dbXMadeRire;
			double dbYMadeRire;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiWidth = dObjSize.Width;
			dbMeisiHeight = dObjSize.Height;

			dbXMadeRire = pri_startX + in_X - pri_startMX - pri_SetLine.pointX_dot;
			dbYMadeRire = pri_startY + in_Y - pri_startMY - pri_SetLine.pointY_dot;
			if (pri_kind == 1)
			{
				if (pri_dim == 0)
				{
					// With a single column the nearest line to the right is the border
					// objSetLine1[2]; otherwise it is the first inner line objSetLine2[0].
					if (pri_SetGrid.sizeWH.Width == 1)
					{
						if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine1[2].pointX_dot - 3)
						{
							return;
						}
					}
					else if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine2[0].pointX_dot - 3)
					{
						return;
					}
					if (in_X < 0)
					{
						return;
					}
					if (in_X > pri_pic.Width)
					{
						return;
					}
					pri_SetLine.pointX_dot += dbXMadeRire;
					// The line is kept straight by giving both ends the same X.
					pri_SetLine.pointX_dot_ = pri_SetLine.pointX_dot;
					LineStartEndPointCopy(pri_SetLine.pointX_dot, -1,dbMeisiWidth, -1, 0);
					pri_SetLine.pointX = DotToMmX(pri_SetLine.pointX_dot - dbMeisiWidth);
					pri_SetLine.pointX_ = DotToMmX(pri_SetLine.pointX_dot_ - dbMeisiWidth);
					MyClass.RoundingOff(ref pri_SetLine.pointX, pri_decimal, 0);
					MyClass.RoundingOff(ref pri_SetLine.pointX_, pri_decimal, 0);
					// The table's dot X follows the border line's dot X.
					pri_SetGrid.pointX_dot = pri_SetLine.pointX_dot;
					pri_SetGrid.pointX = pri_SetLine.pointX;
				}
				else if (pri_dim == 1)
				{
					if (pri_SetGrid.sizeWH.Height == 1)
					{
						// When moving up, the limit is border objSetLine1[3] for a single row,
						// otherwise the last objSetLine3 line.
						if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine1[3].pointY_dot + 3)
						{
							return;
						}
						if (in_Y < 0)
						{
							return;
						}
					}
					else if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine3[pri_SetGrid.objSetLine3.Length - 1].pointY_dot + 3)
					{
						return;
					}
					if (in_Y < 0)
					{
						return;
					}
					if (in_Y > pri_pic.Height)
					{
						return;
					}
					pri_SetLine.pointY_dot += dbYMadeRire;
					pri_SetLine.pointY_dot_ = pri_SetLine.pointY_dot;
					// Pattern 2 sets the end Y of borders 0 and 2 and of every objSetLine2 line.
					LineStartEndPointCopy(-1, pri_SetLine.pointY_dot, -1, dbMeisiHeight, 2);
					pri_SetLine.pointY = DotToMmY(pri_SetLine.pointY_dot - dbMeisiHeight);
					pri_SetLine.pointY_ = DotToMmY(pri_SetLine.pointY_dot_ - dbMeisiHeight);
					MyClass.RoundingOff(ref pri_SetLine.pointY, pri_decimal, 0);
					MyClass.RoundingOff(ref pri_SetLine.pointY_, pri_decimal, 0);
				}
				else if (pri_dim == 2)
				{
					if (pri_SetGrid.sizeWH.Width == 1)
					{
						if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine1[0].pointX_dot + 3)
						{
							return;
						}
					}
					else if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine2[pri_SetGrid.objSetLine2.Length - 1].pointX_dot + 3)
					{
						return;
					}
					if (in_X < 0)
					{
						return;
					}
					if (in_X > pri_pic.Width)
					{
						return;
					}
					pri_SetLine.pointX_dot += dbXMadeRire;
					pri_SetLine.pointX_dot_ = pri_SetLine.pointX_dot;
					// Pattern 1 sets the end X of the crossing lines, as this border sits at their
					// end.
					LineStartEndPointCopy(pri_SetLine.pointX_dot, -1, dbMeisiWidth, -1, 1);
					pri_SetLine.pointX = DotToMmX(pri_SetLine.pointX_dot - dbMeisiWidth);
					pri_SetLine.pointX_ = DotToMmX(pri_SetLine.pointX_dot_ - dbMeisiWidth);
					MyClass.RoundingOff(ref pri_SetLine.pointX, pri_decimal, 0);
					MyClass.RoundingOff(ref pri_SetLine.pointX_, pri_decimal, 0);
				}
				else if (pri_dim == 3)
				{
					if (pri_SetGrid.sizeWH.Height == 1)
					{
						if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine1[1].pointY_dot - 3)
						{
							return;
						}
					}
					else if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine3[0].pointY_dot - 3)
					{
						return;
					}
					if (in_Y < 0)
					{
						return;
					}
					if (in_Y > pri_pic.Height)
					{
						return;
					}
					pri_SetLine.pointY_dot += dbYMadeRire;
					pri_SetLine.pointY_dot_ = pri_SetLine.pointY_dot;
					// Pattern 3 sets the start Y of the crossing lines; this border also moves the
					// table's own Y.
					LineStartEndPointCopy(-1, pri_SetLine.pointY_dot, -1, dbMeisiHeight, 3);
					pri_SetLine.pointY = DotToMmY(pri_SetLine.pointY_dot - dbMeisiHeight);
					pri_SetLine.pointY_ = DotToMmY(pri_SetLine.pointY_dot_ - dbMeisiHeight);
					MyClass.RoundingOff(ref pri_SetLine.pointY, pri_decimal, 0);
					MyClass.RoundingOff(ref pri_SetLine.pointY_, pri_decimal, 0);
					pri_SetGrid.pointY_dot = pri_SetLine.pointY_dot;
					pri_SetGrid.pointY = pri_SetLine.pointY;
				}
			}
			else if (pri_kind == 2)
			{
				if (pri_dim == 0)
				{
					// An inner vertical line is bounded by its neighbours. Index 0 has border
					// objSetLine1[0] on the left, and with two columns border objSetLine1[2] on
					// the right as well.
					if (pri_SetGrid.sizeWH.Width == 2)
					{
						if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine1[2].pointX_dot - 3)
						{
							return;
						}
						if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine1[0].pointX_dot + 3)
						{
							return;
						}
					}
					else
					{
						if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine2[1].pointX_dot - 3)
						{
							return;
						}
						if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine1[0].pointX_dot + 3)
						{
							return;
						}
					}
				}
				else if (pri_dim == pri_SetGrid.objSetLine2.Length - 1)
				{
					if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine1[2].pointX_dot - 3)
					{
						return;
					}
					if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine2[pri_SetGrid.objSetLine2.Length - 2].pointX_dot + 3)
					{
						return;
					}
				}
				else
				{
					// A middle line is bounded by the lines at pri_dim - 1 and pri_dim + 1.
					if (dbXMadeRire > 0 && in_X >= pri_SetGrid.objSetLine2[pri_dim + 1].pointX_dot - 3)
					{
						return;
					}
					if (dbXMadeRire < 0 && in_X <= pri_SetGrid.objSetLine2[pri_dim - 1].pointX_dot + 3)
					{
						return;
					}
				}
				// Inner lines move without LineStartEndPointCopy, so crossing lines keep their
				// ends.
				pri_SetLine.pointX_dot += dbXMadeRire;
				pri_SetLine.pointX_dot_ = pri_SetLine.pointX_dot;
				pri_SetLine.pointX = DotToMmX(pri_SetLine.pointX_dot - dbMeisiWidth);
				pri_SetLine.pointX_ = DotToMmX(pri_SetLine.pointX_dot_ - dbMeisiWidth);
				MyClass.RoundingOff(ref pri_SetLine.pointX, pri_decimal, 0);
				MyClass.RoundingOff(ref pri_SetLine.pointX_, pri_decimal, 0);
			}
			else if (pri_kind == 3)
			{
				if (pri_dim == 0)
				{
					// Horizontal inner lines follow the same neighbour rules, using borders
					// objSetLine1[1] and objSetLine1[3] and the objSetLine3 array.
					if (pri_SetGrid.sizeWH.Height == 2)
					{
						if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine1[1].pointY_dot - 3)
						{
							return;
						}
						if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine1[3].pointY_dot + 3)
						{
							return;
						}
					}
					else
					{
						if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine3[1].pointY_dot - 3)
						{
							return;
						}
						if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine1[3].pointY_dot + 3)
						{
							return;
						}
					}
				}
				else if (pri_dim == pri_SetGrid.objSetLine3.Length - 1)
				{
					if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine1[1].pointY_dot - 3)
					{
						return;
					}
					if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine3[pri_SetGrid.objSetLine3.Length - 2].pointY_dot + 3)
					{
						return;
					}
				}
				else
				{
					if (dbYMadeRire > 0 && in_Y >= pri_SetGrid.objSetLine3[pri_dim + 1].pointY_dot - 3)
					{
						return;
					}
					if (dbYMadeRire < 0 && in_Y <= pri_SetGrid.objSetLine3[pri_dim - 1].pointY_dot + 3)
					{
						return;
					}
				}
				pri_SetLine.pointY_dot += dbYMadeRire;
				pri_SetLine.pointY_dot_ = pri_SetLine.pointY_dot;
				pri_SetLine.pointY = DotToMmY(pri_SetLine.pointY_dot - dbMeisiHeight);
				pri_SetLine.pointY_ = DotToMmY(pri_SetLine.pointY_dot_ - dbMeisiHeight);
				MyClass.RoundingOff(ref pri_SetLine.pointY, pri_decimal, 0);
				MyClass.RoundingOff(ref pri_SetLine.pointY_, pri_decimal, 0);
			}
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		/// <summary>
		/// Sets one shared coordinate on the lines that cross a moved border. Patterns 0 and 1
		/// write start or end X to borders 1 and 3 and to every objSetLine3 line; patterns 2 and 3
		/// write end or start Y to borders 0 and 2 and to every objSetLine2 line. in_X1 and in_Y1
		/// are the offsets subtracted before converting to paper units.
		/// </summary>
		private void LineStartEndPointCopy(double in_X, double in_Y, double in_X1, double in_Y1, int in_pat)
		{
			int i = 0;
			setLine dLine;
			if (in_pat == 0)
			{
				dLine = pri_SetGrid.objSetLine1[1];
				dLine.pointX_dot = in_X;
				dLine.pointX = DotToMmX(dLine.pointX_dot - in_X1);
				MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
				dLine = pri_SetGrid.objSetLine1[3];
				dLine.pointX_dot = in_X;
				dLine.pointX = DotToMmX(dLine.pointX_dot - in_X1);
				MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
			}
			else if (in_pat == 1)
			{
				dLine = pri_SetGrid.objSetLine1[1];
				dLine.pointX_dot_ = in_X;
				dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - in_X1);
				MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
				dLine = pri_SetGrid.objSetLine1[3];
				dLine.pointX_dot_ = in_X;
				dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - in_X1);
				MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
			}
			else if (in_pat == 2)
			{
				dLine = pri_SetGrid.objSetLine1[0];
				dLine.pointY_dot_ = in_Y;
				dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - in_Y1);
				MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
				dLine = pri_SetGrid.objSetLine1[2];
				dLine.pointY_dot_ = in_Y;
				dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - in_Y1);
				MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
			}
			else if (in_pat == 3)
			{
				dLine = pri_SetGrid.objSetLine1[0];
				dLine.pointY_dot = in_Y;
				dLine.pointY = DotToMmY(dLine.pointY_dot - in_Y1);
				MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
				dLine = pri_SetGrid.objSetLine1[2];
				dLine.pointY_dot = in_Y;
				dLine.pointY = DotToMmY(dLine.pointY_dot - in_Y1);
				MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
			}
			while (i < pri_SetGrid.objSetLine2.Length)
			{
				dLine = pri_SetGrid.objSetLine2[i];
				if (in_pat == 2)
				{
					dLine.pointY_dot_ = in_Y;
					dLine.pointY_ = DotToMmY(dLine.pointY_dot_ - in_Y1);
					MyClass.RoundingOff(ref dLine.pointY_, pri_decimal, 0);
				}
				else if (in_pat == 3)
				{
					dLine.pointY_dot = in_Y;
					dLine.pointY = DotToMmY(dLine.pointY_dot - in_Y1);
					MyClass.RoundingOff(ref dLine.pointY, pri_decimal, 0);
				}
				i += 1;
			}
			i = 0;
			while (i < pri_SetGrid.objSetLine3.Length)
			{
				dLine = pri_SetGrid.objSetLine3[i];
				if (in_pat == 0)
				{
					dLine.pointX_dot = in_X;
					dLine.pointX = DotToMmX(dLine.pointX_dot - in_X1);
					MyClass.RoundingOff(ref dLine.pointX, pri_decimal, 0);
				}
				else if (in_pat == 1)
				{
					dLine.pointX_dot_ = in_X;
					dLine.pointX_ = DotToMmX(dLine.pointX_dot_ - in_X1);
					MyClass.RoundingOff(ref dLine.pointX_, pri_decimal, 0);
				}
				i += 1;
			}
		}
		
		public void Moving(setChart in_SetChart, int in_X, int in_Y)
		{
			double dbMeisiWidth;
			double dbMeisiHeight;
			
			SizeF dObjSize;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiWidth = dObjSize.Width;
			dbMeisiHeight = dObjSize.Height;
			
			// Same grab-plus-travel calculation as the image and data overloads.
			pri_SetChart.pointX_dot = pri_startX + in_X - pri_startMX - dbMeisiWidth;
			pri_SetChart.pointY_dot = pri_startY + in_Y - pri_startMY - dbMeisiHeight;
			pri_SetChart.pointX = DotToMmX(pri_SetChart.pointX_dot);
			pri_SetChart.pointY = DotToMmY(pri_SetChart.pointY_dot);
			MyClass.RoundingOff(ref pri_SetChart.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetChart.pointY, pri_decimal, 0);
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		public void Moving(setBarcode in_SetBarcode, int in_X, int in_Y)
		{
			double dbMeisiWidth;
			double dbMeisiHeight;
			
			SizeF dObjSize;
			
			//シール連続吸着機能実装
			dObjSize = MeisiTaiou();
			dbMeisiWidth = dObjSize.Width;
			dbMeisiHeight = dObjSize.Height;
			
			pri_SetBarcode.pointX_dot = pri_startX + in_X - pri_startMX - dbMeisiWidth;
			pri_SetBarcode.pointY_dot = pri_startY + in_Y - pri_startMY - dbMeisiHeight;
			
			// The paper-unit point depends on Landscape: 0 uses the start corner, 1 adds Width and
			// Height, 2 adds only Height and 3 adds only Width. Any other value leaves pointX and
			// pointY as they were, and they are still rounded.
			if (pri_SetBarcode.Landscape == 0)
			{
				pri_SetBarcode.pointX = DotToMmX(pri_SetBarcode.pointX_dot);
				pri_SetBarcode.pointY = DotToMmY(pri_SetBarcode.pointY_dot);
			}
			else if (pri_SetBarcode.Landscape == 1)
			{
				pri_SetBarcode.pointX = DotToMmX(pri_SetBarcode.pointX_dot + pri_SetBarcode.Width);
				pri_SetBarcode.pointY = DotToMmY(pri_SetBarcode.pointY_dot + pri_SetBarcode.Height);
			}
			else if (pri_SetBarcode.Landscape == 2)
			{
				pri_SetBarcode.pointX = DotToMmX(pri_SetBarcode.pointX_dot);
				pri_SetBarcode.pointY = DotToMmY(pri_SetBarcode.pointY_dot + pri_SetBarcode.Height);
			}
			else if (pri_SetBarcode.Landscape == 3)
			{
				pri_SetBarcode.pointX = DotToMmX(pri_SetBarcode.pointX_dot + pri_SetBarcode.Width);
				pri_SetBarcode.pointY = DotToMmY(pri_SetBarcode.pointY_dot);
			}
			
			MyClass.RoundingOff(ref pri_SetBarcode.pointX, pri_decimal, 0);
			MyClass.RoundingOff(ref pri_SetBarcode.pointY, pri_decimal, 0);
			MyClass.LabelDrawTiming = 1;
			Application.DoEvents();
		}
		
		/// <summary>
		/// Proportional conversion from dots to paper size. Example: picture width 400 and
		/// PaperSizeX 100 turn 200 dots into 50.
		/// </summary>
		private double DotToMmX(double in_dblData)
		{
			return in_dblData / pri_pic.Width * MyClass.AppConfig.PaperSizeX;
		}
		
		private double DotToMmY(double in_dblData)
		{
			return in_dblData / pri_pic.Height * MyClass.AppConfig.PaperSizeY;
		}
	}
}
