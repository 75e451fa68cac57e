/*
 * Builds a right-click menu for the layout sheet or the parts lists and carries out the chosen
 * edit on the shared part arrays held in MyClass. A list menu offers only deletion of the selected
 * entry. A sheet menu first hit-tests the click point through a type-specific Search overload,
 * fills and enables its items, and wires handlers that cut, copy, paste, delete, reorder printing,
 * copy attributes or open a property form. Deleting rebuilds a global array one element shorter,
 * shifts print numbers, records history and redraws, and for labels first renumbers formula and
 * barcode references through CalcIndexUpdate. Most handlers end in labelDeleteClose, so each
 * instance serves a single menu.
 */
using System;
using System.Collections;
using System.Drawing;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using My;

namespace PeldaRia
{
	/// <summary>
	/// Builds and runs the right-click menu for the parts list and for the layout sheet. Which
	/// constructor is used decides which handlers exist. Every handler ends by calling
	/// labelDeleteClose, which disposes the menu together with this instance.
	/// </summary>
	public class labelDelete : frmLabel
	{
		/// <summary>
		/// Position of the target inside whichever global array this menu acts on. It comes from
		/// the list selection, a sheet hit test or the direct-delete constructor, and every handler
		/// indexes with it.
		/// </summary>
		private int pri_iIndex;
		/// <summary>
		/// Kind code given to the constructor. The list menu uses 0, 1 and 2 for images, barcodes
		/// and objSetDataKotei labels. The sheet menu uses the codes of the Search dispatch, and
		/// the attribute handlers test it for 2 or 4.
		/// </summary>
		private int pri_iPat;
		/// <summary>
		/// Number of slots in miline. Each Search adds exactly this many items to cm, and
		/// labelDeleteClose disposes exactly this many.
		/// </summary>
		private int pri_iMenuCount;
		/// <summary>
		/// Holds the menu being shown. It is null when the list constructor returns early for an
		/// unknown kind.
		/// </summary>
		private System.Windows.Forms.ContextMenu cm;
		/// <summary>
		/// The single delete item of the list menu. The sheet constructor gives it a blank item, so
		/// labelDeleteClose finds a non-null mi in both modes.
		/// </summary>
		private MenuItem mi;
		/// <summary>
		/// Item slots of the sheet menu. Each Search adds them to cm in index order, so a slot
		/// number equals its index in cm.MenuItems.
		/// </summary>
		private MenuItem[] miline;
		/// <summary>
		/// List box that the *ListKosin methods rebuild after a delete or paste. Handlers reassign
		/// it to the matching list, or to null for part kinds that have no list.
		/// </summary>
		private CheckedListBox pri_chkList;
		/// <summary>
		/// Set to 1 once a Search overload has found a target and shown the menu. The empty-sheet
		/// overload does not set it.
		/// </summary>
		public int pub_Search;
		/// <summary>
		/// Shared by all instances. It stays 0 until AttriCopy_Click runs in any menu and then
		/// stays 1, since nothing in this class sets it back. AttriPasteMenuOn and AttriPaste_Click
		/// test it.
		/// </summary>
		private static int pri_AttriPaste = 0;
		/// <summary>
		/// Static buffer for copied label attributes. It survives after the instance that filled it
		/// has been disposed, so a later menu can paste from it.
		/// </summary>
		private static setData pri_setData = new setData();
		
	//部品属性チェック-----------------------------------
	        
			public labelDelete(CheckedListBox in_obj, int in_iX, int in_iY, int in_iPat)
			{
				 // List-mode constructor. The menu holds a single item titled with the selected
				 // entry's str followed by the delete wording. The item is shown at (in_iX, in_iY)
				 // relative to in_obj and handled by chkListLabelDelete_Click.
				 pri_iIndex = in_obj.SelectedIndex;
				 pri_iPat = in_iPat;
				 pri_chkList = in_obj;
				 pri_iMenuCount = 14;
					            
				 // Fourteen blank items are created even though the list menu never adds them.
				 // labelDeleteClose disposes pri_iMenuCount slots and needs each of them to be
				 // non-null.
				 miline = new MenuItem[pri_iMenuCount];
				 
				 miline[0] = new MenuItem();
				 miline[1] = new MenuItem();
				 miline[2] = new MenuItem();
				 miline[3] = new MenuItem();
				 miline[4] = new MenuItem();
				 miline[5] = new MenuItem();
				 miline[6] = new MenuItem();
				 miline[7] = new MenuItem();
				 miline[8] = new MenuItem();
				 miline[9] = new MenuItem();
				 miline[10] = new MenuItem();
				 miline[11] = new MenuItem();
				 miline[12] = new MenuItem();
				 miline[13] = new MenuItem();
				 if(in_iPat == 0)
				 {
					 // The title reads from the global array picked by in_iPat: 0 is objSetImage,
					 // 1 is objSetBarcode and 2 is objSetDataKotei. It uses the list box's current
					 // SelectedIndex.
					 mi = new MenuItem( MyClass.objSetImage[in_obj.SelectedIndex].str + " を削除"); 
					 	
				 }
				 else if(in_iPat == 1)
				 {
					 mi = new MenuItem( MyClass.objSetBarcode[in_obj.SelectedIndex].str + " を削除"); 
	
				 }
				 else if(in_iPat == 2)
				 {
					 mi = new MenuItem( MyClass.objSetDataKotei[in_obj.SelectedIndex].str + " を削除"); 
				 }
				 else
				 {
					// Any other kind returns before cm exists and before a handler is wired, so
					// nothing is shown.
					return;
				 }
				
				
				cm = new System.Windows.Forms.ContextMenu();
		        // Inserted at position 0 as the menu's only entry.
		        cm.MenuItems.Add(0, mi);  
				
				Point pB = new Point(in_iX, in_iY);
				
				
				// The handler is wired before Show, so a click on the item reaches
				// chkListLabelDelete_Click.
				mi.Click += new System.EventHandler(chkListLabelDelete_Click);
				cm.Show(in_obj, pB);	
			}
		
			public labelDelete(CheckedListBox in_obj)
			{
				pri_chkList = in_obj;
			}
			
		 	public labelDelete()
			{
				
			}
	//部品編集------------------------------------------		
		 	public labelDelete(CheckedListBox in_chk, PictureBox in_obj, int in_X, int in_Y, int in_iPat, int in_iKind)
			{
				// These fresh objects serve only to choose a Search overload by parameter type.
				// Each overload replaces its parameter with the entry it hits.
				setData SetData = new setData();
				setImage SetImage = new setImage();
	            setBarcode SetBarcode = new setBarcode();
	            setLine SetLine= new setLine();
	            setGrid SetGrid = new setGrid(); 
	            setChart SetChart = new setChart(); 
				
				pri_chkList = in_chk;
				pri_iPat = in_iPat;
				
				// Grid (7) and label kinds (2 and 4) need 17 slots for their two extra items, a
				// separator and properties at 16. Every other kind fits in 14 slots, with
				// properties at 13.
				if(in_iPat ==7)
				{
					pri_iMenuCount = 17;
				}
				else if(in_iPat == 2 || in_iPat == 4)
				{	
					pri_iMenuCount = 17;
				}
				else
				{
					pri_iMenuCount = 14;
				}
					            
				 miline = new MenuItem[pri_iMenuCount];
				 
				 // The layout is 0 title, 2 cut, 3 copy, 4 paste, 5 delete, 7 front, 8 back, 10
				 // lock, 11 scroll bars, with separators at 1, 6, 9 and 12. Search code addresses
				 // items only by these positions.
				 miline[0] = new MenuItem("");
				 miline[1] = new MenuItem("-");
				 miline[2] = new MenuItem("切り取り"); 
				 miline[3] = new MenuItem("ｺﾋﾟｰ");
				 miline[4] = new MenuItem("貼り付け");
				 miline[5] = new MenuItem("削除");
				 miline[6] = new MenuItem("-");
				 miline[7] = new MenuItem("最前面へ移動");
				 miline[8] = new MenuItem("最背面へ移動");
				 miline[9] = new MenuItem("-");
				 // The lock caption follows the current pub_bStopMouse flag, so it reads as unlock
				 // while the mouse is stopped. Lock_Click flips that flag.
				 if(MyClass.FrmLabelObj.pub_bStopMouse == true)
				 {
				 miline[10] = new MenuItem("ｺﾝﾄﾛｰﾙのﾛｯｸ解除");
				 }
				 else
				 {
				 miline[10] = new MenuItem("ｺﾝﾄﾛｰﾙのﾛｯｸ");
				 }
				 miline[11] = new MenuItem("ｽｸﾛｰﾙﾊﾞｰ表示");
				 miline[12] = new MenuItem("-");
				 
				 if(in_iPat ==7)
				 {
				 // For grids, slots 13 and 14 even out column and row spacing through
				 // GridCol_Click and GridRow_Click.
				 miline[13] = new MenuItem("列間ｻｲｽﾞを合わせる");
				 miline[14] = new MenuItem("行間ｻｲｽﾞを合わせる");
				 miline[15] = new MenuItem("-");
				 miline[16] = new MenuItem("ﾌﾟﾛﾊﾟﾃｨ");
				 }
				 else if(in_iPat == 2  || in_iPat == 4)
				 {
				 // For both label kinds, slots 13 and 14 copy and paste text attributes through
				 // the static pri_setData buffer.
				 miline[13] = new MenuItem("属性ｺﾋﾟｰ");
				 miline[14] = new MenuItem("属性貼り付け");
				 miline[15] = new MenuItem("-");
				 miline[16] = new MenuItem("ﾌﾟﾛﾊﾟﾃｨ");	 
				 }
				 else
				 {
				 miline[13] = new MenuItem("ﾌﾟﾛﾊﾟﾃｨ");	 
				 }
				 
				 // A blank mi keeps labelDeleteClose uniform with the list mode.
				 mi = new MenuItem();
				 

				 cm = new System.Windows.Forms.ContextMenu();
			
		  		// Dispatch by kind: 0 image, 1 barcode, 2 objSetDataKotei label, 3 line, 4
		  		// objSetDataKojin label, 5 objSetImageKojin image, 6 objSetBarcodeKojin barcode, 7
		  		// grid, 8 chart, -1 empty sheet. The extra 0 argument selects the Kojin overloads.
		  		// Other codes show no menu.
		  		if(in_iPat == 0)
				{						
		           Search(in_obj, in_X, in_Y, SetImage, in_iKind);
				}
				else if(in_iPat == 1)
				{						
					Search(in_obj, in_X, in_Y, SetBarcode, in_iKind);
				}
				else if(in_iPat == 2)
				{						
					Search(in_obj, in_X, in_Y, SetData, in_iKind);
				}
				else if(in_iPat == 3)
				{						
					Search(in_obj, in_X, in_Y, SetLine, in_iKind);
				}
				else if(in_iPat == 4)
				{						
		           Search(in_obj, in_X, in_Y, SetData, in_iKind,0);
				}
				else if(in_iPat == 5)
				{						
					Search(in_obj, in_X, in_Y, SetImage , in_iKind, 0);
				}
				else if(in_iPat == 6)
				{						
					Search(in_obj, in_X, in_Y, SetBarcode, in_iKind,0);
				}
				else if(in_iPat == 7)
				{						
					Search(in_obj, in_X, in_Y, SetGrid, in_iKind);
				}
				else if(in_iPat == 8)
				{						
					Search(in_obj, in_X, in_Y, SetChart, in_iKind);
				}
				else if(in_iPat == -1)
				{	
					// With in_iPat -1 no hit test runs. The menu offers only the actions that need
					// no target.
					Search(in_obj, in_X, in_Y);
				}
				

			}
			
