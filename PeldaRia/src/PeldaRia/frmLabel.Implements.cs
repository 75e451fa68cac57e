/*
 * Moves, aligns and edits the label layout items held in MyClass's shared arrays: personal and
 * fixed text data, images, barcodes, lines, grids and charts. The checked list boxes and text
 * boxes of this form drive those changes. DataCtrlAutoSet fills each checked list box in array
 * order, so list index i names array element i. The Dsp*FrmSet methods and LabelMove rely on that
 * match when they turn a selected or checked index back into an array entry. The Dsp*FrmSet
 * methods copy one entry into a child editor form, open it through MyClass.CreateChildForm and
 * store the form's entry back afterwards. Step sizes come from text boxes, and conversion failures
 * land in each method's catch, which reports through MyClass.ExceptionMessageBox instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using My;
namespace PeldaRia
{
    public partial class frmLabel : System.Windows.Forms.Form
    {

#region  Implements
		/// <summary>
		/// Aligns checked personal and checked fixed data entries into an evenly spaced column
		/// (in_iPat 0, X) or row (any other value, Y). Each group is aligned on its own, and only
		/// when that group has at least two checked entries. Returns 1 if either group was aligned,
		/// else 0. On an exception it shows a message and returns the value reached so far.
		/// </summary>
		private int ColRowGather(int in_iPat)
		{
			int lngPos, lngCnt = 0;
			int intRet = 0;

			try {

				// This first pass only counts checked entries so the Item array can be sized
				// exactly. One or no checked entry leaves the group untouched.
				for (lngPos = 0; lngPos <= MyClass.objSetDataKojin.Length - 1; lngPos ++) {
					if (MyClass.objSetDataKojin [lngPos].Checked) {
						lngCnt++;
					}
				}

				if (lngCnt > 1) {
					var objList = new Item[lngCnt];
					var lngNo = new int ();
					int lngIdx = 0;

					for (lngPos = 0; lngPos <= MyClass.objSetDataKojin.Length - 1; lngPos ++) {
						if (MyClass.objSetDataKojin [lngPos].Checked) {
							if (in_iPat == 0) {
								// The sort key is the coordinate scaled by 100 and truncated
								// toward zero, e.g. 12.345 becomes 1234, so positions less than
								// 0.01 apart can tie. pri_id keeps the array index so the sorted
								// order can be mapped back to entries.
								lngNo = (int)(MyClass.objSetDataKojin [lngPos].pointX * 100);
							} else {
								lngNo = (int)(MyClass.objSetDataKojin [lngPos].pointY * 100);
							}

							objList [lngIdx++] = new Item (lngNo, lngPos);
						}
					}
					
					// Ordering follows Item's own comparison. The last entry after sorting is the
					// anchor that keeps its position.
					Array.Sort (objList);

					// Walks backwards from the second-to-last sorted entry so each entry is placed
					// relative to a neighbour already moved. For example, three entries with the
					// last at X 50 and txtColRow "10" end at 30, 40 and 50. The spacing text is
					// parsed on every step, and a non-numeric value throws before the first
					// assignment, leaving this group unchanged.
					for (lngPos = objList.Length - 2; lngPos >= 0; lngPos --) {
						if (in_iPat == 0) {
							MyClass.objSetDataKojin [objList [lngPos].pri_id].pointX = MyClass.objSetDataKojin [objList [lngPos + 1].pri_id].pointX - Convert.ToDouble (txtColRow.Text.Trim ());
						} else {
							MyClass.objSetDataKojin [objList [lngPos].pri_id].pointY = MyClass.objSetDataKojin [objList [lngPos + 1].pri_id].pointY - Convert.ToDouble (txtColRow.Text.Trim ());
						}
					}
					intRet = 1;
				}

				// Resets the count so the fixed group is measured independently of the personal
				// group's result.
				lngCnt = 0;
				for (lngPos = 0; lngPos <= MyClass.objSetDataKotei.Length - 1; lngPos ++) {
					if (MyClass.objSetDataKotei [lngPos].Checked)
						lngCnt ++;
				}
				
				// Same alignment for the fixed data group, using the same spacing text and axis.
				if (lngCnt > 1) {
					var objList = new Item[lngCnt];
					int lngNo = 0;
					int lngIdx = 0;

					for (lngPos = 0; lngPos <= MyClass.objSetDataKotei.Length - 1; lngPos ++) {
						if (MyClass.objSetDataKotei [lngPos].Checked) {
							if (in_iPat == 0) {
								lngNo = (int)(MyClass.objSetDataKotei [lngPos].pointX * 100);
							} else {
								lngNo = (int)(MyClass.objSetDataKotei [lngPos].pointY * 100);
							}

							objList [lngIdx++] = new Item (lngNo, lngPos);
						}
					}

					Array.Sort (objList);

					for (lngPos = objList.Length - 2; lngPos >= 0; lngPos --) {
						if (in_iPat == 0) {
							MyClass.objSetDataKotei [objList [lngPos].pri_id].pointX = MyClass.objSetDataKotei [objList [lngPos + 1].pri_id].pointX - Convert.ToDouble (txtColRow.Text.Trim ());
						} else {
							MyClass.objSetDataKotei [objList [lngPos].pri_id].pointY = MyClass.objSetDataKotei [objList [lngPos + 1].pri_id].pointY - Convert.ToDouble (txtColRow.Text.Trim ());
						}
					}
					intRet = 1;
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.ColRowGather", "", MessageBoxIcon.Hand);
			}

			return intRet;
		}

		/// <summary>
		/// Opens the frmSet property editor for the personal data entry selected in in_chkList.
		/// Once CreateChildForm returns, it writes the form's pub_objSetData back to the same array
		/// slot. Returns 0 when nothing is selected, when the array is empty or when the edit went
		/// through, and -1 after an exception.
		/// </summary>
		private int DspKojinFrmSet(CheckedListBox in_chkList)
		{
			var retValue = default(int);

			try {
				if (in_chkList.SelectedIndex == -1)
					return retValue;
				if (MyClass.objSetDataKojin.Length == 0)
					return retValue;

				pri_frmSet = new frmSet ();
				// The list box index is used directly as the array index, relying on
				// DataCtrlAutoSet having added items in array order.
				pri_frmSet.pub_iIndex = Convert.ToInt32 (in_chkList.SelectedIndex);

				pri_frmSet.pub_objSetData = MyClass.objSetDataKojin [pri_frmSet.pub_iIndex];
				pri_frmSet.pub_objSetData.str = MyClass.objSetDataKojin [pri_frmSet.pub_iIndex].str;

				// The caption is the entry's trimmed name followed by a fixed suffix. pub_iPat 1
				// is passed for both personal and fixed entries.
				pri_frmSet.pub_sLblText = pri_frmSet.pub_objSetData.str.Trim () + "のプロパティ";
				pri_frmSet.pub_iPat = 1;
				MyClass.CreateChildForm (pri_frmSet, true, 0);

				// The write-back uses pub_iIndex, so the entry returns to the slot it came from
				// even if the list selection changed meanwhile.
				MyClass.objSetDataKojin [pri_frmSet.pub_iIndex] = pri_frmSet.pub_objSetData;
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DspKojinFrmSet", "", MessageBoxIcon.Hand);
				retValue = (-1);
			}

			return retValue;
		}

		/// <summary>
		/// Same editor flow for the fixed data entry selected in in_chkList. It refuses to start
		/// while the frmSet instance opened from the menu (MyClass.FrmObj.pub_frmSet) is still open
		/// and not disposed, returning 0 after an informational message. Returns -1 only after an
		/// exception.
		/// </summary>
		private int DspComFrmSet(CheckedListBox in_chkList)
		{
			int retValue = 0;

			try {
				if (MyClass.FrmObj.pub_frmSet != null && !MyClass.FrmObj.pub_frmSet.IsDisposed) {
					MyClass.ExceptionMessageBox (0, "ﾒﾆｭｰから開いた共通ﾗﾍﾞﾙ登録画面を閉じて下さい", "frmLabel.DspComFrmSet", "",
						MessageBoxIcon.Asterisk);
					return retValue;
				}
				
				if (in_chkList.SelectedIndex == -1)
					return retValue;
				if (MyClass.objSetDataKotei.Length == 0)
					return retValue;

				pri_frmSet = new frmSet ();
				pri_frmSet.pub_iIndex = Convert.ToInt32 (in_chkList.SelectedIndex);

				pri_frmSet.pub_objSetData = MyClass.objSetDataKotei [pri_frmSet.pub_iIndex];
				pri_frmSet.pub_objSetData.str = MyClass.objSetDataKotei [pri_frmSet.pub_iIndex].str;

				pri_frmSet.pub_sLblText = pri_frmSet.pub_objSetData.str.Trim () + "のプロパティ";
				pri_frmSet.pub_iPat = 1;
				MyClass.CreateChildForm (pri_frmSet, true, 0);

				MyClass.objSetDataKotei [pri_frmSet.pub_iIndex] = pri_frmSet.pub_objSetData;
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DspComFrmSet", "", MessageBoxIcon.Asterisk);
				retValue = -1;
			}

			return retValue;
		}
		/// <summary>
		/// Opens frmImage for the selected image entry. in_pat 0 edits objSetImageKojin and any
		/// other value edits objSetImage; the same choice picks the array that receives
		/// pub_objSetImage afterwards. The emptiness check is made on the array in_pat selects.
		/// Returns 0 normally and -1 after an exception.
		/// </summary>
		private int DspImageFrmSet(CheckedListBox in_chkList, int in_pat)
		{
			int retValue = 0;

			try {
				if (in_chkList.SelectedIndex == -1)
					return retValue;

				if (in_pat == 0) {
					if (MyClass.objSetImageKojin.Length == 0)
						return retValue;
				}
				 else if (MyClass.objSetImage.Length == 0)
					return retValue;

				pri_frmImage = new frmImage ();
				pri_frmImage.pub_iIndex = Convert.ToInt32 (in_chkList.SelectedIndex);

				if (in_pat == 0)
				{
					// pub_iPat tells frmImage which group the entry came from: 0 for the personal
					// array, 1 for the other.
					pri_frmImage.pub_iPat = 0;
					pri_frmImage.pub_objSetImage = MyClass.objSetImageKojin [pri_frmImage.pub_iIndex];
					pri_frmImage.pub_sLblText = MyClass.objSetImageKojin [pri_frmImage.pub_iIndex].str + "のプロパティ";
				} else {
					pri_frmImage.pub_iPat = 1;
					pri_frmImage.pub_objSetImage = MyClass.objSetImage [pri_frmImage.pub_iIndex];
					pri_frmImage.pub_sLblText = MyClass.objSetImage [pri_frmImage.pub_iIndex].str + "のプロパティ";
				}
				MyClass.CreateChildForm (pri_frmImage, true, 0);

				if (in_pat == 0) {
					MyClass.objSetImageKojin [pri_frmImage.pub_iIndex] = pri_frmImage.pub_objSetImage;
				} else {
					MyClass.objSetImage [pri_frmImage.pub_iIndex] = pri_frmImage.pub_objSetImage;
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DspImageFrmSet", "", MessageBoxIcon.Asterisk);
				retValue = -1;
			}

			return retValue;
		}
		/// <summary>
		/// Opens frmBarcode for the selected barcode entry. in_pat 0 uses objSetBarcodeKojin and
		/// other values use objSetBarcode, a choice recorded in pub_iPat1. It refuses while the
		/// barcode form opened from the menu is still open. Unlike the other editor methods, the
		/// catch leaves retValue at 0, so this method returns 0 in every case.
		/// </summary>
		private int DspBarcodeFrmSet(CheckedListBox in_chkList, int in_pat)
		{
			int retValue = 0;

			try {
				if (MyClass.FrmObj.pub_frmBarcode != null && !MyClass.FrmObj.pub_frmBarcode.IsDisposed) {
					MyClass.ExceptionMessageBox (0, "ﾒﾆｭｰから開いたﾊﾞｰｺｰﾄﾞ設定画面を閉じて下さい", "frmLabel.DspBarcodeFrmSet", "",
						MessageBoxIcon.Asterisk);
					return retValue;
				}
				
				if (in_chkList.SelectedIndex == -1)
					return retValue;
				if (in_pat == 0) {
					if (MyClass.objSetBarcodeKojin.Length == 0)
						return retValue;
				} else if (MyClass.objSetBarcode.Length == 0) {
					return retValue;
				}
				
				pri_frmBarcode = new frmBarcode ();
				if (in_pat == 0) {
					pri_frmBarcode.pub_iPat1 = 0;
					pri_frmBarcode.pub_objSetBarcode = MyClass.objSetBarcodeKojin [Convert.ToInt32 (in_chkList.SelectedIndex)];
					pri_frmBarcode.pub_sLblText = MyClass.objSetBarcodeKojin [Convert.ToInt32 (in_chkList.SelectedIndex)].str +
					"のプロパティ";
				} else {
					pri_frmBarcode.pub_iPat1 = 1;
					pri_frmBarcode.pub_objSetBarcode = MyClass.objSetBarcode [Convert.ToInt32 (in_chkList.SelectedIndex)];
					pri_frmBarcode.pub_sLblText = MyClass.objSetBarcode [Convert.ToInt32 (in_chkList.SelectedIndex)].str + "のプロパティ";
				}
				// pub_iPat is fixed at 1 here, and pub_iKind is copied from the entry's own Kind
				// before the form opens.
				pri_frmBarcode.pub_iPat = 1;
				pri_frmBarcode.pub_iKind = pri_frmBarcode.pub_objSetBarcode.Kind;
				MyClass.CreateChildForm (pri_frmBarcode, true, 0);

				if (in_pat == 0) {
					// The index is read from the list box again rather than stored. The slot
					// written back is therefore whatever SelectedIndex is once CreateChildForm
					// returns.
					MyClass.objSetBarcodeKojin [Convert.ToInt32 (in_chkList.SelectedIndex)] = pri_frmBarcode.pub_objSetBarcode;
				} else {
					MyClass.objSetBarcode [Convert.ToInt32 (in_chkList.SelectedIndex)] = pri_frmBarcode.pub_objSetBarcode;
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DspBarcodeFrmSet", "", MessageBoxIcon.Hand);
			}

			return retValue;
		}
		/// <summary>
		/// Fills the six checked list boxes from the matching shared arrays, one item per element
		/// in array order, and checks each item whose entry has Checked set. Items are appended to
		/// whatever the lists already hold. Returns 0, or -1 after an exception; an exception
		/// partway through leaves the earlier lists filled.
		/// </summary>
		public int DataCtrlAutoSet()
		{
			string strData;
			int intRet = 0;
			int intPos;

			try {
				for (intPos = 0; intPos <= MyClass.objSetDataKojin.Length - 1; intPos ++) {
					strData = MyClass.objSetDataKojin [intPos].str;
					chkListKojin.Items.Add (strData);

					// SetItemChecked uses the array index as the list index. That matches the item
					// just added only when the list was empty on entry.
					if (MyClass.objSetDataKojin [intPos].Checked)
						chkListKojin.SetItemChecked(intPos, true);
				}

				for (intPos = 0; intPos <= MyClass.objSetDataKotei.Length - 1; intPos ++) {
					chkListCom.Items.Add (MyClass.objSetDataKotei [intPos].str);
					if (MyClass.objSetDataKotei [intPos].Checked) {
						chkListCom.SetItemChecked (intPos, true);
					}
				}

				for (intPos = 0; intPos <= MyClass.objSetImageKojin.Length - 1; intPos ++) {
					chkListKojinImage.Items.Add (MyClass.objSetImageKojin [intPos].str);
					if (MyClass.objSetImageKojin [intPos].Checked) {
						chkListKojinImage.SetItemChecked (intPos, true);
					}
				}

				for (intPos = 0; intPos <= MyClass.objSetImage.Length - 1; intPos ++) {
					chkListImage.Items.Add (MyClass.objSetImage [intPos].str);
					if (MyClass.objSetImage [intPos].Checked) {
						chkListImage.SetItemChecked (intPos, true);
					}
				}

				for (intPos = 0; intPos <= MyClass.objSetBarcodeKojin.Length - 1; intPos ++) {
					chkListKojinBarcode.Items.Add (MyClass.objSetBarcodeKojin [intPos].str);
					if (MyClass.objSetBarcodeKojin [intPos].Checked) {
						chkListKojinBarcode.SetItemChecked (intPos, true);
					}
				}

				for (intPos = 0; intPos <= MyClass.objSetBarcode.Length - 1; intPos ++) {
					chkListBarcode.Items.Add (MyClass.objSetBarcode [intPos].str);
					if (MyClass.objSetBarcode [intPos].Checked) {
						chkListBarcode.SetItemChecked (intPos, true);
					}
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DataCtrlAutoSet", "", MessageBoxIcon.Hand);
				intRet = - 1;
			}

			return intRet;
		}
		/// <summary>
		/// When the current record MyClass.dbNum is not marked valid in dbKojinInput.yuko, moves
		/// dbNum to the nearest valid record. It searches forward for in_iPat 0 and backward
		/// otherwise, wrapping around MyClass.AllRecCount records. If dbNum is already valid,
		/// nothing changes.
		/// </summary>
		private void DataSearch(int in_iPat)
		{
			int intPos;
			int intCnt;
			int intTarget;
			// The record count is read once before the search, so the wrap length stays fixed for
			// the whole loop.
			intTarget = MyClass.AllRecCount;

			try {
				// No search happens while LabelDrawTiming is -1 or when dbNum is -2.
				if (MyClass.LabelDrawTiming == - 1)
					return;
				if (MyClass.dbNum == - 2)
					return;
				
				if (! MyClass.dbKojinInput.yuko [MyClass.dbNum]) {
					if (in_iPat == 0) {
						intPos = MyClass.dbNum;
						intCnt = 0;

						// do forwardSearch
						while (true) {
							if (MyClass.dbKojinInput.yuko [intPos]) {
								MyClass.dbNum = intPos;
								return;
							}
							
							// Each record is tested at most once. With AllRecCount 5 and dbNum 3
							// the forward order is 3, 4, 0, 1, 2; if none is valid, the method
							// returns with dbNum unchanged.
							if (intCnt == intTarget - 1) {
								return;
							}

							// Setting -1 makes the increment below land on 0, wrapping from the
							// last record to the first.
							if (intPos == intTarget - 1) {
								intPos = - 1;
							}

							intPos++;
							intCnt++;
						}
					} else {
						intPos = MyClass.dbNum;
						intCnt = 0;
						
						// do backwardSearch
						while (true) {
							if (MyClass.dbKojinInput.yuko [intPos])
							{
								MyClass.dbNum = intPos;
								return;
							}

							// Backward order for the same case is 3, 2, 1, 0, 4, again at most
							// AllRecCount tests.
							if (intCnt == intTarget - 1) {
								return;
							}

							// Setting intTarget makes the decrement below land on the last record,
							// wrapping back from record 0.
							if (intPos == 0) {
								intPos = intTarget;
							}

							intPos--;
							intCnt++;
						}

					}
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.DataSearch", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// Nudges every selected layout item by the step in txtX (horizontal) or txtY (vertical).
		/// in_iPat 0 adds X, 1 subtracts X, 2 subtracts Y and 3 adds Y; other values move nothing.
		/// Does nothing while the design form reports label input in progress.
		/// </summary>
		public void LabelMove(int in_iPat)
		{
			try {
				if (MyClass.FrmDesignObj.ChkLabelInputNow ())
					return;

				int intPos;
				int intAddress;
				double dblX;
				double dblY;
				var objSetData = new setData ();
				var objSetImage = new setImage ();
				setLine objSetLine;
				var objSetGrid = new setGrid ();
				var objSetChart = new setChart ();
				var objSetBarcode = new setBarcode ();
				CheckedListBox chkList;
				// Both steps are parsed up front, so a non-numeric txtX or txtY ends the method in
				// the catch before any item moves.
				dblX = Convert.ToDouble (txtX.Text);
				dblY = Convert.ToDouble (txtY.Text);

				// ラベル
				for (intAddress = 0; intAddress <= 5; intAddress ++) {
					if (intAddress == 0) {
						chkList = MyClass.FrmLabelObj.chkListKojin;
					} else if (intAddress == 1) {
						chkList = MyClass.FrmLabelObj.chkListCom;
					} else if (intAddress == 2) {
						chkList = MyClass.FrmLabelObj.chkListKojinImage;
					} else if (intAddress == 3) {
						chkList = MyClass.FrmLabelObj.chkListImage;
					} else if (intAddress == 4) {
						chkList = MyClass.FrmLabelObj.chkListKojinBarcode;
					} else if (intAddress == 5) {
						chkList = MyClass.FrmLabelObj.chkListBarcode;
					} else {
						return;
					}

					for (intPos = 0; intPos <= chkList.CheckedIndices.Count - 1; intPos ++) {
						if (intAddress == 0 || intAddress == 1) {
							objSetData = new setData ();

							if (intAddress == 0) {
								objSetData = MyClass.objSetDataKojin [(chkList.CheckedIndices [intPos])];
							} else if (intAddress == 1) {
								objSetData = MyClass.objSetDataKotei [(chkList.CheckedIndices [intPos])];
							}

							// With chkColRowMarjin checked, data entries shift their ColRowMarjin
							// instead of their position, and both axes feed that one value. For
							// example, pattern 0 with txtX "2" raises it by 2, and pattern 2 with
							// txtY "1" lowers it by 1.
							if (chkColRowMarjin.Checked) {
								if (in_iPat == 0) {
									objSetData.ColRowMarjin += dblX;
								} else if (in_iPat == 1) {
									objSetData.ColRowMarjin -= dblX;
								} else if (in_iPat == 2) {
									objSetData.ColRowMarjin -= dblY;
								} else if (in_iPat == 3) {
									objSetData.ColRowMarjin += dblY;
								}
							} else {
								if (in_iPat == 0) {
									objSetData.pointX += dblX;
								} else if (in_iPat == 1) {
									objSetData.pointX -= dblX;
								} else if (in_iPat == 2) {
									objSetData.pointY -= dblY;
								} else if (in_iPat == 3) {
									objSetData.pointY += dblY;
								}
							}
						} else if (intAddress == 2 || intAddress == 3) {
							if (intAddress == 2) {
								objSetImage = MyClass.objSetImageKojin [(chkList.CheckedIndices [intPos])];
							} else {
								objSetImage = MyClass.objSetImage [(chkList.CheckedIndices [intPos])];
							}

							if (in_iPat == 0) {
								objSetImage.pointX += dblX;
							} else if (in_iPat == 1) {
								objSetImage.pointX -= dblX;
							} else if (in_iPat == 2) {
								objSetImage.pointY -= dblY;
							} else if (in_iPat == 3) {
								objSetImage.pointY += dblY;
							}

							// Each image is handed to MyGraphics.imagePointKosin after its shift;
							// data entries and barcodes get no such call.
							My.MyGraphics.imagePointKosin (objSetImage);
						} else if (intAddress == 4 || intAddress == 5) {
							if (intAddress == 4) {
								objSetBarcode = MyClass.objSetBarcodeKojin [(chkList.CheckedIndices [intPos])];
							} else {
								objSetBarcode = MyClass.objSetBarcode [(chkList.CheckedIndices [intPos])];
							}

							if (in_iPat == 0) {
								objSetBarcode.pointX += dblX;
							} else if (in_iPat == 1) {
								objSetBarcode.pointX -= dblX;
							} else if (in_iPat == 2) {
								objSetBarcode.pointY -= dblY;
							} else if (in_iPat == 3) {
								objSetBarcode.pointY += dblY;
							}
						}
					}
				}

				// ライン
				for (intPos = 0; intPos <= MyClass.objSetLine.Length - 1; intPos ++) {
					objSetLine = MyClass.objSetLine [intPos];
					if (objSetLine.Checked) {
						if (in_iPat == 0) {
							objSetLine.pointX += dblX;
							objSetLine.pointX_ += dblX;
						} else if (in_iPat == 1) {
							objSetLine.pointX -= dblX;
							objSetLine.pointX_ -= dblX;
						} else if (in_iPat == 2) {
							objSetLine.pointY -= dblY;
							objSetLine.pointY_ -= dblY;
						} else if (in_iPat == 3) {
							objSetLine.pointY += dblY;
							objSetLine.pointY_ += dblY;
						}
					 }
				}

				// グリッド
				for (intPos = 0; intPos <= MyClass.objSetGrid.Length - 1; intPos ++) {
					// A grid moves its own origin and every line in objSetLine1, objSetLine2 and
					// objSetLine3 by the same step, so the lines keep their place relative to the
					// grid. intAddress is reused as the inner index because the list-box loop has
					// finished.
					objSetGrid = MyClass.objSetGrid [intPos];

					if (objSetGrid.Checked) {
						if (in_iPat == 0) {
							objSetGrid.pointX += dblX;

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine1.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine1 [intAddress];
								objSetLine.pointX += dblX;
								objSetLine.pointX_ += dblX;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine2.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine2 [intAddress];
								objSetLine.pointX += dblX;
								objSetLine.pointX_ += dblX;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine3.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine3 [intAddress];
								objSetLine.pointX += dblX;
								objSetLine.pointX_ += dblX;
							}
						} else if (in_iPat == 1) {
							objSetGrid.pointX -= dblX;

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine1.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine1 [intAddress];
								objSetLine.pointX -= dblX;
								objSetLine.pointX_ -= dblX;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine2.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine2 [intAddress];
								objSetLine.pointX -= dblX;
								objSetLine.pointX_ -= dblX;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine3.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine3 [intAddress];
								objSetLine.pointX -= dblX;
								objSetLine.pointX_ -= dblX;
							}
						} else if (in_iPat == 2) {
							objSetGrid.pointY -= dblY;

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine1.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine1 [intAddress];
								objSetLine.pointY -= dblY;
								objSetLine.pointY_ -= dblY;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine2.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine2 [intAddress];
								objSetLine.pointY -= dblY;
								objSetLine.pointY_ -= dblY;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine3.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine3 [intAddress];
								objSetLine.pointY -= dblY;
								objSetLine.pointY_ -= dblY;
							}
						} else if (in_iPat == 3) {
							objSetGrid.pointY += dblY;

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine1.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine1 [intAddress];
								objSetLine.pointY += dblY;
								objSetLine.pointY_ += dblY;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine2.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine2 [intAddress];
								objSetLine.pointY += dblY;
								objSetLine.pointY_ += dblY;
							}

							for (intAddress = 0; intAddress <= objSetGrid.objSetLine3.Length - 1; intAddress ++) {
								objSetLine = objSetGrid.objSetLine3 [intAddress];
								objSetLine.pointY += dblY;
								objSetLine.pointY_ += dblY;
							}
						 }
					}
				}

				// グラフ
				for (intPos = 0; intPos <= MyClass.objSetChart.Length - 1; intPos ++) {
					// Charts move only their pointX or pointY, with the same pattern mapping as
					// the other items.
					objSetChart = MyClass.objSetChart [intPos];

					if (objSetChart.Checked) {
						if (in_iPat == 0) {
							objSetChart.pointX += dblX;
						} else if (in_iPat == 1) {
							objSetChart.pointX -= dblX;
						} else if (in_iPat == 2) {
							objSetChart.pointY -= dblY;
						} else if (in_iPat == 3) {
							objSetChart.pointY += dblY;
						}
					}
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.LabelMove", "", MessageBoxIcon.Hand);
			}
		}//-- LabelMove

	/// <summary>
	/// Changes the per-record spacing RecordMarjinX/RecordMarjinY of checked entries by the step in
	/// txtKankakuX or txtKankakuY. in_iPat 0 widens X, 1 narrows X, 2 widens Y and 3 narrows Y.
	/// Entries are chosen by their Checked field, not by list box state. Pattern 2 increases Y
	/// here, whereas in LabelMove pattern 2 decreases pointY.
	/// </summary>
	private void FukusuuRecordKankaku(int in_iPat)
		{
			try {
				int intPos;
				var objSetData = new setData ();
				var objSetImage = new setImage ();
				var objSetBarcode = new setBarcode ();

				// -------------------------------
				// 個人ラベル　 
				// -------------------------------
				for (intPos = 0; intPos <= MyClass.objSetDataKojin.Length - 1; intPos ++) {
					objSetData = MyClass.objSetDataKojin [intPos];

					if (objSetData.Checked) {
						if (in_iPat == 0) {
							objSetData.RecordMarjinX += Convert.ToDouble (txtKankakuX.Text);
						} else if (in_iPat == 1) {
							// Narrowing is skipped when it would go below zero rather than being
							// clamped. For example, RecordMarjinX 3 with step 5 stays 3, while
							// step 3 gives 0.
							if ((objSetData.RecordMarjinX - Convert.ToDouble (txtKankakuX.Text) >= 0)) {
								 objSetData.RecordMarjinX -= Convert.ToDouble (txtKankakuX.Text);
							}
						} else if (in_iPat == 2) {
							objSetData.RecordMarjinY += Convert.ToDouble (txtKankakuY.Text);
						} else if (in_iPat == 3) {
							if ((objSetData.RecordMarjinY - Convert.ToDouble (txtKankakuY.Text)) >= 0) {
								objSetData.RecordMarjinY -= Convert.ToDouble (txtKankakuY.Text);
							}
						}
					 }
				}

				// 個人による固定スライド対応
				for (intPos = 0; intPos <= MyClass.objSetDataKotei.Length - 1; intPos ++) {
					objSetData = MyClass.objSetDataKotei [intPos];

					// Among fixed entries, only those with Kind 5 whose CalcData.Kind is Record1
					// or Condition take part; other fixed entries keep their spacing.
					if (objSetData.Checked && objSetData.Kind == 5) {
						if (objSetData.CalcData.Kind == OpeKind.Record1 || objSetData.CalcData.Kind == OpeKind.Condition) {
							if (in_iPat == 0) {
								objSetData.RecordMarjinX += Convert.ToDouble (txtKankakuX.Text);
							} else if (in_iPat == 1) {
								if ((objSetData.RecordMarjinX - Convert.ToDouble (txtKankakuX.Text) >= 0)) {
									objSetData.RecordMarjinX -= Convert.ToDouble (txtKankakuX.Text);
								}
							} else if (in_iPat == 2) {
								objSetData.RecordMarjinY += Convert.ToDouble (txtKankakuY.Text);
							} else if (in_iPat == 3) {
								if ((objSetData.RecordMarjinY - Convert.ToDouble (txtKankakuY.Text) >= 0)) {
									objSetData.RecordMarjinY -= Convert.ToDouble (txtKankakuY.Text);
								}
							}
						}
					 }
				}

				// -------------------------------
				// 個人画像対応　
				// -------------------------------
				for (intPos = 0; intPos <= MyClass.objSetImageKojin.Length - 1; intPos ++) {
					// Personal images and personal barcodes follow the same rules; the shared
					// image and barcode arrays are not touched.
					objSetImage = MyClass.objSetImageKojin [intPos];

					if (objSetImage.Checked) {
						if (in_iPat == 0) {
							objSetImage.RecordMarjinX += Convert.ToDouble (txtKankakuX.Text);
						} else if (in_iPat == 1) {
							if ((objSetImage.RecordMarjinX - Convert.ToDouble (txtKankakuX.Text) >= 0)) {
								objSetImage.RecordMarjinX -= Convert.ToDouble (txtKankakuX.Text);
							}
						} else if (in_iPat == 2) {
							objSetImage.RecordMarjinY += Convert.ToDouble (txtKankakuY.Text);
						} else if (in_iPat == 3) {
							if ((objSetImage.RecordMarjinY - Convert.ToDouble (txtKankakuY.Text) >= 0)) {
								objSetImage.RecordMarjinY -= Convert.ToDouble (txtKankakuY.Text);
							}
						}
					}
				}

				// -------------------------------
				// 個人バーコード対応　
				// -------------------------------
				for (intPos = 0; intPos <= MyClass.objSetBarcodeKojin.Length - 1; intPos ++) {
					objSetBarcode = MyClass.objSetBarcodeKojin [intPos];
					if (objSetBarcode.Checked) {
						if (in_iPat == 0) {
							objSetBarcode.RecordMarjinX += Convert.ToDouble (txtKankakuX.Text);
						} else if (in_iPat == 1) {
							if ((objSetBarcode.RecordMarjinX - Convert.ToDouble (txtKankakuX.Text) >= 0)) {
								objSetBarcode.RecordMarjinX -= Convert.ToDouble (txtKankakuX.Text);
							}
						} else if (in_iPat == 2) {
							objSetBarcode.RecordMarjinY += Convert.ToDouble (txtKankakuY.Text);
						} else if (in_iPat == 3) {
							if ((objSetBarcode.RecordMarjinY - Convert.ToDouble (txtKankakuY.Text) >= 0)) {
								objSetBarcode.RecordMarjinY -= Convert.ToDouble (txtKankakuY.Text);
							}
						}
					}
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.FukusuuRecordKankaku", "", MessageBoxIcon.Hand);
			}//--例外処理
		}
		/// <summary>
		/// Applies the same step and pattern rules to the project-wide MyProject.MarjinX/MarjinY.
		/// The new value is shown in txtMarjinX or txtMarjinY with two decimals, e.g. 2.5 becomes
		/// "2.50". A narrowing that would go below zero changes neither the value nor the text box.
		/// </summary>
		private void MeisiRecordKankaku(int in_iPat)
		{
			try {
				if (in_iPat == 0) {
					MyClass.MyProject.MarjinX += Convert.ToDouble (txtKankakuX.Text);
					txtMarjinX.Text = MyClass.MyProject.MarjinX.ToString ("#0.00");
				} else if (in_iPat == 1) {
					if ((MyClass.MyProject.MarjinX - Convert.ToDouble (txtKankakuX.Text) >= 0)) {
						MyClass.MyProject.MarjinX -= Convert.ToDouble (txtKankakuX.Text);
						txtMarjinX.Text = MyClass.MyProject.MarjinX.ToString ("#0.00");
					}
				} else if (in_iPat == 2) {
					MyClass.MyProject.MarjinY += Convert.ToDouble (txtKankakuY.Text);
					txtMarjinY.Text = MyClass.MyProject.MarjinY.ToString ("#0.00");
				} else if (in_iPat == 3) {
					if ((MyClass.MyProject.MarjinY - Convert.ToDouble (txtKankakuY.Text) >= 0)) {
						MyClass.MyProject.MarjinY -= Convert.ToDouble (txtKankakuY.Text);
						txtMarjinY.Text = MyClass.MyProject.MarjinY.ToString ("#0.00");
					}
				}
			} catch (Exception ex) {
				MyClass.ExceptionMessageBox (0, ex.Message, "frmLabel.MeisiRecordKankaku", "", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// 帳票型か明細型かによって制御する
		/// </summary>
		private void TyouhyouMeisiEnabled()
		{
			// 帳票型
			if (MyClass.MyProject.KataFlag == 0) {
				// chkNot is only usable when a page holds more than one record.
				if (MyClass.MyProject.PageRecordCnt > 1) {
					chkNot.Enabled = true;
				} else {
					chkNot.Enabled = false;
				}
				txtRec.Enabled = true;
				txtHRec.Enabled = false;
				txtWRec.Enabled = false;
				txtMarjinX.Enabled = false;
				txtMarjinY.Enabled = false;
				btnMeisiStart.Enabled = false;
				btnPrintRecChoise.Enabled = false;
				btnPrintSeq.Enabled = false;
				chkOnlyKojin.Enabled = false;
				// The text is trimmed first, so " 1" also counts as one and disables the four size
				// buttons.
				if (txtRec.Text.Trim () == "1") {
					btnBig.Enabled = false;
					btnBig1.Enabled = false;
					btnShort.Enabled = false;
					btnShort1.Enabled = false;
				} else {
					btnBig.Enabled = true;
					btnBig1.Enabled = true;
					btnShort.Enabled = true;
					btnShort1.Enabled = true;
				}
				txtMaisu.Enabled = false;
				// The sheet count is locked to "1" in this mode.
				txtMaisu.Text = "1";
				// 明細型
			} else if (MyClass.MyProject.KataFlag == 1) {
				chkNot.Enabled = false;
				txtRec.Enabled = false;
				txtHRec.Enabled = true;
				txtWRec.Enabled = true;
				txtMarjinX.Enabled = true;
				txtMarjinY.Enabled = true;
				btnMeisiStart.Enabled = true;
				btnPrintSeq.Enabled = true;
				chkOnlyKojin.Enabled = true;
				btnBig.Enabled = true;
				btnBig1.Enabled = true;
				btnShort.Enabled = true;
				btnShort1.Enabled = true;
				// With no personal data entries, the sheet count becomes editable and defaults to
				// RecordCntX times RecordCntY; for example, 3 by 4 gives 12. That value also
				// becomes AllRecCount and RealRecCount, and AllRecCount is the total DataSearch
				// wraps around.
				if (MyClass.objSetDataKojin.Length == 0) {
					txtMaisu.Enabled = true;
					txtMaisu.Text = (MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY).ToString();
					MyClass.AllRecCount = MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY;
					MyClass.RealRecCount = MyClass.MyProject.RecordCntX * MyClass.MyProject.RecordCntY;
					btnPrintRecChoise.Enabled = false;
				} else {
					txtMaisu.Enabled = false;
					txtMaisu.Text = "1";
					btnPrintRecChoise.Enabled = true;
				}
			}
		}
		/// <summary>
		/// チェック済みアイテムをListBoxにセットする
		/// </summary>
		public void checkedList()
		{
			int i;

			// This only ever checks items. An item already checked in a list stays checked even if
			// its entry's Checked is now false, and each index assumes the list mirrors its array
			// as DataCtrlAutoSet built it.
			for (i = 0; i <= MyClass.objSetDataKojin.Length - 1; i++) {
				if (MyClass.objSetDataKojin [i].Checked) {
					chkListKojin.SetItemChecked (i, true);
				}
			}
			for (i = 0; i <= MyClass.objSetDataKotei.Length - 1; i++) {
				if (MyClass.objSetDataKotei [i].Checked) {
					chkListCom.SetItemChecked (i, true);
				}
			}
			for (i = 0; i <= MyClass.objSetImageKojin.Length - 1; i++) {
				if (MyClass.objSetImageKojin [i].Checked) {
					chkListKojinImage.SetItemChecked (i, true);
				}
			}
			for (i = 0; i <= MyClass.objSetImage.Length - 1; i++) {
				if (MyClass.objSetImage [i].Checked) {
					chkListImage.SetItemChecked (i, true);
				}
			}
			for (i = 0; i <= MyClass.objSetBarcodeKojin.Length - 1; i++) {
				if (MyClass.objSetBarcodeKojin [i].Checked) {
					chkListKojinBarcode.SetItemChecked (i, true);
				}
			}
			for (i = 0; i <= MyClass.objSetBarcode.Length - 1; i++) {
				if (MyClass.objSetBarcode [i].Checked) {
					chkListBarcode.SetItemChecked (i, true);
				}
			}
		}
		/// <summary>
		/// デザイン画面にフォーカスし、描画タイミングをセットする
		/// </summary>
		public void DrawBitmapImage()
		{
			// Setting LabelDrawTiming to 1 also lifts DataSearch's early return, which only
			// applies while the value is -1.
			MyClass.FrmDesignObj.Focus ();

			//描画要求
			MyClass.LabelDrawTiming = 1;
		}
		public void setBmpSize()
		{
			// Passes the design form's outer Width and Height as they are at call time, so the
			// bitmap size follows a later resize only if this runs again.
			pri_myGraph.setBmpSize(My.MyClass.FrmDesignObj.Width, My.MyClass.FrmDesignObj.Height);
		}

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			// Each click creates a new frmChart and stores it in both MyClass.FrmChartObj and
			// MyClass.FrmObj.pub_frmChart, replacing any earlier reference. It opens with pub_iPat
			// 0 and passes false as CreateChildForm's second argument, where the editors above
			// pass true.
			MyClass.FrmChartObj = new frmChart();
			MyClass.FrmObj.pub_frmChart = MyClass.FrmChartObj;
			MyClass.FrmChartObj.pub_iPat = 0;
			MyClass.CreateChildForm(MyClass.FrmObj.pub_frmChart, false, 0);
		}
#endregion
	    
    }
}
