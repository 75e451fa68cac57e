/*
 * Chooses a cursor image for a rotation angle. MakeCursor loads one cursor per table row into
 * static arrays, and it must run first, because until then pri_Cursor holds a single null entry.
 * Each instance normalises an angle plus a flag-dependent offset, and GetCursor returns the cursor
 * at the row whose range holds that angle.
 */
using System;
using System.Windows.Forms;
using My;

namespace PeldaRia
{
	class TurnCursor
	{
		/// <summary>
		/// Rows 20–40 repeat rows 0–20, and ranges 21–39 are ranges 1–19 shifted by 180°, so
		/// opposite angles share a file. For example, 10° (row 1) and 190° (row 21) both use
		/// BA170.cur.
		/// </summary>
		private static string[] pri_curName = new string[41]
		{
			"Image\\Cursor\\BA000.cur", "Image\\Cursor\\BA170.cur", "Image\\Cursor\\BA160.cur", "Image\\Cursor\\BA150.cur", "Image\\Cursor\\BA140.cur", "Image\\Cursor\\BA135.cur", "Image\\Cursor\\BA130.cur", "Image\\Cursor\\BA120.cur", "Image\\Cursor\\BA110.cur", "Image\\Cursor\\BA100.cur",
			"Image\\Cursor\\BA090.cur", "Image\\Cursor\\BA080.cur", "Image\\Cursor\\BA070.cur", "Image\\Cursor\\BA060.cur", "Image\\Cursor\\BA050.cur", "Image\\Cursor\\BA045.cur", "Image\\Cursor\\BA040.cur", "Image\\Cursor\\BA030.cur", "Image\\Cursor\\BA020.cur", "Image\\Cursor\\BA010.cur",
			"Image\\Cursor\\BA000.cur", "Image\\Cursor\\BA170.cur", "Image\\Cursor\\BA160.cur", "Image\\Cursor\\BA150.cur", "Image\\Cursor\\BA140.cur", "Image\\Cursor\\BA135.cur", "Image\\Cursor\\BA130.cur", "Image\\Cursor\\BA120.cur", "Image\\Cursor\\BA110.cur", "Image\\Cursor\\BA100.cur",
			"Image\\Cursor\\BA090.cur", "Image\\Cursor\\BA080.cur", "Image\\Cursor\\BA070.cur", "Image\\Cursor\\BA060.cur", "Image\\Cursor\\BA050.cur", "Image\\Cursor\\BA045.cur", "Image\\Cursor\\BA040.cur", "Image\\Cursor\\BA030.cur", "Image\\Cursor\\BA020.cur", "Image\\Cursor\\BA010.cur",
			"Image\\Cursor\\BA000.cur"
		};

		/// <summary>
		/// These are half-open [start, end) degree ranges that tile 0–360 without gaps, with widths
		/// of 5 or 10.
		/// </summary>
		private static int[,] pri_AglRange = new int[41, 2]
		{
			{ 0, 5 },
			{ 5, 15 },
			{ 15, 25 },
			{ 25, 35 },
			{ 35, 40 },
			{ 40, 50 },
			{ 50, 55 },
			{ 55, 65 },
			{ 65, 75 },
			{ 75, 85 },
			{ 85, 95 },
			{ 95, 105 },
			{ 105, 115 },
			{ 115, 125 },
			{ 125, 130 },
			{ 130, 140 },
			{ 140, 145 },
			{ 145, 155 },
			{ 155, 165 },
			{ 165, 175 },
			{ 175, 185 },
			{ 185, 195 },
			{ 195, 205 },
			{ 205, 215 },
			{ 215, 220 },
			{ 220, 230 },
			{ 230, 235 },
			{ 235, 245 },
			{ 245, 255 },
			{ 255, 265 },
			{ 265, 275 },
			{ 275, 285 },
			{ 285, 295 },
			{ 295, 305 },
			{ 305, 310 },
			{ 310, 320 },
			{ 320, 325 },
			{ 325, 335 },
			{ 335, 345 },
			{ 345, 355 },
			{ 355, 360 }
		};

		private int pri_iAngle;

		private static Cursor[] pri_Cursor = new Cursor[1];

		private static Cursor pri_KaitenCursor;

		/// <summary>
		/// in_dir is joined to each name without a separator, so it must end with one. A cursor
		/// that fails to load is replaced by the default cursor. If the rotation cursor fails,
		/// pri_KaitenCursor keeps its previous value, which is null at first.
		/// </summary>
		public static void MakeCursor(string in_dir)
		{
			pri_Cursor = new Cursor[pri_curName.Length];
			for (int i = 0; i < pri_curName.Length; i++)
			{
				try
				{
					pri_Cursor[i] = new Cursor(in_dir + pri_curName[i]);
				}
				catch (Exception)
				{
					pri_Cursor[i] = System.Windows.Forms.Cursors.Default;
				}
			}
			try
			{
				pri_KaitenCursor = new Cursor(in_dir + "Image\\Cursor\\KAITEN.cur");
			}
			catch (Exception)
			{
			}
		}

		public static Cursor GetKaitenCursor()
		{
			return pri_KaitenCursor;
		}

		/// <summary>
		/// Truncates the angle and brings it into 0–359, then adds 90 for flags 3 and 7, 45 for
		/// flags 0 and 4, 315 for flags 2 and 6, and nothing for any other flag. Example: -30.7
		/// with flag 2 becomes -30, then 330, then 285.
		/// </summary>
		public TurnCursor(double in_dblAngle, int in_iFlag)
		{
			pri_iAngle = (int)in_dblAngle;
			pri_iAngle %= 360;
			pri_iAngle += 360;
			pri_iAngle %= 360;
			if (in_iFlag == 3 || in_iFlag == 7)
			{
				pri_iAngle += 90;
				pri_iAngle %= 360;
			}
			else if (in_iFlag == 0 || in_iFlag == 4)
			{
				pri_iAngle += 45;
				pri_iAngle %= 360;
			}
			else if (in_iFlag == 2 || in_iFlag == 6)
			{
				pri_iAngle += 315;
				pri_iAngle %= 360;
			}
		}

		public Cursor GetCursor()
		{
			int index;
			try
			{
				// The first range containing the angle wins. After the constructor the angle is
				// always in 0..359, so the loop breaks before index reaches the table length.
				for (index = 0; index < pri_curName.Length; index++)
				{
					if (pri_iAngle >= pri_AglRange[index, 0] && pri_iAngle < pri_AglRange[index, 1])
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmDesign.GetCursor", ex.Message, MessageBoxIcon.Hand);
				return null;
			}
			return pri_Cursor[index];
		}
	}
}
