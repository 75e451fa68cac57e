/*
 * Keeps a print order number, PrintNum, on every item across nine item arrays in MyClass, and
 * builds MyClass.PrintNum, a table indexed by that number that gives each item's kind and array
 * index. SetPrintNum numbers everything from zero and rebuilds the table. The Plus, Plus1 and
 * Minus methods shift numbers in place to open or close a slot and leave the table as it is, so
 * SetPrintNumData has to run after them. SetPrintNumData_CompatibleLowRank renumbers in its own
 * array order, which differs from SetPrintNum's.
 */
using System;
using PeldaRia;

namespace My
{
	public class SetPrintNumber
	{
		/// <summary>
		/// Assigns consecutive numbers across the arrays in loop order. Example: two DataKojin
		/// items and one ImageKojin item get 0, 1 and 2, and the first BarcodeKojin item gets 3.
		/// Empty arrays use up no number.
		/// </summary>
		public static void SetPrintNum()
		{
			int i = 0;
			int nextPrintNum = 0;
			for (; i < MyClass.objSetDataKojin.Length; i++)
			{
				MyClass.objSetDataKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
			{
				MyClass.objSetImageKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
			{
				MyClass.objSetBarcodeKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
			{
				MyClass.objSetDataKotei[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetImage.Length; i++)
			{
				MyClass.objSetImage[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcode.Length; i++)
			{
				MyClass.objSetBarcode[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetLine.Length; i++)
			{
				MyClass.objSetLine[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetGrid.Length; i++)
			{
				MyClass.objSetGrid[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetChart.Length; i++)
			{
				MyClass.objSetChart[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			// The table is rebuilt here because every number has just changed; the shifting
			// methods below do not rebuild it.
			SetPrintNumData();
		}

		/// <summary>
		/// Adds one to every item's number, leaving 0 held by no item: numbers 0, 1, 2 become 1, 2,
		/// 3.
		/// </summary>
		public static void SetPrintNumPlus()
		{
			int i;
			for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
			{
				MyClass.objSetDataKojin[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
			{
				MyClass.objSetImageKojin[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
			{
				MyClass.objSetBarcodeKojin[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
			{
				MyClass.objSetDataKotei[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetImage.Length; i++)
			{
				MyClass.objSetImage[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcode.Length; i++)
			{
				MyClass.objSetBarcode[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetLine.Length; i++)
			{
				MyClass.objSetLine[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetGrid.Length; i++)
			{
				MyClass.objSetGrid[i].PrintNum++;
			}
			for (i = 0; i < MyClass.objSetChart.Length; i++)
			{
				MyClass.objSetChart[i].PrintNum++;
			}
		}

		/// <summary>
		/// Adds one only to numbers below in_iNum, which frees 0 while the item at in_iNum keeps
		/// its value. Example: numbers 0, 1, 2, 3 with in_iNum 2 become 1, 2, 2, 3, so two items
		/// share 2 until one of them is given another number.
		/// </summary>
		public static void SetPrintNumPlus1(int in_iNum)
		{
			int i;
			for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
			{
				if (MyClass.objSetDataKojin[i].PrintNum < in_iNum)
				{
					MyClass.objSetDataKojin[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
			{
				if (MyClass.objSetImageKojin[i].PrintNum < in_iNum)
				{
					MyClass.objSetImageKojin[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
			{
				if (MyClass.objSetBarcodeKojin[i].PrintNum < in_iNum)
				{
					MyClass.objSetBarcodeKojin[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
			{
				if (MyClass.objSetDataKotei[i].PrintNum < in_iNum)
				{
					MyClass.objSetDataKotei[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetImage.Length; i++)
			{
				if (MyClass.objSetImage[i].PrintNum < in_iNum)
				{
					MyClass.objSetImage[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetBarcode.Length; i++)
			{
				if (MyClass.objSetBarcode[i].PrintNum < in_iNum)
				{
					MyClass.objSetBarcode[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetLine.Length; i++)
			{
				if (MyClass.objSetLine[i].PrintNum < in_iNum)
				{
					MyClass.objSetLine[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetGrid.Length; i++)
			{
				if (MyClass.objSetGrid[i].PrintNum < in_iNum)
				{
					MyClass.objSetGrid[i].PrintNum++;
				}
			}
			for (i = 0; i < MyClass.objSetChart.Length; i++)
			{
				if (MyClass.objSetChart[i].PrintNum < in_iNum)
				{
					MyClass.objSetChart[i].PrintNum++;
				}
			}
		}

		/// <summary>
		/// Subtracts one from numbers above in_iNum, closing the gap at in_iNum. Example: after the
		/// item numbered 1 is removed from 0, 1, 2, 3, the remaining 0, 2, 3 become 0, 1, 2. If an
		/// item still holds in_iNum, it then shares that number with the item that was just above
		/// it.
		/// </summary>
		public static void SetPrintNumMinus(int in_iNum)
		{
			int i;
			for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
			{
				if (MyClass.objSetDataKojin[i].PrintNum > in_iNum)
				{
					MyClass.objSetDataKojin[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
			{
				if (MyClass.objSetImageKojin[i].PrintNum > in_iNum)
				{
					MyClass.objSetImageKojin[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
			{
				if (MyClass.objSetBarcodeKojin[i].PrintNum > in_iNum)
				{
					MyClass.objSetBarcodeKojin[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
			{
				if (MyClass.objSetDataKotei[i].PrintNum > in_iNum)
				{
					MyClass.objSetDataKotei[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetImage.Length; i++)
			{
				if (MyClass.objSetImage[i].PrintNum > in_iNum)
				{
					MyClass.objSetImage[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetBarcode.Length; i++)
			{
				if (MyClass.objSetBarcode[i].PrintNum > in_iNum)
				{
					MyClass.objSetBarcode[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetLine.Length; i++)
			{
				if (MyClass.objSetLine[i].PrintNum > in_iNum)
				{
					MyClass.objSetLine[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetGrid.Length; i++)
			{
				if (MyClass.objSetGrid[i].PrintNum > in_iNum)
				{
					MyClass.objSetGrid[i].PrintNum--;
				}
			}
			for (i = 0; i < MyClass.objSetChart.Length; i++)
			{
				if (MyClass.objSetChart[i].PrintNum > in_iNum)
				{
					MyClass.objSetChart[i].PrintNum--;
				}
			}
		}

		/// <summary>
		/// Rebuilds MyClass.PrintNum with one fresh entry per counted object, then stores a Kind
		/// code and array index at each item's PrintNum. The Kind codes are 0 DataKojin, 1
		/// DataKotei, 2 ImageKojin, 3 Image, 4 BarcodeKojin, 5 Barcode, 6 Line, 7 Grid and 8 Chart.
		/// When two items share a number, the later loop overwrites the earlier one, and a number
		/// held by no item keeps the entry made by new printNum().
		/// </summary>
		public static void SetPrintNumData()
		{
			try
			{
				// The array sized by this count must cover every assigned PrintNum, which
				// consecutive numbering gives when the count equals the total number of items in
				// the nine arrays.
				int objectCount = MyClass.ObjectTotalNumber();
				MyClass.PrintNum = new printNum[objectCount];
				int i;
				for (i = 0; i < objectCount; i++)
				{
					MyClass.PrintNum[i] = new printNum();
				}
				for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetDataKojin[i].PrintNum].Kind = 0;
					MyClass.PrintNum[MyClass.objSetDataKojin[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetDataKotei[i].PrintNum].Kind = 1;
					MyClass.PrintNum[MyClass.objSetDataKotei[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetImageKojin[i].PrintNum].Kind = 2;
					MyClass.PrintNum[MyClass.objSetImageKojin[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetImage.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetImage[i].PrintNum].Kind = 3;
					MyClass.PrintNum[MyClass.objSetImage[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetBarcodeKojin[i].PrintNum].Kind = 4;
					MyClass.PrintNum[MyClass.objSetBarcodeKojin[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetBarcode.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetBarcode[i].PrintNum].Kind = 5;
					MyClass.PrintNum[MyClass.objSetBarcode[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetLine.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetLine[i].PrintNum].Kind = 6;
					MyClass.PrintNum[MyClass.objSetLine[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetGrid.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetGrid[i].PrintNum].Kind = 7;
					MyClass.PrintNum[MyClass.objSetGrid[i].PrintNum].Index = i;
				}
				for (i = 0; i < MyClass.objSetChart.Length; i++)
				{
					MyClass.PrintNum[MyClass.objSetChart[i].PrintNum].Kind = 8;
					MyClass.PrintNum[MyClass.objSetChart[i].PrintNum].Index = i;
				}
			}
			catch (Exception)
			{
				// A PrintNum outside 0..objectCount-1 throws here. The items are then renumbered
				// consecutively and the map is rebuilt. The retry only ends if those new numbers
				// fit the array size.
				SetPrintNumData_CompatibleLowRank(1);
				SetPrintNumData();
			}
		}

		/// <summary>
		/// With in_pat 0, it renumbers only when every item in every array has PrintNum 0, since
		/// SetPrintNumData would otherwise map them all onto slot 0. Any other in_pat renumbers
		/// unconditionally. In this method's order, DataKotei follows DataKojin directly, unlike in
		/// SetPrintNum.
		/// </summary>
		public static void SetPrintNumData_CompatibleLowRank(int in_pat)
		{
			int i;
			int nextPrintNum;
			if (in_pat == 0)
			{
				for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
				{
					// A single nonzero number anywhere is taken as an existing order, so all
					// numbers are kept.
					if (MyClass.objSetDataKojin[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
				{
					if (MyClass.objSetDataKotei[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
				{
					if (MyClass.objSetImageKojin[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetImage.Length; i++)
				{
					if (MyClass.objSetImage[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
				{
					if (MyClass.objSetBarcodeKojin[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetBarcode.Length; i++)
				{
					if (MyClass.objSetBarcode[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetLine.Length; i++)
				{
					if (MyClass.objSetLine[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetGrid.Length; i++)
				{
					if (MyClass.objSetGrid[i].PrintNum != 0)
					{
						return;
					}
				}
				for (i = 0; i < MyClass.objSetChart.Length; i++)
				{
					if (MyClass.objSetChart[i].PrintNum != 0)
					{
						return;
					}
				}
			}
			// Example: one DataKojin, two DataKotei and one ImageKojin item get 0, 1, 2 and 3
			// here, whereas under SetPrintNum the ImageKojin item would get 1.
			nextPrintNum = 0;
			for (i = 0; i < MyClass.objSetDataKojin.Length; i++)
			{
				MyClass.objSetDataKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetDataKotei.Length; i++)
			{
				MyClass.objSetDataKotei[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetImageKojin.Length; i++)
			{
				MyClass.objSetImageKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetImage.Length; i++)
			{
				MyClass.objSetImage[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcodeKojin.Length; i++)
			{
				MyClass.objSetBarcodeKojin[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetBarcode.Length; i++)
			{
				MyClass.objSetBarcode[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetLine.Length; i++)
			{
				MyClass.objSetLine[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetGrid.Length; i++)
			{
				MyClass.objSetGrid[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
			for (i = 0; i < MyClass.objSetChart.Length; i++)
			{
				MyClass.objSetChart[i].PrintNum = nextPrintNum;
				nextPrintNum++;
			}
		}
	}
}