			public labelDelete(CheckedListBox in_chk, int in_id,int in_iPat)
			{
				
				// Direct-delete constructor. It removes entry in_id of the array picked by in_iPat
				// without any menu or confirmation, then refreshes in_chk for the kinds that have
				// a list. Unlike the list menu, kind 2 here skips the CalcIndexUpdate reference
				// check.
				pri_chkList = in_chk;
				pri_iIndex = in_id;
				if(in_iPat == 0)
				{
					imageDelete();
					imageListKosin();
				}
				else if(in_iPat == 1)
				{
					barcodeDelete();
					barcodeListKosin();
				}
				else if(in_iPat == 2)
				{
					comDelete();
					comListKosin();
				}
				else if(in_iPat == 3)
				{
					// Lines (3), grids (4) and charts (5) have no list box, so nothing is
					// refreshed after the delete.
					lineDelete();
				}
				else if(in_iPat == 4)
				{
					GridDelete();
				}
				else if(in_iPat == 5)
				{
					ChartDelete();
				}
			}
	
	
	//メニュー非表示---------------------------------
			public void labelDeleteClose()
			{
				//一時オブジェを破棄する。
				mi.Dispose();
				// Every handler and every missed hit test calls this as its last step. Afterwards
				// cm, mi and the items are disposed, and so is this instance.
				cm.Dispose();
				
				// The loop expects miline to hold pri_iMenuCount non-null items. Both constructors
				// that reach this method build all of them.
				for(int i=0; i < pri_iMenuCount; i++)
				{
				    // Each slot is disposed individually, because the list constructor never adds
				    // the slots to cm.
				    miline[i].Dispose();
				}
				this.Dispose();
				
			}
			
		    
	//メニューを選んで発動させる
			//ラベル
			private void Search(PictureBox in_obj, int in_X, int in_Y, setData in_SetData, int in_iKind, int in_dummy)
			{
				// Overload for objSetDataKojin labels, passing mode 0 to LabelJudge. The trailing
				// int only tells it apart from the objSetDataKotei overload. A return of -1 means
				// no label under the point, and the menu closes at once.
				int index = 0;
				if((index = frmDesign.LabelJudge(in_X, in_Y, 0, in_iKind)) != -1)
				{
					pri_iIndex = index;
					// The hit entry's str becomes the disabled title in slot 0.
					in_SetData =  MyClass.objSetDataKojin[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
						
					// pub_iKind is set to -1 here instead of calling StartOut. Cut_Click
					// dispatches on pub_iKind, so it matches no branch for this target.
					MyEventProcess.pub_TextBoxEvent.pub_iKind = -1;
				    
					miline[0].Text = in_SetData.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[2].Enabled = false;//切取
					cm.MenuItems[3].Enabled = false;//複写
					// Paste is switched off here, but PasteMenuOn runs later and can switch it
					// back on when the copy list holds a pasteable type.
					cm.MenuItems[4].Enabled = false;//貼付
					cm.MenuItems[5].Enabled = false;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					// Scroll bars are offered only when the sheet is larger than the primary
					// screen's working area in either direction. A 2000-pixel-wide sheet on a
					// 1920-pixel working area qualifies.
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//部品属性複写
					cm.MenuItems[13].Enabled = true;
					//プロパティ
					cm.MenuItems[16].Enabled = true;
					
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
						
					//部品属性複写
					AttriPasteMenuOn();
					
					// Only front and back, lock, scroll, attribute copy and paste, and properties
					// get handlers here. Cut, copy and delete stay unwired for objSetDataKojin
					// labels.
					miline[7].Click += new System.EventHandler(Label1Before_Click);
					miline[8].Click += new System.EventHandler(Label1After_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		           
					// The scroll handler uses the same size test that enabled item 11, so the item
					// and its handler agree.
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //部品属性複写
			        miline[13].Click += new System.EventHandler(AttriCopy_Click); 
			        miline[14].Click += new System.EventHandler(AttriPaste_Click); 
			        
			        //プロパティ
			        miline[16].Click += new System.EventHandler(Label1Property_Click);
			        
					Point pB = new Point(in_X, in_Y);
					// The menu opens at the click point relative to the picture box. Its handlers
					// run later, after this constructor has returned.
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					// Nothing was hit, so the unused menu objects are disposed immediately.
					labelDeleteClose();
				}
			}
	        
			//ラベル編集
			private void Search(PictureBox in_obj, int in_X, int in_Y, setData in_SetData, int in_iKind)
			{
				int index = 0;
				// Overload for objSetDataKotei labels, passing mode 1 to LabelJudge. It enables
				// cut, copy and delete as well as the ordering and attribute items.
				if((index = frmDesign.LabelJudge(in_X, in_Y, 1, in_iKind)) != -1)
				{
					pri_iIndex = index;
					in_SetData =  MyClass.objSetDataKotei[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
						
					// The message tag is set on the shared args before StartOut hands over the hit
					// label. Copy_Click later copies pub_objTb, and Cut_Click dispatches on
					// pub_iKind.
					MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Label";
					MyEventProcess.pub_TextBoxEvent.StartOut(in_SetData, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
				    
					miline[0].Text = in_SetData.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[2].Enabled = true;//切取
					cm.MenuItems[3].Enabled = true;//複写
					cm.MenuItems[5].Enabled = true;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//部品属性複写
					cm.MenuItems[13].Enabled = true;
					//プロパティ
					cm.MenuItems[16].Enabled = true;
					
					
					// Cut_Click runs Copy_Click first and then deletes according to pub_iKind.
					miline[2].Click += new System.EventHandler(Cut_Click);
				    miline[3].Click += new System.EventHandler(Copy_Click);
				    
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
					
					//部品属性複写
					AttriPasteMenuOn();
					
					// This delete goes through LabelDelete_Click, which checks CalcIndexUpdate and
					// blocks deleting a label that a formula, a condition or a postal barcode
					// still references.
					miline[5].Click += new System.EventHandler(LabelDelete_Click);
	             	miline[7].Click += new System.EventHandler(LabelBefore_Click);
					miline[8].Click += new System.EventHandler(LabelAfter_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		            
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //部品属性複写
			        miline[13].Click += new System.EventHandler(AttriCopy_Click); 
			        miline[14].Click += new System.EventHandler(AttriPaste_Click); 
			        
			        //プロパティ
			        miline[16].Click += new System.EventHandler(LabelProperty_Click);
			        
					Point pB = new Point(in_X, in_Y);
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					labelDeleteClose();
				}
			}
			//イメージ
			private void Search(PictureBox in_obj, int in_X, int in_Y, setImage in_SetImage, int in_iKind)
			{
				int index = 0;
				object label = null;
				// Overload for objSetImage images. ImageJudge gets a null label object and mode 1,
				// and -1 means no image under the point.
				if((index = frmDesign.ImageJudge(in_X, in_Y, label, 1,in_iKind)) != -1)
				{
					pri_iIndex = index;
					in_SetImage =  MyClass.objSetImage[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
						
					// The tag "Image" goes to StartOut together with the hit image, as the label
					// overload does with "Label".
					MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Image";
					MyEventProcess.pub_TextBoxEvent.StartOut(in_SetImage, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
				    
					miline[0].Text = in_SetImage.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[3].Enabled = true;//複写
					// Slot 2 is not set here, but a new MenuItem starts enabled, and Cut_Click is
					// wired to it below.
					cm.MenuItems[5].Enabled = true;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//プロパティ
					cm.MenuItems[13].Enabled = true;
					
					
					miline[2].Click += new System.EventHandler(Cut_Click);
				    miline[3].Click += new System.EventHandler(Copy_Click);
				    
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
					
					// Delete goes through ImageDelete_Click, which points pri_chkList at
					// chkListImage so the image list is rebuilt afterwards.
					miline[5].Click += new System.EventHandler(ImageDelete_Click);
	             	miline[7].Click += new System.EventHandler(ImageBefore_Click);
					miline[8].Click += new System.EventHandler(ImageAfter_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		            
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //プロパティ
			        miline[13].Click += new System.EventHandler(ImageProperty_Click);
			        
					Point pB = new Point(in_X, in_Y);
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					labelDeleteClose();
				}
			}
			//イメージ編集
			private void Search(PictureBox in_obj, int in_X, int in_Y, setImage in_SetImage, int in_iKind, int in_dummy)
			{
				// Overload for objSetImageKojin images, with mode 0 for ImageJudge. Like the
				// objSetDataKojin label overload, it disables cut, copy, paste and delete and
				// skips StartOut.
				int index = 0;
				object label = null;
				if((index = frmDesign.ImageJudge(in_X, in_Y, label, 0,in_iKind)) != -1)
				{
					pri_iIndex = index;
					in_SetImage =  MyClass.objSetImageKojin[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
				    
					miline[0].Text = in_SetImage.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[2].Enabled = false;//切取
					cm.MenuItems[3].Enabled = false;//複写
					cm.MenuItems[4].Enabled = false;//貼付
					cm.MenuItems[5].Enabled = false;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//プロパティ
					cm.MenuItems[13].Enabled = true;
					
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
					
					// Ordering uses the Image1 handlers, which act on objSetImageKojin rather than
					// objSetImage.
					miline[7].Click += new System.EventHandler(Image1Before_Click);
					miline[8].Click += new System.EventHandler(Image1After_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		            
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //プロパティ
			        miline[13].Click += new System.EventHandler(Image1Property_Click);
			        
					Point pB = new Point(in_X, in_Y);
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					labelDeleteClose();
				}
			}
			
			//罫線
			private void Search(PictureBox in_obj, int in_X, int in_Y, setLine in_SetLine, int in_iKind)
			{
				int i;
				// Scans every line in array order and stops at the first one LineJudge reports as
				// hit. An overlapping line with a higher index is never picked.
				for(i=0;i<MyClass.objSetLine.Length;i++)
				{
					in_SetLine = MyClass.objSetLine[i];
					// With in_iKind 1, unchecked lines are passed over, so only checked lines
					// react to the click.
					if(in_iKind == 1 && in_SetLine.Checked == false)
					{
						//印刷ページのみが選択された場合レイアウト編集シートには干渉しない
					}
					else
					{
						// LineJudge returns 1 for a hit. Any other value moves on to the next
						// line.
						if(frmDesign.LineJudge(in_SetLine, in_X, in_Y) == 1)
						{					
							pri_iIndex = i;
							for(int j =0; j < pri_iMenuCount ; j++)
							{
								cm.MenuItems.Add(j, miline[j]);
							}
								
							MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Line";
							MyEventProcess.pub_TextBoxEvent.StartOut(in_SetLine, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
						    
							// Slot 0 shows a shape name chosen by Kind 0 to 4. Any other Kind
							// leaves the empty title set in the constructor.
							if(in_SetLine.Kind == 0)
							{
								miline[0].Text = "罫線"; 
							}
							else if(in_SetLine.Kind == 1)
							{
								miline[0].Text = "正方形"; 
							}
							else if(in_SetLine.Kind == 2)
							{
								miline[0].Text = "長方形"; 
							}
							else if(in_SetLine.Kind == 3)
							{
								miline[0].Text = "円"; 
							}
							else if(in_SetLine.Kind == 4)
							{
								miline[0].Text = "楕円"; 
							}
							cm.MenuItems[0].Enabled = false;
				       
							//切取り・複写
							cm.MenuItems[2].Enabled = true;//切取
							cm.MenuItems[3].Enabled = true;//複写
							
							cm.MenuItems[5].Enabled = true;//削除
							
							//常時有効だけど
							cm.MenuItems[7].Enabled = true;//最前面へ
							cm.MenuItems[8].Enabled = true;//最背面へ
							
							cm.MenuItems[10].Enabled = true;//ロック
							
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
				                
								cm.MenuItems[11].Enabled = true;//スクロールバー
				                
							}
							else
							{
								cm.MenuItems[11].Enabled = false;
							}
							//プロパティ
							cm.MenuItems[13].Enabled = true;
							
							miline[2].Click += new System.EventHandler(Cut_Click);
						    miline[3].Click += new System.EventHandler(Copy_Click);
						    
							// Paste is offered on a line target too. PasteMenuOn decides what can
							// be pasted from the copy list, not from the line that was hit.
							PasteMenuOn();
							miline[5].Click += new System.EventHandler(LineDelete_Click);
			             	miline[7].Click += new System.EventHandler(LineBefore_Click);
							miline[8].Click += new System.EventHandler(LineAfter_Click);
							
							miline[10].Click  += new System.EventHandler(Lock_Click);
				            
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
								miline[11].Click += new System.EventHandler(Scroll_Click);
							}
							//プロパティ
					        miline[13].Click += new System.EventHandler(LineProperty_Click); 
					        
							Point pB = new Point(in_X, in_Y);
							cm.Show(in_obj, pB);
			                 
							//テキストボックス
							pub_Search = 1;
							// The break leaves i below Length, so the close check after the loop
							// is skipped.
							break;
						}
					}
				}
				// i equals Length only when no line matched. An empty objSetLine gives 0 == 0 and
				// closes at once.
				if(MyClass.objSetLine.Length == i)
				{
					labelDeleteClose();
				}
			}
			
			//グリッド
			private void Search(PictureBox in_obj, int in_X, int in_Y, setGrid in_SetGrid, int in_iKind)
			{
				int i;
				// Same first-hit scan as for lines, using GridJudge and the same in_iKind 1 filter
				// on unchecked grids.
				for(i=0;i<MyClass.objSetGrid.Length;i++)
				{
					in_SetGrid = MyClass.objSetGrid[i];
					if(in_iKind == 1 && in_SetGrid.Checked == false)
					{
						//印刷ページのみが選択された場合レイアウト編集シートには干渉しない
					}
					else
					{
						if(frmDesign.GridJudge(in_SetGrid, in_X, in_Y) == 1)
						{					
							pri_iIndex = i;
							for(int j =0; j < pri_iMenuCount ; j++)
							{
								cm.MenuItems.Add(j, miline[j]);
							}
								
							MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Grid";
							MyEventProcess.pub_TextBoxEvent.StartOut(in_SetGrid, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
						    
							// Grids have no str, so slot 0 shows a fixed caption.
							miline[0].Text = "ｸﾞﾘｯﾄﾞ"; 
							cm.MenuItems[0].Enabled = false;
				       
							cm.MenuItems[2].Enabled = true;//切取
							cm.MenuItems[3].Enabled = true;//複写
							
							cm.MenuItems[5].Enabled = true;//削除
							
							//常時有効だけど
							cm.MenuItems[7].Enabled = true;//最前面へ
							cm.MenuItems[8].Enabled = true;//最背面へ
							
							cm.MenuItems[10].Enabled = true;//ロック
							
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
				                
								cm.MenuItems[11].Enabled = true;//スクロールバー
				                
							}
							else
							{
								cm.MenuItems[11].Enabled = false;
							}
							
							//列間・行間サイズ合わせ
							cm.MenuItems[13].Enabled = true;
							// Row spacing sits at 14 and properties at 16. Kind 7 is the only
							// non-label kind with 17 slots.
							cm.MenuItems[14].Enabled = true;
							
							//プロパティ
							cm.MenuItems[16].Enabled = true;
							
							miline[2].Click += new System.EventHandler(Cut_Click);
						    miline[3].Click += new System.EventHandler(Copy_Click);
						    
							PasteMenuOn();
							miline[5].Click += new System.EventHandler(GridDelete_Click);
			             	miline[7].Click += new System.EventHandler(GridBefore_Click);
							miline[8].Click += new System.EventHandler(GridAfter_Click);
							
							miline[10].Click  += new System.EventHandler(Lock_Click);
				            
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
								miline[11].Click += new System.EventHandler(Scroll_Click);
							}
							//列間・行間サイズ合わせ
					        miline[13].Click += new System.EventHandler(GridCol_Click); 
					        // GridCol_Click and GridRow_Click redraw right away but do not close
					        // the menu.
					        miline[14].Click += new System.EventHandler(GridRow_Click); 
					        //プロパティ
							miline[16].Click += new System.EventHandler(GridProperty_Click);
					        
							Point pB = new Point(in_X, in_Y);
							cm.Show(in_obj, pB);
			                 
							//テキストボックス
							pub_Search = 1;
							break;
						}
					}
				}
				// Reached with i == Length only when no grid was hit, including the empty-array
				// case.
				if(MyClass.objSetGrid.Length == i)
				{
					labelDeleteClose();
				}
			}
			
			//チャート
			private void Search(PictureBox in_obj, int in_X, int in_Y, setChart in_SetChart, int in_iKind)
			{
				int i;
				for(i=0;i<MyClass.objSetChart.Length;i++)
				{
					in_SetChart = MyClass.objSetChart[i];
					if(in_iKind == 1 && in_SetChart.Checked == false)
					{
						//印刷ページのみが選択された場合レイアウト編集シートには干渉しない
					}
					else
					{
						// Hit test is an inclusive box between the truncated dot corners. With
						// pointX_dot 10.7 and pointX_dot_ 50.2, x runs from 10 to 50, so a click
						// at x = 50 still counts.
						if(in_X >= (int)in_SetChart.pointX_dot && in_X <= (int)in_SetChart.pointX_dot_ && in_Y >= (int)in_SetChart.pointY_dot && in_Y <= (int)in_SetChart.pointY_dot_)
						{					
							pri_iIndex = i;
							for(int j =0; j < pri_iMenuCount ; j++)
							{
								cm.MenuItems.Add(j, miline[j]);
							}
								
							MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Chart";
							MyEventProcess.pub_TextBoxEvent.StartOut(in_SetChart, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
						    
							// Charts also have no str and get a fixed caption.
							miline[0].Text = "ﾁｬｰﾄ"; 
							cm.MenuItems[0].Enabled = false;
				       
							cm.MenuItems[2].Enabled = true;//切取
							cm.MenuItems[3].Enabled = true;//複写
							
							cm.MenuItems[5].Enabled = true;//削除
							
							//常時有効だけど
							cm.MenuItems[7].Enabled = true;//最前面へ
							cm.MenuItems[8].Enabled = true;//最背面へ
							
							cm.MenuItems[10].Enabled = true;//ロック
							
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
				                
								cm.MenuItems[11].Enabled = true;//スクロールバー
				                
							}
							else
							{
								cm.MenuItems[11].Enabled = false;
							}
							//プロパティ
							cm.MenuItems[13].Enabled = true;
							
							miline[2].Click += new System.EventHandler(Cut_Click);
						    miline[3].Click += new System.EventHandler(Copy_Click);
						    
							PasteMenuOn();
							miline[5].Click += new System.EventHandler(ChartDelete_Click);
			             	miline[7].Click += new System.EventHandler(ChartBefore_Click);
							miline[8].Click += new System.EventHandler(ChartAfter_Click);
							
							miline[10].Click  += new System.EventHandler(Lock_Click);
				            
							if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
							{
								miline[11].Click += new System.EventHandler(Scroll_Click);
							}
							//プロパティ
					        miline[13].Click += new System.EventHandler(ChartProperty_Click); 
					        
							Point pB = new Point(in_X, in_Y);
							cm.Show(in_obj, pB);
			                 
							//テキストボックス
							pub_Search = 1;
							break;
						}
					}
				}
				
				// No chart contained the point, so the menu is disposed unused.
				if(MyClass.objSetChart.Length == i)
				{
					labelDeleteClose();
				}
			}
			
			//バーコード
			private void Search(PictureBox in_obj, int in_X, int in_Y, setBarcode in_SetBarcode, int in_iKind)
			{
				int index = 0;
				// Overload for objSetBarcode barcodes, with mode 1 for BarcodeJudge. It enables
				// cut, copy and delete and calls StartOut with the tag "Barcode".
				if((index = frmDesign.BarcodeJudge(in_X, in_Y, 1,in_iKind)) != -1)
				{
					pri_iIndex = index;
					in_SetBarcode =  MyClass.objSetBarcode[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
					
					MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "Barcode";
					MyEventProcess.pub_TextBoxEvent.StartOut(in_SetBarcode, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
				    
					miline[0].Text = in_SetBarcode.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[2].Enabled = true;//切取
					cm.MenuItems[3].Enabled = true;//複写
					cm.MenuItems[5].Enabled = true;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//プロパティ
					cm.MenuItems[13].Enabled = true;
					
					
					miline[2].Click += new System.EventHandler(Cut_Click);
				    miline[3].Click += new System.EventHandler(Copy_Click);
				    
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
					
					// BarcodeDelete_Click sets pri_chkList to chkListBarcode before deleting,
					// which replaces whatever PasteMenuOn stored there.
					miline[5].Click += new System.EventHandler(BarcodeDelete_Click);
	             	miline[7].Click += new System.EventHandler(BarcodeBefore_Click);
					miline[8].Click += new System.EventHandler(BarcodeAfter_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		            
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //プロパティ
			        miline[13].Click += new System.EventHandler(BarcodeProperty_Click);
			        
					Point pB = new Point(in_X, in_Y);
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					labelDeleteClose();
				}
			}
			//バーコード編集
			private void Search(PictureBox in_obj, int in_X, int in_Y, setBarcode in_SetBarcode, int in_iKind, int in_dummy)
			{
				int index = 0;
				// Overload for objSetBarcodeKojin barcodes, with mode 0. Editing items are
				// disabled and pub_iKind becomes -1, as for the other Kojin overloads.
				if((index = frmDesign.BarcodeJudge(in_X, in_Y, 0, in_iKind)) != -1)
				{
					pri_iIndex = index;
					in_SetBarcode =  MyClass.objSetBarcodeKojin[index];
					
					for(int i =0; i < pri_iMenuCount ; i++)
					{
						cm.MenuItems.Add(i, miline[i]);
					}
						
					MyEventProcess.pub_TextBoxEvent.pub_iKind = -1;
				    
					miline[0].Text = in_SetBarcode.str; 
					cm.MenuItems[0].Enabled = false;
			       
					//何れかを差し込んだとき
					cm.MenuItems[2].Enabled = false;//切取
					cm.MenuItems[3].Enabled = false;//複写
					cm.MenuItems[4].Enabled = false;//貼付
					cm.MenuItems[5].Enabled = false;//削除
					
					//常時有効だけど
					cm.MenuItems[7].Enabled = true;//最前面へ
					cm.MenuItems[8].Enabled = true;//最背面へ
					
					cm.MenuItems[10].Enabled = true;//ロック
					
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
		                
						cm.MenuItems[11].Enabled = true;//スクロールバー
		                
					}
					else
					{
						cm.MenuItems[11].Enabled = false;
					}
					
					//プロパティ
					cm.MenuItems[13].Enabled = true;
					
					//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
					PasteMenuOn();
					
					// Ordering and properties use the Barcode1 handlers, which index
					// objSetBarcodeKojin.
					miline[7].Click += new System.EventHandler(Barcode1Before_Click);
					miline[8].Click += new System.EventHandler(Barcode1After_Click);
							
					miline[10].Click  += new System.EventHandler(Lock_Click);
		            
					if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
					{
						miline[11].Click += new System.EventHandler(Scroll_Click);
					}
			        
			        //プロパティ
			        miline[13].Click += new System.EventHandler(Barcode1Property_Click);
			        
					Point pB = new Point(in_X, in_Y);
					cm.Show(in_obj, pB);
	                 
					//テキストボックス
					pub_Search = 1;
				}
				else
				{
					labelDeleteClose();
				}
			}
			//何もなし
			private void Search(PictureBox in_obj, int in_X, int in_Y)
			{
				
				// Fallback when no part was clicked. All 14 slots are added, but only lock, scroll
				// and, if possible, paste can be used.
				for(int i =0; i < pri_iMenuCount ; i++)
				{
					cm.MenuItems.Add(i, miline[i]);
				}
					
				// pub_iKind -1 makes Cut_Click match no branch, although cut is disabled anyway.
				MyEventProcess.pub_TextBoxEvent.pub_iKind = -1;
					
				miline[0].Text = ""; 
				cm.MenuItems[0].Enabled = false;
			       
				cm.MenuItems[2].Enabled = false;//切取
				cm.MenuItems[3].Enabled = false;//複写
				cm.MenuItems[5].Enabled = false;//削除
					
				// Front and back have no target here and get no handler either.
				cm.MenuItems[7].Enabled = false;//最前面へ
				cm.MenuItems[8].Enabled = false;//最背面へ
					
				cm.MenuItems[10].Enabled = true;//ロック
					
				if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
				{
		                	
					cm.MenuItems[11].Enabled = true;//スクロールバー
		                	
				}
				else
				{
					cm.MenuItems[11].Enabled = false;
				}
				
				//プロパティ
				cm.MenuItems[13].Enabled = false;
				
				//ペースト(テキストボックスが入ってきた場合だけ入っちゃう)
				PasteMenuOn();
						
				miline[10].Click  += new System.EventHandler(Lock_Click);
		            
				if(in_obj.Width > Screen.PrimaryScreen.WorkingArea.Width || in_obj.Height > Screen.PrimaryScreen.WorkingArea.Height)
				{
					miline[11].Click += new System.EventHandler(Scroll_Click);
				}
		        
				Point pB = new Point(in_X, in_Y);
				// pub_Search is left unchanged here, unlike in the overloads that found a target.
				cm.Show(in_obj, pB);
				
			}
			
			//ペースト
			private void PasteMenuOn()
			{
				 //切取り複写（ポップアップからペーストできるもの）
				if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetLineTmp.GetType())
				{
					// Only the runtime type of pub_CopyDataList[0] is compared with each MyClass
					// template object's type. The matching branch enables paste and wires the
					// paste handler for that kind.
					cm.MenuItems[4].Enabled = true;	
					
					// Lines, grids and charts have no list box. With pri_chkList null, the
					// *ListKosin calls return at once.
					pri_chkList = null;
					
					miline[4].Click += new System.EventHandler(LinePaste_Click);
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetGridTmp.GetType())
				{
					cm.MenuItems[4].Enabled = true;
					
					pri_chkList = null;
					
					miline[4].Click += new System.EventHandler(GridPaste_Click);
					
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetDataKoteiTmp.GetType())
				{
					cm.MenuItems[4].Enabled = true;	
					
					// The paste handler refreshes pri_chkList, so it is pointed at the list that
					// matches the pasted kind rather than the kind that was clicked.
					pri_chkList = MyClass.FrmLabelObj.chkListCom;
					
					miline[4].Click += new System.EventHandler(LabelPaste_Click);
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetImageTmp.GetType())
				{
					cm.MenuItems[4].Enabled = true;	
					
					pri_chkList = MyClass.FrmLabelObj.chkListImage;
					
					miline[4].Click += new System.EventHandler(ImagePaste_Click);
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetBarcodeTmp.GetType())
				{
					cm.MenuItems[4].Enabled = true;	
					
					pri_chkList = MyClass.FrmLabelObj.chkListBarcode;
					
					miline[4].Click += new System.EventHandler(BarcodePaste_Click);
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_CopyDataList[0].GetType() == MyClass.objSetChartTmp.GetType())
				{
					cm.MenuItems[4].Enabled = true;	
					pri_chkList = null;
					
					miline[4].Click += new System.EventHandler(ChartPaste_Click);
				}
				else
				{
					// If the first entry matches no pasteable type, paste stays disabled and gets
					// no handler, so the item does nothing.
					cm.MenuItems[4].Enabled = false;
					 
				}
			}
			
			private void AttriPasteMenuOn()
			{
				// Called only by the two label overloads, which have 17 slots. The attribute paste
				// item at 14 exists only there.
				if(pri_AttriPaste == 1)
				{
					// Enabled once any menu has copied attributes, because pri_AttriPaste is
					// static.
					cm.MenuItems[14].Enabled = true;	
				}
				else
				{
					cm.MenuItems[14].Enabled = false;
				}
			}
			
	
	//編集メニュー
			//切り取り
			private void Cut_Click(object sender, System.EventArgs e)
			{
				// Cut is a copy followed by a delete of the same target. Copy_Click runs first,
				// and the branch below picks the delete by pub_iKind.
				Copy_Click(this, new EventArgs());
				// pub_iKind maps 3 to objSetDataKotei labels, 2 to lines, 4 to images, 5 to
				// barcodes, 6 to grids and 7 to charts. Any other value, such as -1, only copies.
				if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 3)
				{
					// A label still referenced elsewhere is kept. Cut then leaves only the copy
					// done above.
					if(CalcIndexUpdate(pri_iIndex) == 0)
					{
						return;
					}
					
					// Points the list refresh at the label list, which may differ from the list
					// PasteMenuOn chose.
					pri_chkList = MyClass.FrmLabelObj.chkListCom;
					if(comDelete() != -1)
					{
						comListKosin();
					}
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 2)
				{
					// Lines have no list box, and LineDelete_Click rebuilds nothing.
					pri_chkList = null;
					LineDelete_Click(this, new System.EventArgs());
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 4)
				{
					pri_chkList = MyClass.FrmLabelObj.chkListImage;
					ImageDelete_Click(this, new System.EventArgs());
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 5)
				{
					pri_chkList = MyClass.FrmLabelObj.chkListBarcode;
					BarcodeDelete_Click(this, new System.EventArgs());
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 6)
				{
					pri_chkList = null;
					GridDelete_Click(this, new System.EventArgs());
				}
				else if(MyEventProcess.pub_TextBoxEvent.pub_iKind == 7)
				{
					pri_chkList = null;
					ChartDelete_Click(this, new System.EventArgs());
				}
				

			}
			
			//複写
			private void Copy_Click(object sender, System.EventArgs e)
			{
					//最後尾削除
					//追加
					MyEventProcess.pub_TextBoxEvent.pub_CopyDataList.RemoveAt(0);
					// pub_CopyDataList works as a fixed-length queue. The entry at 0 is dropped
					// and pub_objTb is appended, so a list of 3 still holds 3 entries afterwards.
					MyEventProcess.pub_TextBoxEvent.pub_CopyDataList.Add(MyEventProcess.pub_TextBoxEvent.pub_objTb);
					labelDeleteClose();
					
					// CanPasteOut is raised after the menu has been disposed, with this handler's
					// sender and the shared args.
					MyEventProcess.pub_TextBoxEvent.CanPasteOut(sender, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
				
			}
			//貼り付け
			private void LabelPaste_Click(object sender, System.EventArgs e)
			{
				// LabelPaste on the main form adds the copied label. comListKosin then rebuilds
				// chkListCom, which PasteMenuOn selected, before the toolbar state and the bitmap
				// are refreshed.
				MyClass.FrmObj.LabelPaste();
				comListKosin();
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}
			
			/// <summary>
			/// Same order as for labels, for images, rebuilding chkListImage.
			/// </summary>
			private void ImagePaste_Click(object sender, System.EventArgs e)
			{

				MyClass.FrmObj.ImagePaste();
				imageListKosin();

				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}

			private void LinePaste_Click(object sender, System.EventArgs e)
			{
				// LinePaste is not followed by a list rebuild, because line parts have no list
				// box.
				MyClass.FrmObj.LinePaste();
					
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}
			
			//グリッドペースト
			private void GridPaste_Click(object sender, System.EventArgs e)
			{
				// Grid paste, like line paste, only updates the toolbar and redraws.
				MyClass.FrmObj.GridPaste();
					
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}
			
			//チャートペースト
			private void ChartPaste_Click(object sender, System.EventArgs e)
			{
				// Chart paste follows the same steps as grid paste.
				MyClass.FrmObj.ChartPaste();
					
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}

			private void BarcodePaste_Click(object sender, System.EventArgs e)
			{
				// Barcode paste rebuilds chkListBarcode after BarcodePaste.
				MyClass.FrmObj.BarcodePaste();
				barcodeListKosin();

				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();

				labelDeleteClose();
			}
				
			
			//削除
			
			private void chkListLabelDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// pri_iIndex is -1 when the list had no selection. The user gets a hint and
				// nothing is deleted, though the finally block still closes the menu.
				if(pri_iIndex == -1)
				{
					MyClass.ExceptionMessageBox(0, "ﾘｽﾄを選択してからﾏｳｽの右ｸﾘｯｸをして下さい", "frmLabel.frmLabel_CheckedChanged", "", MessageBoxIcon.Asterisk);
					return;
				}
				
				// The confirmation defaults to the second button, No, and the prompt names the
				// entry as the list shows it.
				if(MessageBox.Show(pri_chkList.Items[pri_iIndex].ToString() + "を削除しますが宜しいですか。",  "frmLabel.labelDelete.chkListLabelDelete_Click", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
		        // Set after the confirmation, so the wait cursor appears only while the delete
		        // runs. The finally block restores it on every path, including the early returns.
		        Cursor = Cursors.WaitCursor; 
				if(pri_iPat == 0)
				{
					if(imageDelete()== -1)
					{
						return;
					}
					imageListKosin();
				}
				else if(pri_iPat == 1)
				{
					if(barcodeDelete()== -1)
					{
						return;
					}
					barcodeListKosin();
				}	
				else if(pri_iPat == 2)
				{	
					// For objSetDataKotei labels, references are renumbered before the array
					// shrinks. If the label is still referenced, CalcIndexUpdate returns 0 and
					// nothing is deleted.
					if(CalcIndexUpdate(pri_iIndex) == 0)
					{
						return;
					}
					if(comDelete()== -1)
					{
						return;
					}
					comListKosin();
				}
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.chkListLabelDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				// Runs after success, refusal, early return or exception alike, so the menu is
				// always disposed.
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
		}
			
			//ラベル削除
			private void LabelDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Sets the list before deleting, because PasteMenuOn may have pointed pri_chkList
				// at another list or at null.
				pri_chkList = MyClass.FrmLabelObj.chkListCom;
		        // The reference check and renumbering must run while objSetDataKotei still
		        // contains the entry at pri_iIndex.
		        if(CalcIndexUpdate(pri_iIndex) == 0)
				{
		        	return;
				}
		        
		        
		        Cursor = Cursors.WaitCursor; 
				if(comDelete()== -1)
				{
					return;
				}
				comListKosin();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.LabelDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
			}
			//イメージ削除
			private void ImageDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Targets the image list for the rebuild, regardless of what PasteMenuOn stored.
				pri_chkList = MyClass.FrmLabelObj.chkListImage;
				Cursor = Cursors.WaitCursor; 
				if(imageDelete()== -1)
				{
					return;
				}
				imageListKosin();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.ImageDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
			}
			//罫線削除
			private void LineDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Line deletion needs no list rebuild. A -1 from lineDelete only returns, and the
				// finally block still closes.
				Cursor = Cursors.WaitCursor; 
				if(lineDelete()== -1)
				{
					return;
				}
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.LineDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
			}
			//グリッド削除
			private void GridDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Grid delete follows the same shape as line delete.
				Cursor = Cursors.WaitCursor; 
				if(GridDelete()== -1)
				{
					return;
				}
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.GridDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
			}
			//チャート削除
			private void ChartDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Chart delete follows the same shape as line delete.
				Cursor = Cursors.WaitCursor; 
				if(ChartDelete()== -1)
				{
					return;
				}
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.ChartDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
			}
			//バーコード削除
			private void BarcodeDelete_Click(object sender, System.EventArgs e)
			{
				try
				{
				// Targets the barcode list so barcodeListKosin rebuilds the right box.
				pri_chkList = MyClass.FrmLabelObj.chkListBarcode;
				Cursor = Cursors.WaitCursor; 
				
				if(barcodeDelete()== -1)
				{
					return;
				}
				barcodeListKosin();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.BarcodeDelete_Click", "", MessageBoxIcon.Error);
				
			}
			finally
			{
				labelDeleteClose();
				Cursor = Cursors.Default; 
			}
		}
		private void Lock_Click(object sender, System.EventArgs e)
			{
				// Toggles between the two mouse modes. Stop and trace are always set to opposite
				// values, and the form's two check boxes are updated to match. This handler does
				// not call labelDeleteClose.
				if(MyClass.FrmLabelObj.pub_bStopMouse)
				{
					MyClass.FrmLabelObj.pub_bStopMouse = false;
					MyClass.FrmLabelObj.pub_bTraceMouse = true;	
					
					MyClass.FrmLabelObj.chkStopMouse.Checked = false;
					MyClass.FrmLabelObj.chkMouseTrace.Checked = true;
				
				}
				else
				{
					MyClass.FrmLabelObj.pub_bStopMouse = true;
					MyClass.FrmLabelObj.pub_bTraceMouse = false;
					MyClass.FrmLabelObj.chkStopMouse.Checked = true;
					MyClass.FrmLabelObj.chkMouseTrace.Checked = false;
				}
			}
			
			private void Scroll_Click(object sender, System.EventArgs e)
			{
				// Enables auto-scrolling on the design form with a 10 by 10 margin and a 100 by
				// 100 minimum scroll size. Nothing here turns it off again.
				MyClass.FrmDesignObj.AutoScrollMargin = new System.Drawing.Size(10, 10);
						    
				MyClass.FrmDesignObj.AutoScrollMinSize = new System.Drawing.Size(100, 100);
						  
				MyClass.FrmDesignObj.AutoScroll = true;

			}
			
			
			//印刷順序
			private void LabelBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front. The old print number is read first and passed to
				// SetPrintNumPlus1 so the other parts can be shifted, and only then is this part
				// set to 0. Reversing the order would lose the old position.
				iHikakuNum = MyClass.objSetDataKotei[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetDataKotei[pri_iIndex].PrintNum = 0;
				
				// SetPrintNumData runs after the numbers have changed, with no arguments.
				SetPrintNumber.SetPrintNumData();
			}
			private void LabelAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back. With 5 parts in total and this label at print number 2,
				// SetPrintNumMinus(2) shifts the others, and the label then gets 5 - 1 = 4.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				// The old number is read before the assignment below overwrites it.
				iHikakuNum = MyClass.objSetDataKotei[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetDataKotei[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void Label1Before_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Same bring-to-front steps, acting on objSetDataKojin.
				iHikakuNum = MyClass.objSetDataKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetDataKojin[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void Label1After_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Same send-to-back steps on objSetDataKojin. The last number comes from the
				// overall ObjectTotalNumber, not from this array's length.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetDataKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetDataKojin[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void ImageBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetImage, with the same order of steps.
				iHikakuNum = MyClass.objSetImage[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetImage[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void ImageAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetImage, giving the image the number ObjectTotalNumber
				// minus one.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetImage[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetImage[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void Image1Before_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetImageKojin.
				iHikakuNum = MyClass.objSetImageKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetImageKojin[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void Image1After_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetImageKojin.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetImageKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetImageKojin[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void LineBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetLine.
				iHikakuNum = MyClass.objSetLine[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetLine[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void LineAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetLine.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetLine[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetLine[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			private void GridBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetGrid.
				iHikakuNum = MyClass.objSetGrid[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetGrid[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void GridAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetGrid.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetGrid[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetGrid[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			
			private void ChartBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetChart.
				iHikakuNum = MyClass.objSetChart[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetChart[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void ChartAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetChart.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetChart[pri_iIndex].PrintNum;
				

				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetChart[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void BarcodeBefore_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetBarcode.
				iHikakuNum = MyClass.objSetBarcode[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetBarcode[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void BarcodeAfter_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetBarcode.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetBarcode[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetBarcode[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			private void Barcode1Before_Click(object sender, System.EventArgs e)
			{
				int iHikakuNum;
				// Bring-to-front for objSetBarcodeKojin.
				iHikakuNum = MyClass.objSetBarcodeKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでプラス1する
				SetPrintNumber.SetPrintNumPlus1(iHikakuNum);
												
				//今回の印刷順序を0にする
				MyClass.objSetBarcodeKojin[pri_iIndex].PrintNum = 0;
				
				SetPrintNumber.SetPrintNumData();
			}
			private void Barcode1After_Click(object sender, System.EventArgs e)
			{
				int iTotalNum=0;
				int iHikakuNum;
				
				// Send-to-back for objSetBarcodeKojin.
				iTotalNum = MyClass.ObjectTotalNumber(); 
				
				iHikakuNum = MyClass.objSetBarcodeKojin[pri_iIndex].PrintNum;
				
				//印刷順序が下がるのでマイナス1する
				SetPrintNumber.SetPrintNumMinus(iHikakuNum);
								
				//今回の印刷順序を最後にする
				MyClass.objSetBarcodeKojin[pri_iIndex].PrintNum = (iTotalNum -1);
				
				SetPrintNumber.SetPrintNumData();
				
			}
			
			
			//グリッド
			private void GridCol_Click(object sender, System.EventArgs e)
			{
				
				// frmGrid.GatherBetweenCol works on the hit grid itself. The toolbar is then
				// refreshed and the bitmap redrawn, without recording history here.
				frmGrid.GatherBetweenCol(MyClass.objSetGrid[pri_iIndex]);
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();
			}
			
			private void GridRow_Click(object sender, System.EventArgs e)
			{
				
				// The row counterpart of GridCol_Click.
				frmGrid.GatherBetweenRow(MyClass.objSetGrid[pri_iIndex]);
				frmLabel.ToolUpdateButtonEnabled();
				MyClass.FrmLabelObj.DrawBitmapImage();
			}
			
			
			private void AttriCopy_Click(object sender, System.EventArgs e)
			{
				setData SetData = null;
				// Set before the copy, so every later menu, in any instance, enables attribute
				// paste.
				pri_AttriPaste = 1;
				
				// pri_iPat 2 reads from objSetDataKotei and 4 from objSetDataKojin. These are the
				// only kinds whose menus wire this handler.
				if(pri_iPat == 2)
				{
					SetData = MyClass.objSetDataKotei[pri_iIndex];
				}
				else if(pri_iPat == 4)
				{
					SetData = MyClass.objSetDataKojin[pri_iIndex];
				}

				// Copies into the static buffer, not into another part, so the source can be
				// disposed along with this menu.
				AttriCopy(SetData, pri_setData);
				frmLabel.ToolUpdateButtonEnabled();
			}
			
			private void AttriPaste_Click(object sender, System.EventArgs e)
			{
				setData SetData = null;
				// Only after an attribute copy is the buffer pasted onto the target. With
				// pri_AttriPaste at 0, the click does nothing.
				if(pri_AttriPaste == 1)
				{
					
					if(pri_iPat == 2)
					{
						SetData = MyClass.objSetDataKotei[pri_iIndex];
					}
					else if(pri_iPat == 4)
					{
						SetData = MyClass.objSetDataKojin[pri_iIndex];
					}
					
					AttriCopy(pri_setData, SetData);

					// History is recorded after the attributes change and before the redraw.
					// Attribute copy alone records none.
					HistoryManagement.MakeObjHistory();
					frmLabel.ToolUpdateButtonEnabled();
					MyClass.FrmLabelObj.DrawBitmapImage();
				}
			}
			
			private void AttriCopy(setData in_src, setData in_dest)
			{
				// Copies font, colour, rotation, alignment, margin, length, size-change and
				// check-digit settings from in_src to in_dest. It leaves str, CalcData and
				// PrintNum alone, so the target keeps its text, formulas and print order.
				in_dest.fontMargin = in_src.fontMargin;
				in_dest.TateYoko = in_src.TateYoko;
				in_dest.fontRituX = in_src.fontRituX;
				in_dest.fontRituY = in_src.fontRituY;
				in_dest.fontSize = in_src.fontSize;
				in_dest.fontName = in_src.fontName;
				in_dest.FontStyle = in_src.FontStyle;//□V デザインタブ
				in_dest.Bold = in_src.Bold;
				in_dest.Italic = in_src.Italic;
				in_dest.ColorName = in_src.ColorName;
				in_dest.Alpha = in_src.Alpha;//□V デザインタブ□V□V
				in_dest.AntiAlias = in_src.AntiAlias;//□V デザインタブ□V□V
				in_dest.Angle = in_src.Angle;//□V デザインタブ_回転
				in_dest.AnglePat = in_src.AnglePat;//□V デザインタブ_回転
				in_dest.dspAngle = in_src.dspAngle;//□V デザインタブ_回転
				
				in_dest.ColRowMarjin = in_src.ColRowMarjin;
				in_dest.RecordMarjinY = in_src.RecordMarjinY;
				in_dest.RecordMarjinX = in_src.RecordMarjinX;
				in_dest.MaxLength = in_src.MaxLength;
		
				in_dest.FontAdjust = in_src.FontAdjust;
				in_dest.MaxLengthB = in_src.MaxLengthB;
				in_dest.ManualChg = in_src.ManualChg;
				in_dest.TextAlign = in_src.TextAlign; 
				in_dest.LineAlign = in_src.LineAlign; 
				in_dest.lineRituX = in_src.lineRituX;
				in_dest.lineRituY = in_src.lineRituY;
				in_dest.LabelSizeChange = in_src.LabelSizeChange;
				in_dest.LabelRatioUniform = in_src.LabelRatioUniform;
				in_dest.LabelLapel = in_src.LabelLapel;
				// HemmingLabel goes through the CopyObject helper, which takes in_dest's existing
				// HemmingLabel as target instead of assigning the source reference.
				CopyObject.CopyHemmingLabelObj(in_src.HemmingLabel, in_dest.HemmingLabel);
				
				in_dest.ChkDigitKind = in_src.ChkDigitKind;
				in_dest.ChkDigitKeta = in_src.ChkDigitKeta;
			}
			
			private void Label1Property_Click(object sender, System.EventArgs e)
			{
				
				try
				{
					// An empty array makes the handler return at once. The finally block still
					// closes the menu.
					if(MyClass.objSetDataKojin.Length == 0)
					{
						return;
					}
				
				// The form gets the index, the entry and a caption built from the trimmed str.
				// CreateChildForm then runs it, and the possibly changed pub_objSetData is written
				// back to the same slot.
				frmSet frmSetSub = new frmSet();
				frmSetSub.pub_iIndex = pri_iIndex;
				frmSetSub.pub_objSetData = MyClass.objSetDataKojin[frmSetSub.pub_iIndex];
				frmSetSub.pub_objSetData.str = MyClass.objSetDataKojin[frmSetSub.pub_iIndex].str;
				frmSetSub.pub_sLblText = frmSetSub.pub_objSetData.str.Trim() + "のプロパティ";
				frmSetSub.pub_iPat = 1;
				
				MyClass.CreateChildForm(frmSetSub, true, 0);
				// The write-back uses pub_iIndex from the form, which was set from pri_iIndex
				// above.
				MyClass.objSetDataKojin[frmSetSub.pub_iIndex] = frmSetSub.pub_objSetData;
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.Label1Property_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			private void LabelProperty_Click(object sender, System.EventArgs e)
			{
				
				try
				{
					if(MyClass.objSetDataKotei.Length == 0)
					{
						return;
					}
				
				// Same property flow as Label1Property_Click, acting on objSetDataKotei.
				frmSet frmSetSub = new frmSet();
				frmSetSub.pub_iIndex = pri_iIndex;
				frmSetSub.pub_objSetData = MyClass.objSetDataKotei[frmSetSub.pub_iIndex];
				frmSetSub.pub_objSetData.str = MyClass.objSetDataKotei[frmSetSub.pub_iIndex].str;
				frmSetSub.pub_sLblText = frmSetSub.pub_objSetData.str.Trim() + "のプロパティ";
				frmSetSub.pub_iPat = 1;
				
				MyClass.CreateChildForm(frmSetSub, true, 0);
				MyClass.objSetDataKotei[frmSetSub.pub_iIndex] = frmSetSub.pub_objSetData;
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.LabelProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			private void LineProperty_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetLine.Length == 0)
					{
						return;
					}
				// The line form receives only pub_iPat 1 and the index. No object is written back
				// here, and the bitmap is redrawn after the form returns.
				frmLine frmLineSub = new frmLine();
				frmLineSub.pub_iPat = 1;
				frmLineSub.pub_iIndex = pri_iIndex;
				MyClass.CreateChildForm(frmLineSub, true, 0);
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.LineProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			
			private void GridProperty_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetGrid.Length == 0)
					{
						return;
					}
				// The grid form gets the same index-only hand-off as the line form.
				frmGrid frmSetSub = new frmGrid();
				frmSetSub.pub_iPat = 1;
				frmSetSub.pub_iIndex = pri_iIndex;
				MyClass.CreateChildForm(frmSetSub, true, 0);
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.GridProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			
			private void ChartProperty_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetChart.Length == 0)
					{
						return;
					}
				// The chart form gets the same index-only hand-off as the line form.
				frmChart frmSetSub = new frmChart();
				frmSetSub.pub_iPat = 1;
				frmSetSub.pub_iIndex = pri_iIndex;
				MyClass.CreateChildForm(frmSetSub, true, 0);
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.ChartProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			
			private void ImageProperty_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetImage.Length == 0)
					{
						return;
					}
				// The image form receives the objSetImage entry with pub_iPat 1. The returned
				// pub_objSetImage is stored back at the same index.
				frmImage frmSetSub = new frmImage();
				frmSetSub.pub_iIndex = pri_iIndex;
				frmSetSub.pub_objSetImage = MyClass.objSetImage[frmSetSub.pub_iIndex];
				frmSetSub.pub_sLblText = MyClass.objSetImage[frmSetSub.pub_iIndex].str + "のプロパティ";
				frmSetSub.pub_iPat = 1;
				MyClass.CreateChildForm(frmSetSub, true, 0);
				MyClass.objSetImage[frmSetSub.pub_iIndex] = frmSetSub.pub_objSetImage;
				
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.ImageProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			private void Image1Property_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetImageKojin.Length == 0)
					{
						return;
					}
				frmImage frmSetSub = new frmImage();
				frmSetSub.pub_iIndex = pri_iIndex;
				frmSetSub.pub_objSetImage = MyClass.objSetImageKojin[frmSetSub.pub_iIndex];
				frmSetSub.pub_sLblText = MyClass.objSetImageKojin[frmSetSub.pub_iIndex].str + "のプロパティ";
				// Same as ImageProperty_Click on objSetImageKojin, but with pub_iPat 0.
				frmSetSub.pub_iPat = 0;
				MyClass.CreateChildForm(frmSetSub, true, 0);
				MyClass.objSetImageKojin[frmSetSub.pub_iIndex] = frmSetSub.pub_objSetImage;
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.Image1Property_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			
			private void BarcodeProperty_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetBarcode.Length == 0)
					{
						return;
					}
				frmBarcode frmSetSub = new frmBarcode();
				frmSetSub.pub_objSetBarcode = MyClass.objSetBarcode[pri_iIndex];
				frmSetSub.pub_sLblText = MyClass.objSetBarcode[pri_iIndex].str + "のプロパティ";
				frmSetSub.pub_iPat = 1;
				frmSetSub.pub_iPat1 = 1;
				// pub_iKind is preset from the barcode's own Kind. pub_iPat1 1 marks the
				// objSetBarcode array, and Barcode1Property_Click passes 0 for objSetBarcodeKojin.
				frmSetSub.pub_iKind = frmSetSub.pub_objSetBarcode.Kind;
				
				MyClass.CreateChildForm(frmSetSub, true, 0);
				MyClass.objSetBarcode[pri_iIndex] = frmSetSub.pub_objSetBarcode;
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.BarcodeProperty_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
			
			private void Barcode1Property_Click(object sender, System.EventArgs e)
			{
				try
				{
					if(MyClass.objSetBarcodeKojin.Length == 0)
					{
						return;
					}
				frmBarcode frmSetSub = new frmBarcode();
				frmSetSub.pub_objSetBarcode = MyClass.objSetBarcodeKojin[pri_iIndex];
				frmSetSub.pub_sLblText = MyClass.objSetBarcodeKojin[pri_iIndex].str + "のプロパティ";
				frmSetSub.pub_iPat = 1;
				// Differs from BarcodeProperty_Click only in the source array and pub_iPat1 0.
				frmSetSub.pub_iPat1 = 0;
				frmSetSub.pub_iKind = frmSetSub.pub_objSetBarcode.Kind;
				MyClass.CreateChildForm(frmSetSub, true, 0);
				MyClass.objSetBarcodeKojin[pri_iIndex] = frmSetSub.pub_objSetBarcode;
				DrawBitmapImage();
				}
				catch(Exception ex)
				{
					MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.Barcode1Property_Click", "", MessageBoxIcon.Error);
				}
				finally
				{
					labelDeleteClose();
					Cursor = Cursors.Default; 
				}
			}
//-------------------------------------------------
		
	private int comDelete()
		{
			// Returns 0 on success and -1 after an exception, which it has already reported.
			// Callers test for -1 to skip the list rebuild.
			int iReturn=0;
			try
			{
				setData[] SetData;
				// An empty array gives a length of -1, and array creation throws
				// OverflowException. The catch reports it and returns -1.
				SetData = new setData[MyClass.objSetDataKotei.Length - 1];
				
				// The removed label's print number is kept so SetPrintNumMinus can close the gap
				// it leaves.
				int iH = MyClass.objSetDataKotei[pri_iIndex].PrintNum;
				
				// Copies every entry except pri_iIndex, keeping their order. From 4 labels with
				// index 1 removed, the new array holds old entries 0, 2 and 3. Each slot ends up
				// referring to the same setData object as before.
				for(int i=0, k=0;i<MyClass.objSetDataKotei.Length;i++)
				{
					if(i != pri_iIndex)
					{
						SetData[k] = new setData();
						SetData[k++] = MyClass.objSetDataKotei[i];
					}
				}
				
				// objSetDataKotei is replaced by an array of the new length, and the loop refills
				// it slot by slot from the temporary copy.
				MyClass.objSetDataKotei = new setData[SetData.Length];
				
				for(int i=0;i<MyClass.objSetDataKotei.Length;i++)
				{
					MyClass.objSetDataKotei[i] = new setData();
					MyClass.objSetDataKotei[i] = SetData[i];
				}
				// Print numbers are shifted only after the label has left the array, and
				// SetPrintNumData runs next.
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				// History is recorded once the array and print numbers are final. The toolbar and
				// the bitmap are refreshed after it.
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.comDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			return iReturn;
		}
		private int imageDelete()
		{
		int iReturn=0;
		try
		{
			setImage[] SetImage;
			// Same rebuild as comDelete, acting on objSetImage.
			SetImage = new setImage[MyClass.objSetImage.Length - 1];
				
			int iH = MyClass.objSetImage[pri_iIndex].PrintNum;
			
			for(int i=0, k=0;i<MyClass.objSetImage.Length;i++)
			{
				if(i != pri_iIndex)
				{
					SetImage[k] = new setImage();
					SetImage[k++] = MyClass.objSetImage[i];
				}
			}
				
			MyClass.objSetImage = new setImage[SetImage.Length];
				
			for(int i=0;i<MyClass.objSetImage.Length;i++)
			{
				MyClass.objSetImage[i] = new setImage();
				MyClass.objSetImage[i] = SetImage[i];
			}
		
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				// Only image deletion calls ColorChange.SetBmpArray, with 1 and MyClass.dbNum,
				// before recording history.
				ColorChange.SetBmpArray(1, MyClass.dbNum);
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.imageDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			
			
			return iReturn;
		}
		
		private int lineDelete()
		{
			int iReturn=0;
			try
			{
				setLine[] SetLine;
				// Same rebuild as comDelete, acting on objSetLine. No list box or reference check
				// is involved.
				SetLine = new setLine[MyClass.objSetLine.Length - 1];
					
				int iH = MyClass.objSetLine[pri_iIndex].PrintNum;
		
				for(int i=0, k=0;i<MyClass.objSetLine.Length;i++)
				{
					if(i != pri_iIndex)
					{
						SetLine[k] = new setLine();
						SetLine[k++] = MyClass.objSetLine[i];
					}
				}
				
				MyClass.objSetLine = new setLine[SetLine.Length];
				
				for(int i=0;i<MyClass.objSetLine.Length;i++)
				{
					MyClass.objSetLine[i] = new setLine();
					MyClass.objSetLine[i] = SetLine[i];
				}
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.lineDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			
			return iReturn;
		}
		
		private int GridDelete()
		{
			int iReturn=0;
			try
			{
				setGrid[] SetGrid;
				// Same rebuild as comDelete, acting on objSetGrid.
				SetGrid = new setGrid[MyClass.objSetGrid.Length - 1];
					
				int iH = MyClass.objSetGrid[pri_iIndex].PrintNum;
		
				for(int i=0, k=0;i<MyClass.objSetGrid.Length;i++)
				{
					if(i != pri_iIndex)
					{
						SetGrid[k] = new setGrid();
						SetGrid[k++] = MyClass.objSetGrid[i];
					}
				}
				
				MyClass.objSetGrid = new setGrid[SetGrid.Length];
				
				for(int i=0;i<MyClass.objSetGrid.Length;i++)
				{
					MyClass.objSetGrid[i] = new setGrid();
					MyClass.objSetGrid[i] = SetGrid[i];
				}
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.GridDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			
			return iReturn;
		}
		
		private int ChartDelete()
		{
			int iReturn=0;
			try
			{
				setChart[] SetChart;
				// Same rebuild as comDelete, acting on objSetChart.
				SetChart = new setChart[MyClass.objSetChart.Length - 1];
					
				int iH = MyClass.objSetChart[pri_iIndex].PrintNum;
		
				for(int i=0, k=0;i<MyClass.objSetChart.Length;i++)
				{
					if(i != pri_iIndex)
					{
						SetChart[k] = new setChart();
						SetChart[k++] = MyClass.objSetChart[i];
					}
				}
				
				MyClass.objSetChart = new setChart[SetChart.Length];
				
				for(int i=0;i<MyClass.objSetChart.Length;i++)
				{
					MyClass.objSetChart[i] = new setChart();
					MyClass.objSetChart[i] = SetChart[i];
				}
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.ChartDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			
			return iReturn;
		}
        private int barcodeDelete()
		{
			int iReturn=0;
			try
			{
				setBarcode[] SetBarcode;
				// Same rebuild as comDelete, acting on objSetBarcode. There is no renumbering of
				// references here.
				SetBarcode = new setBarcode[MyClass.objSetBarcode.Length - 1];
					
				int iH = MyClass.objSetBarcode[pri_iIndex].PrintNum;
		
				for(int i=0, k=0;i<MyClass.objSetBarcode.Length;i++)
				{
					if(i != pri_iIndex)
					{
						SetBarcode[k] = new setBarcode();
						SetBarcode[k++] = MyClass.objSetBarcode[i];
					}
				}
				
				MyClass.objSetBarcode = new setBarcode[SetBarcode.Length];
				
				for(int i=0;i<MyClass.objSetBarcode.Length;i++)
				{
					MyClass.objSetBarcode[i] = new setBarcode();
					MyClass.objSetBarcode[i] = SetBarcode[i];
				}
			
				SetPrintNumber.SetPrintNumMinus(iH);
				SetPrintNumber.SetPrintNumData();
				
				HistoryManagement.MakeObjHistory();
				frmLabel.ToolUpdateButtonEnabled();
				DrawBitmapImage();
			}
			catch(Exception ex)
			{
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.labelDelete.barcodeDelete", "", MessageBoxIcon.Error);
				iReturn = -1;
			}
			
			return iReturn;
		}
		


		//イメージ部品をリストに書きこむ--------------------------------------------
		public void imageListKosin()
		{
		
		// Rebuilds pri_chkList from objSetImage and keeps the selection and check marks by
		// position. With pri_chkList null it does nothing.
		int iSelectindex, i, iListNum;
		System.Collections.ArrayList iBeforeList = new System.Collections.ArrayList();
		if(pri_chkList == null)
		{
			return;
		}
		
		iListNum = MyClass.objSetImage.Length;
		iSelectindex = pri_chkList.SelectedIndex;
		
		// Checked positions are saved before Items.Clear, which drops all check state.
		foreach( int checkeditem in pri_chkList.CheckedIndices)
		{
			iBeforeList.Add(checkeditem);
		}
		
		//物が0個の時は問答無用でクリアする
		pri_chkList.Items.Clear(); 
		// The list is cleared first, so an empty array leaves an empty list with no selection.
		if(iListNum == 0)
		{
			return;
		}
		
		for(i=0;i < iListNum ; i++)
		{
			// Each item shows the image's str, in array order.
			pri_chkList.Items.Add(MyClass.objSetImage[i].str);
		}
		
		// Keeps the selection in range. With 5 items, the last one selected and one deleted, 4
		// remain, and the selection moves from 4 to 3.
		if(iSelectindex >= iListNum)
		{
			iSelectindex =  iListNum - 1;
		}
		
		if(iSelectindex != -1)
		{
			pri_chkList.SelectedIndex = iSelectindex;
		}
		// Checks come back by position, not by entry. After index 1 is deleted, a check that was
		// on position 3 lands on the entry that moved there, and positions past the end are
		// dropped.
		foreach(object index in  iBeforeList)
		{
			if(iListNum > Convert.ToInt32(index))
			{
				pri_chkList.SetItemChecked(Convert.ToInt32(index), true);
			}
		}
		
		}	
		
		//バーコード部品をリストに書きこむ------------------------------------------
		public void barcodeListKosin()
		{
		
		// Same rebuild as imageListKosin, from objSetBarcode.
		int iSelectindex, i, iListNum;
		System.Collections.ArrayList iBeforeList = new System.Collections.ArrayList();
		if(pri_chkList == null)
		{
			return;
		}
		
		iListNum = MyClass.objSetBarcode.Length;
		iSelectindex = pri_chkList.SelectedIndex;
		
		foreach( int checkeditem in pri_chkList.CheckedIndices)
		{
			iBeforeList.Add(checkeditem);
		}
		
		//物が0個の時は問答無用でクリアする
		pri_chkList.Items.Clear(); 
		if(iListNum == 0)
		{
			return;
		}
		
		for(i=0;i < iListNum ; i++)
		{
			pri_chkList.Items.Add(MyClass.objSetBarcode[i].str);
		}
		if(iSelectindex >= iListNum)
		{
			iSelectindex =  iListNum - 1;
		}
		if(iSelectindex != -1)
		{
			pri_chkList.SelectedIndex = iSelectindex;
		}
		foreach(object index in  iBeforeList)
		{
			if(iListNum > Convert.ToInt32(index))
			{
				pri_chkList.SetItemChecked(Convert.ToInt32(index), true);
			}
		}
	}
	
	//コンボボックス部品をリストに書きこむ--------------------------------------------
		public void comListKosin()
		{
		
		// Same rebuild as imageListKosin, from objSetDataKotei. comDelete, LabelPaste_Click and
		// the constructors call it.
		int iSelectindex, i, iListNum;
		System.Collections.ArrayList iBeforeList = new System.Collections.ArrayList();
		if(pri_chkList == null)
		{
			return;
		}
		
		iListNum = MyClass.objSetDataKotei.Length;
		iSelectindex = pri_chkList.SelectedIndex;
		
		foreach( int checkeditem in pri_chkList.CheckedIndices)
		{
			iBeforeList.Add(checkeditem);
		}
		
		//物が0個の時は問答無用でクリアする
		pri_chkList.Items.Clear(); 
		if(iListNum == 0)
		{
			return;
		}
		
		for(i=0;i < iListNum ; i++)
		{
			pri_chkList.Items.Add(MyClass.objSetDataKotei[i].str);
		}
		
		if(iSelectindex >= iListNum)
		{
			iSelectindex =  iListNum - 1;
		}
		if(iSelectindex != -1)
		{
			pri_chkList.SelectedIndex = iSelectindex;
		}
		foreach(object index in  iBeforeList)
		{
			if(iListNum > Convert.ToInt32(index))
			{
				pri_chkList.SetItemChecked(Convert.ToInt32(index), true);
			}
		}
		}	
		
		//削除インデックス更新（演算）
		public static int CalcIndexUpdate(int in_dim)
		{
			
			//削除したものを演算していたら
			
			//演算者
			for(int i=0;i < MyClass.objSetDataKotei.Length; i++)
			{
				// Two passes over all label formulas and postal barcodes. The first refuses with a
				// message and returns 0 if anything references in_dim. Only if nothing does, the
				// second lowers every reference above in_dim by one and returns 1. It must run
				// before the label leaves objSetDataKotei.
				setData objSetData = MyClass.objSetDataKotei[i];
				//演算子部分
				if(objSetData.CalcData.OpeAnal[0] != null)
				{
					// Operator entries are scanned only when slot 0 of OpeAnal is set. An ObjKind
					// other than 0 makes the entry's Index a position in objSetDataKotei.
					for(int j=0; j < objSetData.CalcData.OpeAnal.Length; j++)
					{
						frmCalc.OperatorAnaly objOpeAna = objSetData.CalcData.OpeAnal[j];
						//ラベル
						if(objOpeAna.ObjKind != 0)
						{
							if(objOpeAna.Index == in_dim)
							{
								MessageBox.Show("["+ objSetData .str + "]は式で使われているので削除できません", "frmLabel.labelDelete.CalcIndexUpdate", MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
								return(0);
							}
						}
					}
				}
				//条件式部分
				if(objSetData.CalcData.ConStr[0] != null)
				{
					// Condition strings are scanned only when slot 0 is set. ConIf entries of Kind
					// 1 hold a position in objIndex, and a string of Kind 2 holds one in
					// SetDataIndex.
					for(int j=0; j < objSetData.CalcData.ConStr.Length; j++)
					{
						frmCalc.ConditionStrings	objConStrings = objSetData.CalcData.ConStr[j];
						for(int k=0; k < objConStrings.ConIf.Length; k++)
						{
							frmCalc.ConditionIf objConIf = objConStrings.ConIf[k];
							if(objConIf.Kind == 1)
							{
								if(objConIf.objIndex == in_dim)
								{
									MessageBox.Show("["+ objSetData .str + "]は条件式で使われているので削除できません", "frmLabel.labelDelete.CalcIndexUpdate", MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
									return(0);
								}
							}
						}
						//データセット部分
						if(objConStrings.Kind == 2)
						{
							if(objConStrings.SetDataIndex == in_dim)
							{
								MessageBox.Show("["+ objSetData .str + "]は条件式のデータセット部で使われているので削除できません", "frmLabel.labelDelete.CalcIndexUpdate", MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
								return(0);
							}
						}
						
					}
				}
			}
			
			//バーコード
			for(int i=0;i < MyClass.objSetBarcode.Length; i++)
			{
				// Only barcodes with Kind 0 and labelPat 1 hold positions in objSetDataKotei in
				// their zip and adr arrays. A value of -1 marks an unused slot.
				setBarcode objSetBarcode = MyClass.objSetBarcode[i];
				//共通
				if(objSetBarcode.Kind == 0)
				{	
					//ひも付けバーコード（郵便）
					if(objSetBarcode.labelPat == 1)
					{	
						for(int j=0;j < objSetBarcode.zip.Length; j++)
						{
							if(objSetBarcode.zip[j] != -1)
							{
								if(objSetBarcode.zip[j] == in_dim)
								{
									// The message names the label being deleted, read at in_dim,
									// which is one reason this check must run before the array
									// shrinks.
									MessageBox.Show("["+ MyClass.objSetDataKotei[in_dim].str + "]は郵便バーコードの郵便番号で使われているので削除できません", "frmLabel.labelDelete.CalcIndexUpdate", MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
									return(0);
								}
							}
						}
					
						for(int j=0;j < objSetBarcode.adr.Length; j++)
						{
							if(objSetBarcode.adr[j] != -1)
							{
								if(objSetBarcode.adr[j] == in_dim)
								{
									MessageBox.Show("["+ MyClass.objSetDataKotei[in_dim].str + "]は郵便バーコードの住所で使われているので削除できません", "frmLabel.labelDelete.CalcIndexUpdate", MessageBoxButtons.OK , MessageBoxIcon.Asterisk);
									return(0);
								}
							}
						}
					}
				}
			}
			
			
			//ここから削除
			//演算者
			for(int i=0;i < MyClass.objSetDataKotei.Length; i++)
			{
				// Second pass, reached only when no reference blocked the delete. Positions above
				// in_dim move down by one, and positions below it are unchanged.
				setData objSetData = MyClass.objSetDataKotei[i];
				//演算子部分
				if(objSetData.CalcData.OpeAnal[0] != null)
				{
					for(int j=0; j < objSetData.CalcData.OpeAnal.Length; j++)
					{
						frmCalc.OperatorAnaly objOpeAna = objSetData.CalcData.OpeAnal[j];
						//ラベル
						if(objOpeAna.ObjKind != 0)
						{
							if(objOpeAna.Index > in_dim)
							{
								// Example: deleting label 2 turns a reference to 5 into 4, and a
								// reference to 1 stays 1.
								objOpeAna.Index -= 1;
							}
						}
					}
				}
				//条件式部分
				if(objSetData.CalcData.ConStr[0] != null)
				{
					for(int j=0; j < objSetData.CalcData.ConStr.Length; j++)
					{
						frmCalc.ConditionStrings	objConStrings = objSetData.CalcData.ConStr[j];
						for(int k=0; k < objConStrings.ConIf.Length; k++)
						{
							frmCalc.ConditionIf objConIf = objConStrings.ConIf[k];
							if(objConIf.Kind == 1)
							{
								if(objConIf.objIndex > in_dim)
								{
									objConIf.objIndex-= 1;
								}
							}
						}
						//データセット部分
						if(objConStrings.Kind == 2)
						{
							if(objConStrings.SetDataIndex > in_dim)
							{
								// Data-set targets of Kind 2 strings are lowered the same way.
								objConStrings.SetDataIndex-= 1;
							}
						}
						
					}
				}
			}
			
			//バーコード
			for(int i=0;i < MyClass.objSetBarcode.Length; i++)
			{
				setBarcode objSetBarcode = MyClass.objSetBarcode[i];
				//共通
				if(objSetBarcode.Kind == 0)
				{	
					//ひも付けバーコード（郵便）
					if(objSetBarcode.labelPat == 1)
					{	
						for(int j=0;j < objSetBarcode.zip.Length; j++)
						{
							if(objSetBarcode.zip[j] != -1)
							{
								if(objSetBarcode.zip[j] > in_dim)
								{
									// Postal barcode slots follow the same rule, and -1 slots stay
									// -1.
									objSetBarcode.zip[j] -= 1;
								}
							}
						}
					
						for(int j=0;j < objSetBarcode.adr.Length; j++)
						{
							if(objSetBarcode.adr[j] != -1)
							{
								if(objSetBarcode.adr[j] > in_dim)
								{
									objSetBarcode.adr[j] -= 1;
								}
							}
						}
					}
				}
			}
			
			
			
			// 1 tells callers the delete may proceed. 0 is returned only from the first pass.
			return(1);
		}
		
		//個別ラベル更新
		public static void CalcIndexUpdateLabelKojin(setData[] in_new)
		{
			//ラベル
			for(int i=0;i < MyClass.objSetDataKotei.Length; i++)
			{
				// Remaps references to objSetDataKojin labels onto their positions in the
				// replacement array in_new, matching by str. It reads the old positions from
				// objSetDataKojin, so it must run before that array is replaced. A reference with
				// no match keeps its old position.
				int j, k, m;
				setData objSetData = MyClass.objSetDataKotei[i];
				//演算子部分
				if(objSetData.CalcData.OpeAnal[0] != null)
				{
					for(j=0; j < objSetData.CalcData.OpeAnal.Length; j++)
					{
						frmCalc.OperatorAnaly objOpeAna = objSetData.CalcData.OpeAnal[j];
						//個別ラベルの時はラベル名で見る事にした
						//ラベル
						if(objOpeAna.ObjKind == 0)
						{
							for(k=0; k < in_new.Length; k++)
							{
								// ObjKind 0 marks an objSetDataKojin reference, the opposite of
								// the test in CalcIndexUpdate. The first in_new entry with the
								// same str wins.
								if(MyClass.objSetDataKojin[objOpeAna.Index].str == in_new[k].str)
								{
									objOpeAna.Index = k;
									break;
								}
							}
						}
					}
				}
				//条件式部分
				if(objSetData.CalcData.ConStr[0] != null)
				{
					for(j=0; j < objSetData.CalcData.ConStr.Length; j++)
					{
						frmCalc.ConditionStrings	objConStrings = objSetData.CalcData.ConStr[j];
						for(k=0; k < objConStrings.ConIf.Length; k++)
						{
							frmCalc.ConditionIf objConIf = objConStrings.ConIf[k];
							//条件式の真条件が個別ラベルの時		
							if(objConIf.Kind == 0)
							{
								// ConIf entries of Kind 0 with an objIndex of -1 or less are
								// skipped. Any other value is looked up in objSetDataKojin.
								if(objConIf.objIndex > -1)
								{
								for(m=0; m < in_new.Length; m++)
								{
									if(MyClass.objSetDataKojin[objConIf.objIndex].str == in_new[m].str)
									{
										objConIf.objIndex = m;
										break;
									}
								}
								}
							}
						}
						//条件式のデータセット部が個別ラベルの時
						if(objConStrings.Kind == 1)
						{
							for(k=0; k < in_new.Length; k++)
							{
								// Condition strings of Kind 1 hold an objSetDataKojin position in
								// SetDataIndex, which is remapped by name the same way.
								if(MyClass.objSetDataKojin[objConStrings.SetDataIndex].str == in_new[k].str)
								{
									objConStrings.SetDataIndex = k;
									break;
								}
							}
						}
					}
				}
			}
		}
		
		//個別バーコード更新
		public static void CalcIndexUpdateBarcodeKojin(setData[] in_new)
		{
			// Remaps the zip and adr slots of Kind 0 barcodes with labelPat 0 from old
			// objSetDataKojin positions to positions in in_new, matching by str. Any exception is
			// reported and ends the remapping at that point.
			try//クラッシュ報告が既に有り
			{
			
			for(int i=0;i < MyClass.objSetBarcode.Length; i++)
			{
				int j, k;
				setBarcode objSetBarcode = MyClass.objSetBarcode[i];
				//共通
				if(objSetBarcode.Kind == 0)
				{	
					//ひも付けバーコード（郵便）
					if(objSetBarcode.labelPat == 0)//個別ラベル
					{	
						// Slots holding -1 stay unused. Others are looked up in objSetDataKojin at
						// their old value.
						for(j=0;j < objSetBarcode.zip.Length; j++)
						{
							if(objSetBarcode.zip[j] != -1)
							{
								for(k=0; k < in_new.Length; k++)
								{
									// The first entry in in_new with the same text wins.
									if(MyClass.objSetDataKojin[objSetBarcode.zip[j]].str == in_new[k].str)
									{
										objSetBarcode.zip[j] = (int)k;
										break;
									}
								}
							}
						}
						
						for(j=0;j < objSetBarcode.adr.Length; j++)
						{
							if(objSetBarcode.adr[j] != -1)
							{
								for(k=0; k < in_new.Length; k++)
								{
									// Address slots are remapped the same way as zip slots. A slot
									// whose str has no match in in_new keeps its old value.
									if(MyClass.objSetDataKojin[objSetBarcode.adr[j]].str == in_new[k].str)
									{
										objSetBarcode.adr[j] = (int)k;
										break;
									}
								}
							}
						}
					}
				}
			}
			}
			catch(Exception ex)
			{
				// The exception is shown as a message and not rethrown, so the caller carries on.
				MyClass.ExceptionMessageBox(0, ex.Message, "frmLabel.CalcIndexUpdateBarcodeKojin", "", MessageBoxIcon.Error);
			}
		}
		
	}
}
