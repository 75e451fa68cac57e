/*
 * Derives page size and resolution from image files, or builds a blank page, and writes the
 * results into the shared MyClass.AppConfig or into a setImage's own AppConfig. Sizes are held
 * both in pixels (RealPaperSize) and in millimetres (PaperSize), linked by mm = pixels / dpi ×
 * 25.4. Base copies of both are kept so that zoom ratios can be reapplied later. The width/height
 * overload reads the pixel size that the one-argument overload stored, so that overload has to run
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PeldaRia;

namespace My
{
	internal class ImageInfo
	{
		/// <summary>
		/// A path starting with "@" is a page-size code passed to MakeWhiteBitmapObject. If that
		/// call fails, the failure shows only as a message box and 0 is still returned. For any
		/// other path, -1 is returned when the image cannot be opened.
		/// </summary>
		public static int GetAppConfigSub(string in_imageFile)
		{
			if (in_imageFile.Substring(0, 1) == "@")
			{
				if (MakeWhiteBitmapObject(in_imageFile, (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(MyClass.MyProject.BackColor)) == -1)
				{
					MyClass.ExceptionMessageBox(0, "白紙のﾋﾞｯﾄﾏｯﾌﾟｵﾌﾞｼﾞｪｸﾄ作成失敗", "MyClass.GetAppConfigSub", "", MessageBoxIcon.Hand);
				}
				return 0;
			}
			try
			{
				Bitmap bitmap = new Bitmap(in_imageFile);
				MyClass.AppConfig = new appConfig();
				MyClass.AppConfig.RealPaperSizeX = bitmap.Width;
				MyClass.AppConfig.RealPaperSizeY = bitmap.Height;
				MyClass.AppConfig.ResoX = bitmap.HorizontalResolution;
				MyClass.AppConfig.ResoY = bitmap.VerticalResolution;
				// Worked example: 2480 pixels at 300 dpi gives 2480 / 300 × 2.54 × 10 ≈ 209.97 mm.
				MyClass.AppConfig.PaperSizeX = MyClass.AppConfig.RealPaperSizeX / MyClass.AppConfig.ResoX * 2.54 * 10.0;
				MyClass.AppConfig.PaperSizeY = MyClass.AppConfig.RealPaperSizeY / MyClass.AppConfig.ResoY * 2.54 * 10.0;
				MyClass.AppConfig.BaseRealPaperSizeX = MyClass.AppConfig.RealPaperSizeX;
				MyClass.AppConfig.BaseRealPaperSizeY = MyClass.AppConfig.RealPaperSizeY;
				MyClass.AppConfig.BasePaperSizeX = MyClass.AppConfig.PaperSizeX;
				MyClass.AppConfig.BasePaperSizeY = MyClass.AppConfig.PaperSizeY;
				MyClass.MyProject.SavePrintImageToFile.PdfCustomWidth = MyClass.AppConfig.PaperSizeX;
				MyClass.MyProject.SavePrintImageToFile.PdfCustomHeight = MyClass.AppConfig.PaperSizeY;
			}
			catch (Exception)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Derives the resolution at which the stored pixel size fills in_Width × in_Height
		/// millimetres and stamps it on the bitmap, which the caller then owns. Returns null on any
		/// failure.
		/// </summary>
		public static Bitmap GetAppConfigSub(string in_imageFile, double in_Width, double in_Height)
		{
			try
			{
				Bitmap bitmap = new Bitmap(in_imageFile);
				MyClass.AppConfig.PaperSizeX = in_Width;
				MyClass.AppConfig.PaperSizeY = in_Height;
				// This uses the stored RealPaperSize, not the bitmap just opened. Example: 2480
				// pixels over 210 mm gives 2480 / (210 / 25.4) ≈ 299.96 dpi.
				MyClass.AppConfig.ResoX = MyClass.AppConfig.RealPaperSizeX / (MyClass.AppConfig.PaperSizeX / 10.0 / 2.54);
				MyClass.AppConfig.ResoY = MyClass.AppConfig.RealPaperSizeY / (MyClass.AppConfig.PaperSizeY / 10.0 / 2.54);
				MyClass.AppConfig.BasePaperSizeX = MyClass.AppConfig.PaperSizeX;
				MyClass.AppConfig.BasePaperSizeY = MyClass.AppConfig.PaperSizeY;
				bitmap.SetResolution((float)MyClass.AppConfig.ResoX, (float)MyClass.AppConfig.ResoY);
				MyClass.MyProject.SavePrintImageToFile.PdfCustomWidth = MyClass.AppConfig.PaperSizeX;
				MyClass.MyProject.SavePrintImageToFile.PdfCustomHeight = MyClass.AppConfig.PaperSizeY;
				return bitmap;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Bitmap GetAppConfigSub(setImage in_objSetImage)
		{
			double nowRatioX = in_objSetImage.nowRatioX;
			double nowRatioY = in_objSetImage.nowRatioY;
			try
			{
				Bitmap bitmap = new Bitmap(in_objSetImage.ImageFile);
				in_objSetImage.AppConfig.RealPaperSizeX = bitmap.Width;
				in_objSetImage.AppConfig.RealPaperSizeY = bitmap.Height;
				in_objSetImage.AppConfig.ResoX = bitmap.HorizontalResolution == 0 ? 96 : bitmap.HorizontalResolution;  // Mono reads a BMP's resolution as 0
				in_objSetImage.AppConfig.ResoY = bitmap.VerticalResolution == 0 ? 96 : bitmap.VerticalResolution;
				in_objSetImage.AppConfig.PaperSizeX = in_objSetImage.AppConfig.RealPaperSizeX / in_objSetImage.AppConfig.ResoX * 2.54 * 10.0;
				in_objSetImage.AppConfig.PaperSizeY = in_objSetImage.AppConfig.RealPaperSizeY / in_objSetImage.AppConfig.ResoY * 2.54 * 10.0;
				in_objSetImage.AppConfig.RealPaperSizeX *= nowRatioX;
				in_objSetImage.AppConfig.RealPaperSizeY *= nowRatioY;
				in_objSetImage.AppConfig.PaperSizeX *= nowRatioX;
				in_objSetImage.AppConfig.PaperSizeY *= nowRatioY;
				// Base sizes are recorded only at ratio 1, so they hold the unscaled image that
				// the int overload scales again.
				if (nowRatioX == 1.0 && nowRatioY == 1.0)
				{
					in_objSetImage.AppConfig.BaseRealPaperSizeX = in_objSetImage.AppConfig.RealPaperSizeX;
					in_objSetImage.AppConfig.BaseRealPaperSizeY = in_objSetImage.AppConfig.RealPaperSizeY;
					in_objSetImage.AppConfig.BasePaperSizeX = in_objSetImage.AppConfig.PaperSizeX;
					in_objSetImage.AppConfig.BasePaperSizeY = in_objSetImage.AppConfig.PaperSizeY;
				}
				return bitmap;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Rescales from the Base sizes without reopening the file. Example: BasePaperSizeX 210 mm
		/// at nowRatioX 1.5 gives PaperSizeX 315 mm.
		/// </summary>
		public static void GetAppConfigSub(setImage in_objSetImage, int in_iDummy)
		{
			double nowRatioX = in_objSetImage.nowRatioX;
			double nowRatioY = in_objSetImage.nowRatioY;
			in_objSetImage.AppConfig.RealPaperSizeX = in_objSetImage.AppConfig.BaseRealPaperSizeX * nowRatioX;
			in_objSetImage.AppConfig.RealPaperSizeY = in_objSetImage.AppConfig.BaseRealPaperSizeY * nowRatioY;
			in_objSetImage.AppConfig.PaperSizeX = in_objSetImage.AppConfig.BasePaperSizeX * nowRatioX;
			in_objSetImage.AppConfig.PaperSizeY = in_objSetImage.AppConfig.BasePaperSizeY * nowRatioY;
		}

		public static int MakeWhiteBitmapObject(string in_file, Color in_color)
		{
			int result = 0;
			try
			{
				MyClass.AppConfig = new appConfig();
				double width = Convert.ToDouble(in_file.Substring(1, 4));
				double height = Convert.ToDouble(in_file.Substring(5, 4));
				MyClass.AppConfig.PaperSizeX = width;
				MyClass.AppConfig.PaperSizeY = height;
				MyClass.AppConfig.BasePaperSizeX = width;
				MyClass.AppConfig.BasePaperSizeY = height;
				MyClass.AppConfig.ResoX = 32.0;
				MyClass.AppConfig.ResoY = 32.0;
				width = width / 10.0 / 2.54 * 32.0;
				height = height / 10.0 / 2.54 * 32.0;
				MyClass.AppConfig.RealPaperSizeX = width;
				MyClass.AppConfig.RealPaperSizeY = height;
				MyClass.AppConfig.BaseRealPaperSizeX = width;
				MyClass.AppConfig.BaseRealPaperSizeY = height;
				MyClass.whiteBitmap = new Bitmap((int)width, (int)height);
				SetResolution(MyClass.whiteBitmap, 32.0, 32.0);
				Graphics graphics = Graphics.FromImage(MyClass.whiteBitmap);
				graphics.Clear(in_color);
				graphics.Dispose();
			}
			catch (Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "MyClass.MakeWhiteBitmapObject", "", MessageBoxIcon.Hand);
				MyClass.whiteBitmap = null;
				result = -1;
			}
			return result;
		}

		public static void SetResolution(Bitmap in_bmp, double in_ResoX, double in_ResoY)
		{
			in_bmp.SetResolution((float)in_ResoX, (float)in_ResoY);
		}

		/// <summary>
		/// The longer frame side becomes baseSize × in_dblRitu, and the other side keeps the
		/// frame's aspect ratio, rounded; the frame values are overwritten with the result. Example
		/// with in_iPat 1 and ratio 1.0: a frame 600 high × 800 wide becomes 480 wide and (int)(480
		/// × 0.75 + 0.5) = 360 high.
		/// </summary>
		public static int FrmPicHeightWidth(ref int in_iFrmHeight, ref int in_iFrmWidth, out int in_iPicHeight, out int in_iPicWidth, double in_dblRitu, int in_iPat)
		{
			int result = 0;
			in_iPicHeight = 0;
			in_iPicWidth = 0;
			try
			{
				double baseSize;
				if (in_iPat == 1)
				{
					baseSize = 480.0;
				}
				else
				{
					baseSize = MyClass.AdjustParam.DspBaseSize;
				}
				if (in_iFrmHeight < in_iFrmWidth)
				{
					in_iPicWidth = (int)(baseSize * in_dblRitu);
					in_iPicHeight = (int)(baseSize * in_dblRitu * ((double)in_iFrmHeight / (double)in_iFrmWidth) + 0.5);
					in_iFrmWidth = (int)(baseSize * in_dblRitu);
					in_iFrmHeight = in_iPicHeight;
				}
				else
				{
					in_iPicHeight = (int)(baseSize * in_dblRitu);
					in_iPicWidth = (int)(baseSize * in_dblRitu / ((double)in_iFrmHeight / (double)in_iFrmWidth) + 0.5);
					in_iFrmHeight = (int)(baseSize * in_dblRitu);
					in_iFrmWidth = in_iPicWidth;
				}
			}
			catch (Exception)
			{
				result = -1;
			}
			return result;
		}
	}
}
