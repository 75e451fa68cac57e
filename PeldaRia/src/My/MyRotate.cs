/*
 * Sets GDI+ world transforms that rotate text, images and lines by a fixed angle about the
 * top-left corner of each item's box, and can stretch text by separate X and Y ratios. Each
 * instance is built for one kind of item through one of three constructors, which fill only the
 * fields that kind needs. A Rotate overload then builds a rectangle and three matching corner
 * points for the item and hands them to a private RotateAt overload. That overload turns them into
 * a Matrix, rotates it, and assigns it to the Graphics before the caller draws, with text drawn
 * through DrawString. Static helpers test for whole turns, apply a plain scale transform, and map
 * a point back through a rotation.
 */
#region


using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace My
{
    public class MyRotate
    {
        /// <summary>
        /// Pi to ten decimals, used for the degree-to-radian conversions in the constructors,
        /// RectangleSet and TurnConversion.
        /// </summary>
        private const double pri_dblPai = 3.1415926535; //3.1415926535
        /// <summary>
        /// Every Rotate path sets its transform on pri_graph.
        /// </summary>
        private Graphics pri_graph;
        /// <summary>
        /// Set only by the text constructor; it receives the scaled and rotated matrix in the first
        /// RotateAt overload, and the text in DrawString(string) when a font ratio is not 1.
        /// </summary>
        private Graphics pri_graph1;
        private Font pri_fontObj;
        private SolidBrush pri_drawBrush;

        /// <summary>
        /// Corner points filled only by RectangleSet; that method sets this field to null if it
        /// fails.
        /// </summary>
        public RotatePoint pub_rPoint;

        /// <summary>
        /// Only one of these three is set per instance, by whichever constructor was used; a Rotate
        /// overload for another kind dereferences a null field, which its catch turns into a
        /// message box and a return of -1.
        /// </summary>
        private setData pri_SetData;
        private setImage pri_SetImage;
        private setLine pri_SetLine;

        /// <summary>
        /// Angle in degrees, passed directly to Matrix.RotateAt.
        /// </summary>
        private readonly double pri_dblAngle;
        /// <summary>
        /// The same angle negated and in radians, used only by RectangleSet; for example 90 degrees
        /// gives about -1.5708.
        /// </summary>
        private readonly double pri_dblAngleR;


        /// <summary>
        /// Text setup: keeps both Graphics targets, the font, the brush and the text layout data.
        /// </summary>
        public MyRotate(Graphics in_graph, Graphics in_graph1, Font in_fontObj, SolidBrush in_drawBrush, setData in_setData, double in_dblAngle)
        {
            pri_graph = in_graph;
            pri_graph1 = in_graph1;
            pri_fontObj = in_fontObj;
            pri_drawBrush = in_drawBrush;
            pri_SetData = in_setData;

            pri_dblAngle = in_dblAngle;
            pri_dblAngleR = -in_dblAngle*pri_dblPai/180;

            pub_rPoint = new RotatePoint();
        } //画文字用の初期化

        /// <summary>
        /// Image setup: only pri_graph and pri_SetImage are kept, so the text fields stay null.
        /// </summary>
        public MyRotate(Graphics in_graph, setImage in_setImage, double in_dblAngle)
        {
            pri_graph = in_graph;

            pri_SetImage = in_setImage;

            pri_dblAngle = in_dblAngle;
            pri_dblAngleR = -in_dblAngle*pri_dblPai/180;

            pub_rPoint = new RotatePoint();
        } //画像用の初期化

        /// <summary>
        /// Line setup: only pri_graph and pri_SetLine are kept.
        /// </summary>
        public MyRotate(Graphics in_graph, setLine in_setLine, double in_dblAngle)
        {
            pri_graph = in_graph;

            pri_SetLine = in_setLine;

            pri_dblAngle = in_dblAngle;
            pri_dblAngleR = -in_dblAngle*pri_dblPai/180;

            pub_rPoint = new RotatePoint();
        } //線用の初期化

        /// <summary>
        /// Returns 0 when the angle is a whole number of turns, else 1. The cast truncates toward
        /// zero, so 450 gives 1.25 - 1 = 0.25 and returns 1, while -360 gives -1 - (-1) = 0 and
        /// returns 0. A NaN angle returns 1.
        /// </summary>
        public static int ZeroChk(double in_dblAngle)
        {
            if ((in_dblAngle/360 - (int) (in_dblAngle/360)) == 0) return 0;
            else return 1;
        }

        /// <summary>
        /// Text at the position stored in pri_SetData. Returns 0 when there is no rotation or the
        /// transform was set, and -1 after an exception, which is reported in a message box.
        /// </summary>
        public int Rotate(string in_sStr, int in_iPat)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                SizeF sizeF;
                if (pri_SetData.TateYoko == true)
                {
                    StringFormat sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.DirectionVertical;

                    // In vertical mode the string is measured as a column, with 1280 as the layout
                    // width limit.
                    sizeF = pri_graph.MeasureString(in_sStr, pri_fontObj, 1280, sf);

                    sf.Dispose();
                }
                else
                    sizeF = pri_graph.MeasureString(in_sStr, pri_fontObj);

                RectangleF reF = new RectangleF((float) pri_SetData.pointX_dot, (float) pri_SetData.pointY_dot,
                                                sizeF.Width, sizeF.Height);

                double dblX = pri_SetData.pointX_dot + sizeF.Width;
                double dblY = pri_SetData.pointY_dot + sizeF.Height;
                // The three points are the rectangle's own top-left, top-right and bottom-left
                // corners. Matrix(RectangleF, PointF[]) maps the rectangle onto them, so the
                // starting matrix is the identity and only the rotation added in RotateAt changes
                // the drawing.
                PointF[] pF =
                {
                    new PointF((float) pri_SetData.pointX_dot, (float) pri_SetData.pointY_dot), //Left upper
                    new PointF((float) dblX, (float) pri_SetData.pointY_dot), //Right upper
                    new PointF((float) pri_SetData.pointX_dot, (float) dblY)
                }; //Left bottom,Right bottom[3] 

                // The measured size is passed on so RotateAt can build the extra stretched matrix
                // for pri_graph1.
                RotateAt(reF, pF, pri_SetData.pointX_dot, pri_SetData.pointY_dot, sizeF, in_iPat);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-0", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Same as the text overload above, but the caller gives the position, the text is measured
        /// through DraneVio.PageUnits, and only pri_graph receives a transform.
        /// </summary>
        public int Rotate(string in_sStr, int in_iPat, double in_X, double in_Y)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                SizeF sizeF;
                if (pri_SetData.TateYoko == true)
                {
                    StringFormat sf = new StringFormat();
                    sf.FormatFlags = StringFormatFlags.DirectionVertical;

                    sizeF = DraneVio.PageUnits.MeasureText(pri_graph, in_sStr, pri_fontObj, sf);

                    sf.Dispose();
                }
                else
                    sizeF = DraneVio.PageUnits.MeasureText(pri_graph, in_sStr, pri_fontObj, null);

                RectangleF reF = new RectangleF((float) in_X, (float) in_Y, sizeF.Width, sizeF.Height);

                double dblX = in_X + sizeF.Width;
                double dblY = in_Y + sizeF.Height;
                PointF[] pF =
                {
                    new PointF((float) in_X, (float) in_Y), //Left upper
                    new PointF((float) dblX, (float) in_Y), //Right upper
                    new PointF((float) in_X, (float) dblY)
                }; //Left bottom,Right bottom[3] 

                // The trailing -1 only selects the seven-parameter RotateAt overload; its value is
                // not read.
                RotateAt(reF, pF, in_X, in_Y, sizeF, in_iPat, -1);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-1", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Image box: the rectangle takes pointWidth and pointHeight, but the points take the
        /// pointX_dot_ and pointY_dot_ corners. If these disagree, the base matrix also scales; a
        /// width of 100 with pointX_dot_ 200 past pointX_dot doubles X about the box's left edge.
        /// </summary>
        public int Rotate(int in_iPat)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                RectangleF reF = new RectangleF((float) pri_SetImage.pointX_dot, (float) pri_SetImage.pointY_dot,
                                                (float) pri_SetImage.pointWidth, (float) pri_SetImage.pointHeight);


                PointF[] pF =
                {
                    new PointF((float) pri_SetImage.pointX_dot, (float) pri_SetImage.pointY_dot), //Left upper
                    new PointF((float) pri_SetImage.pointX_dot_, (float) pri_SetImage.pointY_dot), //Right upper
                    new PointF((float) pri_SetImage.pointX_dot, (float) pri_SetImage.pointY_dot_)
                }; //Left bottom,Right bottom[3] 

                RotateAt(reF, pF, pri_SetImage.pointX_dot, pri_SetImage.pointY_dot, in_iPat);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-2", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Image box at the caller's position, sized to AppConfig.PaperSizeX by PaperSizeY. The
        /// points match the rectangle, so the base matrix is the identity and only the rotation
        /// applies.
        /// </summary>
        public int Rotate(int in_iPat, double in_X, double in_Y)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                RectangleF reF;
                PointF[] pF;

                double dblX = 0;
                double dblY = 0;

                // The image box on the page, in the page's units (as the caller draws it).
                dblX = pri_SetImage.AppConfig.PaperSizeX;
                dblY = pri_SetImage.AppConfig.PaperSizeY;


                reF = new RectangleF((float) in_X, (float) in_Y,
                                     (float) dblX,
                                     (float) dblY);

                pF = new[]
                         {
                             new PointF((float) in_X, (float) in_Y), //Left upper
                             new PointF((float) (in_X + dblX), (float) in_Y), //Right upper
                             new PointF((float) in_X, (float) (in_Y + dblY))
                         }; //Left bottom,Right bottom[3] 

                RotateAt(reF, pF, in_X, in_Y, in_iPat);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-3", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Line box from the start and end points stored in pri_SetLine. in_Dummy only tells this
        /// overload apart from Rotate(int) and is not read. An end left of or above the start gives
        /// a negative width or height, and the points follow the same corners.
        /// </summary>
        public int Rotate(int in_iPat, int in_Dummy)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                RectangleF reF = new RectangleF((float) pri_SetLine.pointX_dot, (float) pri_SetLine.pointY_dot,
                                                (float) (pri_SetLine.pointX_dot_ - pri_SetLine.pointX_dot),
                                                (float) (pri_SetLine.pointY_dot_ - pri_SetLine.pointY_dot));

                PointF[] pF =
                {
                    new PointF((float) pri_SetLine.pointX_dot, (float) pri_SetLine.pointY_dot), //Left upper
                    new PointF((float) pri_SetLine.pointX_dot_, (float) pri_SetLine.pointY_dot), //Right upper
                    new PointF((float) pri_SetLine.pointX_dot, (float) pri_SetLine.pointY_dot_)
                }; //Left bottom,Right bottom[3] 

                RotateAt(reF, pF, pri_SetLine.pointX_dot, pri_SetLine.pointY_dot, in_iPat);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-4", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Line box at the caller's position, sized from the pointX/pointX_ and pointY/pointY_
        /// fields rather than the _dot ones; in_Dummy only selects this overload.
        /// </summary>
        public int Rotate(int in_iPat, float in_X, float in_Y, int in_Dummy)
        {
            int iRet = 0;

            try
            {
                //回転無し
                if (ZeroChk(pri_dblAngle) == 0)
                    return iRet;

                RectangleF reF;
                PointF[] pF;

                // Width and height come from the line's end point minus its start point.
                double dblX = pri_SetLine.pointX_ - pri_SetLine.pointX;
                double dblY = pri_SetLine.pointY_ - pri_SetLine.pointY;

                reF = new RectangleF(in_X, in_Y, (float) dblX, (float) dblY);

                pF = new[]
                         {
                             new PointF(in_X, in_Y), //Left upper
                             new PointF(in_X + (float) dblX, in_Y), //Right upper
                             new PointF(in_X, in_Y + (float) dblY)
                         }; //Left bottom,Right bottom[3] 

                RotateAt(reF, pF, in_X, in_Y, in_iPat);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.Rotate-5", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Text RotateAt that drives both Graphics. With pattern 0 and a font ratio other than 1,
        /// pri_graph gets the rotated identity and pri_graph1 gets the stretched matrix with the
        /// same rotation. Any other pattern sets only pri_graph, rotated by 0, which leaves the
        /// base matrix.
        /// </summary>
        private void RotateAt(RectangleF in_r, PointF[] in_p, double in_X, double in_Y, SizeF in_sf, int in_iPat)
        {
            Matrix mtx;

            if (in_iPat == 0)
            {
                RectangleF reF;
                PointF[] pF;

                // Pattern 1 makes TransformDsp return an unscaled rectangle with scaled points, so
                // mtxDsp stretches by fontRituX and fontRituY about (X, Y). A width of 50 with
                // ratio 2 puts the top-right point 100 to the right.
                if ((TransformDsp(out reF, out pF, in_sf, in_X, in_Y, 1)) == 1)
                {
                    mtx = new Matrix(in_r, in_p);
                    Matrix mtxDsp = new Matrix(reF, pF);

                    // RotateAt uses the default prepend order, so points are rotated about (X, Y)
                    // first and then stretched; the stretch keeps (X, Y) fixed, so the pivot stays
                    // put.
                    mtx.RotateAt((float) pri_dblAngle, new PointF((float) in_X, (float) in_Y));
                    mtxDsp.RotateAt((float) pri_dblAngle, new PointF((float) in_X, (float) in_Y));

                    pri_graph.Transform = mtx;
                    pri_graph1.Transform = mtxDsp;
                }
                else
                {
                    mtx = new Matrix(in_r, in_p);
                    mtx.RotateAt((float) pri_dblAngle, new PointF((float) in_X, (float) in_Y));

                    pri_graph.Transform = mtx;
                }
            }
            else
            {
                mtx = new Matrix(in_r, in_p);
                mtx.RotateAt(0, new PointF((float) in_X, (float) in_Y));

                pri_graph.Transform = mtx;
            }

            mtx.Dispose();
        }

        /// <summary>
        /// Single-target text RotateAt: the chosen matrix goes to pri_graph only, and pri_graph1 is
        /// left unchanged.
        /// </summary>
        private void RotateAt(RectangleF in_r, PointF[] in_p, double in_X, double in_Y, SizeF in_sf, int in_iPat,
                              int in_Dummy)
        {
            Matrix mtx;

            if (in_iPat == 0)
            {
                RectangleF reF;
                PointF[] pF;

                if ((TransformDsp(out reF, out pF, in_sf, in_X, in_Y, 1)) == 1)
                    mtx = new Matrix(reF, pF);
                else
                    mtx = new Matrix(in_r, in_p);

                mtx.RotateAt((float) pri_dblAngle, new PointF((float) in_X, (float) in_Y));

                pri_graph.Transform = mtx;
            }
            else
            {
                RectangleF reF;
                PointF[] pF;

                // Pattern 0 scales both the rectangle and the points, so that matrix is the
                // identity. The non-zero branch therefore ends with the base matrix, rotated by 0.
                if ((TransformDsp(out reF, out pF, in_sf, in_X, in_Y, 0)) == 1)
                    mtx = new Matrix(reF, pF);
                else
                    mtx = new Matrix(in_r, in_p);

                mtx.RotateAt(0, new PointF((float) in_X, (float) in_Y));

                pri_graph.Transform = mtx;
            }

            mtx.Dispose();
        }

        /// <summary>
        /// RotateAt for images and lines, with no font ratios involved. Pattern 0 rotates the base
        /// matrix by the stored angle; any other pattern rotates by 0 and leaves it as built.
        /// </summary>
        private void RotateAt(RectangleF in_r, PointF[] in_p, double in_X, double in_Y, int in_iPat)
        {
            Matrix mtx;

            mtx = new Matrix(in_r, in_p);

            if (in_iPat == 0)
            {
                mtx.RotateAt((float) pri_dblAngle, new PointF((float) in_X, (float) in_Y));

                pri_graph.Transform = mtx;
            }
            else
            {
                mtx.RotateAt(0, new PointF((float) in_X, (float) in_Y));

                pri_graph.Transform = mtx;
            }

            mtx.Dispose();
        }

        /// <summary>
        /// Sets a plain stretch transform on the given Graphics from in_SetData's ratios. in_X1 and
        /// in_Y1 are the box's width and height. Returns 0 without touching the transform when both
        /// ratios are exactly 1, 1 once the transform is set, and 0 after an exception.
        /// </summary>
        public static int TransformDsp(Graphics in_graph, setData in_SetData, float in_X, float in_Y, float in_X1,
                                       float in_Y1, int in_iPat)
        {
            int iRet = 0;

            try
            {
                if ((in_SetData.fontRituX == 1) && (in_SetData.fontRituY == 1)) return 0;

                float fRituX = (float) in_SetData.fontRituX;
                float fRituY = (float) in_SetData.fontRituY;

                RectangleF reF;
                PointF[] pF;

                // Pattern 1 stretches about (X, Y): with X 10, width 40 and ratio 1.5, the
                // rectangle's right edge at 50 maps to 70. Any other pattern scales the rectangle
                // as well, so the transform becomes the identity and replaces whatever was set
                // before.
                if (in_iPat == 1)
                {
                    reF = new RectangleF(in_X, in_Y, in_X1, in_Y1);
                    pF = new[] {new PointF(in_X, in_Y), new PointF(in_X + in_X1*fRituX, in_Y),
                        new PointF(in_X, in_Y + in_Y1*fRituY)};
                }
                else
                {
                    reF = new RectangleF(in_X, in_Y, in_X1*fRituX, in_Y1*fRituY);
                    pF = new[] {new PointF(in_X, in_Y), new PointF(in_X + in_X1*fRituX, in_Y),
                        new PointF(in_X, in_Y + in_Y1*fRituY)};
                }

                Matrix mtx = new Matrix(reF, pF);

                in_graph.Transform = mtx;

                mtx.Dispose();

                iRet = 1;
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.TransformDsp", e.Message, MessageBoxIcon.Error);

                iRet = 0;
            }

            return iRet;
        }

        /// <summary>
        /// Instance form of the method above, using pri_SetData. It only returns the rectangle and
        /// points for the caller's Matrix. On a return of 0 the outputs are an empty rectangle and
        /// null points, and both callers then fall back to their own rectangle and points.
        /// </summary>
        private int TransformDsp(out RectangleF in_r, out PointF[] in_p, SizeF in_sf, double in_X, double in_Y,
                                 int in_iPat)
        {
            int iRet = 0;

            in_r = new RectangleF(0, 0, 0, 0);
            in_p = null;

            try
            {
                // The test is exact equality, so any ratio even slightly off 1 counts as scaling.
                if ((pri_SetData.fontRituX == 1) && (pri_SetData.fontRituY == 1)) return 0;

                float fRituX = (float) pri_SetData.fontRituX;
                float fRituY = (float) pri_SetData.fontRituY;

                if (in_iPat == 1)
                {
                    in_r = new RectangleF((float) in_X, (float) in_Y, in_sf.Width, in_sf.Height);
                    in_p = new[]
                               {
                                   new PointF((float) in_X, (float) in_Y),
                                   new PointF((float) in_X + in_sf.Width*fRituX, (float) in_Y),
                                   new PointF((float) in_X, (float) in_Y + in_sf.Height*fRituY)
                               };
                }
                else
                {
                    in_r = new RectangleF((float) in_X, (float) in_Y, (float) in_sf.Width*fRituX,
                                          (float) in_sf.Height*fRituY);
                    in_p = new[]
                               {
                                   new PointF((float) in_X, (float) in_Y),
                                   new PointF((float) in_X + in_sf.Width*fRituX, (float) in_Y),
                                   new PointF((float) in_X, (float) in_Y + in_sf.Height*fRituY)
                               };
                }

                iRet = 1;
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.TransformDsp-1", e.Message, MessageBoxIcon.Error);

                iRet = 0;
            }

            return iRet;
        }

        /// <summary>
        /// Computes the four corners of a width-by-height box turned by pri_dblAngleR, casting each
        /// to int by truncation. The Y values are negated. At angle 0 with start (10, 20) and width
        /// 30, the upper-right corner is (40, -20).
        /// </summary>
        private int RectangleSet(double in_startX, double in_startY, double in_Width, double in_Height)
        {
            double value;
            int iRet = 0;

            try
            {
                // A quarter turn in radians; subtracting it gives the direction of the box's
                // height edge.
                value = pri_dblPai/2;

                pub_rPoint.LUPoint.X = (int) in_startX;
                pub_rPoint.LUPoint.Y = (int) in_startY;

                pub_rPoint.RUPoint.X = (int) (in_startX + in_Width*Math.Cos(pri_dblAngleR));
                pub_rPoint.RUPoint.Y = (int) (-(in_startY + in_Width*Math.Sin(pri_dblAngleR)));
                pub_rPoint.RDPoint.X = (int) (pub_rPoint.RUPoint.X + in_Height*Math.Cos(pri_dblAngleR - value));
                pub_rPoint.RDPoint.Y = (int) (-(pub_rPoint.RUPoint.Y + in_Height*Math.Sin(pri_dblAngleR - value)));
                pub_rPoint.LDPoint.X = (int) (in_startX + in_Height*Math.Cos(pri_dblAngleR - value));
                pub_rPoint.LDPoint.Y = (int) (-(in_startY + in_Height*Math.Sin(pri_dblAngleR - value)));
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.RectangleSet", e.Message, MessageBoxIcon.Error);

                // After a failure the field is null, so any later read of its corners throws.
                pub_rPoint = null;
                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Draws text in the box spanning pri_SetData's start and end corners. pri_graph1 is used
        /// when a font ratio is not 1, because that is where the first RotateAt overload put the
        /// stretched transform; otherwise pri_graph is used. Returns 0, or -1 after an exception.
        /// </summary>
        public int DrawString(string in_sStr)
        {
            int iRet = 0;

            try
            {
                StringFormat Format = MyClass.SetStringFormat(pri_SetData);

                RectangleF rect = new RectangleF((float) pri_SetData.pointX_dot, (float) pri_SetData.pointY_dot,
                                                 (float) (pri_SetData.pointX_dot_ - pri_SetData.pointX_dot),
                                                 (float) (pri_SetData.pointY_dot_ - pri_SetData.pointY_dot));
                if ((pri_SetData.fontRituX != 1) || (pri_SetData.fontRituY != 1))
                {
                    // A manual label-size change draws into the rectangle; TextAlign 6 or 7 goes
                    // to DrawJapaneseString, which is given pri_SetData instead of the rectangle.
                    if ((pri_SetData.ManualChg) && (pri_SetData.LabelSizeChange))
                        DraneVio.PageUnits.DrawText(pri_graph1, in_sStr, pri_fontObj, pri_drawBrush, rect, Format);

                    else if ((pri_SetData.TextAlign == 6) || (pri_SetData.TextAlign == 7))
                        MyGraphics.DrawJapaneseString(pri_SetData, pri_graph1, in_sStr, pri_fontObj, pri_drawBrush.Color);

                    else
                        DraneVio.PageUnits.DrawText(pri_graph1, in_sStr, pri_fontObj, pri_drawBrush, rect, Format);
                }
                else
                {
                    if ((pri_SetData.ManualChg) && (pri_SetData.LabelSizeChange))
                        DraneVio.PageUnits.DrawText(pri_graph, in_sStr, pri_fontObj, pri_drawBrush, rect, Format);

                    else if ((pri_SetData.TextAlign == 6) || (pri_SetData.TextAlign == 7))
                        MyGraphics.DrawJapaneseString(pri_SetData, pri_graph, in_sStr, pri_fontObj, pri_drawBrush.Color);

                    else
                        DraneVio.PageUnits.DrawText(pri_graph, in_sStr, pri_fontObj, pri_drawBrush, rect, Format);
                }
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.DrawString-0", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Draws on pri_graph only, matching Rotate(string, int, double, double), which transforms
        /// only pri_graph. in_X1 and in_Y1 are the box's width and height, not a second corner.
        /// </summary>
        public int DrawString(string in_sStr, double in_X, double in_Y, double in_X1, double in_Y1)
        {
            int iRet = 0;

            try
            {
                StringFormat format = MyClass.SetStringFormat(pri_SetData);

                RectangleF rect = new RectangleF((float) in_X, (float) in_Y, (float) in_X1, (float) in_Y1);
                if ((pri_SetData.ManualChg) && (pri_SetData.LabelSizeChange))
                    DraneVio.PageUnits.DrawText(pri_graph, in_sStr, pri_fontObj, pri_drawBrush, rect, format);
                else if ((pri_SetData.TextAlign == 6) || (pri_SetData.TextAlign == 7))
                    MyGraphics.DrawJapaneseString(pri_SetData, pri_graph, in_sStr, pri_fontObj, pri_drawBrush.Color);
                else
                    DraneVio.PageUnits.DrawText(pri_graph, in_sStr, pri_fontObj, pri_drawBrush, rect, format);
            }
            catch (Exception e)
            {
                MyClass.ExceptionMessageBox(1, e.Message, "MyRotate.DrawString-2", e.Message, MessageBoxIcon.Error);

                iRet = -1;
            }

            return iRet;
        }

        /// <summary>
        /// Maps a screen point through a rotation of in_Angle about the centre. Y is flipped to
        /// point up, the offset is turned counter-clockwise, and Y is flipped back. That is the
        /// opposite screen direction to Matrix.RotateAt, so the result is the point's position
        /// before the drawn rotation.
        /// </summary>
        public static void TurnConversion(double in_Angle, int in_CenterX, int in_CenterY, int in_X, int in_Y, double in_RituX, double in_RituY, out double in_ansX, out double in_ansY)
        {
            if (ZeroChk(in_Angle) == 0)
            {
                // With no rotation, only the ratios are undone about the centre: centre 100, X 160
                // and ratio 2 give 100 + 60 / 2 = 130. A ratio of 0 divides by zero.
                in_ansX = in_CenterX + (in_X - in_CenterX)/in_RituX;
                in_ansY = in_CenterY + (in_Y - in_CenterY)/in_RituY;
                return;
            }

            double dblWkX = in_X - in_CenterX;
            double dblWkY = -(in_Y - in_CenterY);

            // At 90 degrees with the centre at (0, 0), the point (10, 0) maps to about (0, -10).
            // On this path in_RituX and in_RituY are not used.
            double d1 = dblWkX*Math.Cos(in_Angle*pri_dblPai/180) - dblWkY*Math.Sin(in_Angle*pri_dblPai/180);
            double d2 = -(dblWkX*Math.Sin(in_Angle*pri_dblPai/180) + dblWkY*Math.Cos(in_Angle*pri_dblPai/180));

            in_ansX = in_CenterX + d1;
            in_ansY = in_CenterY + d2;
        }


        /// <summary>
        /// Holds the four corner points written by RectangleSet, each starting at (0, 0).
        /// </summary>
        public class RotatePoint
        {
            public Point LUPoint = new Point(0, 0);
            public Point RDPoint = new Point(0, 0);
            public Point RUPoint = new Point(0, 0);
            public Point LDPoint = new Point(0, 0);
        }
    }
}
