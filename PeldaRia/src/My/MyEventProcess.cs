/*
 * Tracks which kind of element was last reported and enables or disables entries [1,3] to [1,6] of
 * MyClass.FrmObj.pub_menuItem to match. TextBoxEventStart creates the one static TextBoxEvent and
 * subscribes its own start_handler, end_handler and CanPaste_handler to its events, so it must run
 * before SetCopyMenuEnabled has any effect. The message in MyEventArgs names the kind, and
 * start_handler turns it into pub_iKind. These handlers enable [1,5] only when element 0 of
 * pub_CopyDataList has the same runtime type as one of the MyClass template objects.
 */
using System;

namespace My
{
    public class TextBoxEvent : My.MyEvent
    {
        /// <summary>
        /// One args object reused for every raise; SetCopyMenuEnabled overwrites its message before
        /// each Start.
        /// </summary>
        public MyEventArgs pub_MyEventArgs;
        /// <summary>
        /// Last sender seen by start_handler; end_handler sets it to null, which stops
        /// CanPaste_handler from acting.
        /// </summary>
        public object pub_objTb;
        /// <summary>
        /// 2 to 7 for Line, Label, Image, Barcode, Grid and Chart, -1 for None, and 0 until a known
        /// message arrives.
        /// </summary>
        public int pub_iKind;
        public class Placeholder
        {
            public int i;
        }
        public System.Collections.ArrayList pub_CopyDataList = new System.Collections.ArrayList();
        public Placeholder pub_placeholder = new Placeholder();

        public TextBoxEvent()
        {
            this.pub_MyEventArgs = new MyEventArgs();
            this.pub_objTb = this.pub_placeholder;
            // Index 0 must exist because every handler reads pub_CopyDataList[0], and an empty
            // ArrayList would throw there.
            pub_CopyDataList.Add(this.pub_objTb);
        }

        public void start_handler(object sender, MyEventArgs  e)
        {
            // A message that matches none of these names leaves pub_iKind unchanged, so the menu
            // update below reuses the previous kind; after "Grid" and then an unknown name,
            // pub_iKind stays 6.
            if (e.pub_sMessage == "Line")
            {
                pub_iKind = 2;
            }
            else if (e.pub_sMessage == "Label")
            {
                pub_iKind = 3;
            }
            else if (e.pub_sMessage == "Image")
            {
                pub_iKind = 4;
            }
            else if (e.pub_sMessage == "Barcode")
            {
                pub_iKind = 5;
            }
            else if (e.pub_sMessage == "Grid")
            {
                pub_iKind = 6;
            }
            else if (e.pub_sMessage == "Chart")
            {
                pub_iKind = 7;
            }
            else if (e.pub_sMessage == "None")
            {
                pub_iKind = -1;
            }
            
            // Set for every message, including unknown ones, so CanPaste_handler acts again until
            // the next End.
            this.pub_objTb = sender;
            // For kinds 2 to 7, entries [1,3], [1,4] and [1,6] are enabled, and [1,5] only if
            // element 0 has the same type as that kind's own template. For example, with kind 2
            // and an object of objSetImageTmp's type at index 0, [1,5] is disabled.
            if (pub_iKind == 2)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                // GetType equality is exact, so an instance of a subclass of the template's type
                // does not match.
                if (pub_CopyDataList[0].GetType() == MyClass.objSetLineTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == 3)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetDataKoteiTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == 4)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetImageTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == 5)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetBarcodeTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == 6)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetGridTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == 7)
            {
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = true;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = true;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetChartTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
                else
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                }
            }
            else if (pub_iKind == -1)
            {
                // All four entries are disabled first, then [1,5] alone is re-enabled if element 0
                // matches any of the six templates.
                MyClass.FrmObj.pub_menuItem[1, 3].Enabled = false;
                MyClass.FrmObj.pub_menuItem[1, 4].Enabled = false;
                MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
                MyClass.FrmObj.pub_menuItem[1, 6].Enabled = false;

                if (pub_CopyDataList[0].GetType() == MyClass.objSetLineTmp.GetType() ||
                    pub_CopyDataList[0].GetType() == MyClass.objSetDataKoteiTmp.GetType() ||
                    pub_CopyDataList[0].GetType() == MyClass.objSetImageTmp.GetType() ||
                    pub_CopyDataList[0].GetType() == MyClass.objSetBarcodeTmp.GetType() ||
                    pub_CopyDataList[0].GetType() == MyClass.objSetGridTmp.GetType() ||
                    pub_CopyDataList[0].GetType() == MyClass.objSetChartTmp.GetType())
                {
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;
                }
            }

        }

        /// <summary>
        /// Clears pub_objTb, so CanPaste raises do nothing until the next Start; pub_iKind keeps
        /// its last value.
        /// </summary>
        public void end_handler(object sender, MyEventArgs e)
        {
            MyClass.FrmObj.pub_menuItem[1, 3].Enabled = false;
            MyClass.FrmObj.pub_menuItem[1, 4].Enabled = false;
            MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;
            MyClass.FrmObj.pub_menuItem[1, 6].Enabled = false;
            this.pub_objTb = null ;
        }

        public void CanPaste_handler(object sender, MyEventArgs e)
        {
            // Before any Start, pub_objTb still holds the placeholder, so this passes, but
            // pub_iKind is then 0 and fails the kind test below.
            if (this.pub_objTb != null)
            {
                if (pub_iKind == 2 ||
                pub_iKind == 3 ||
                pub_iKind == 4 ||
                pub_iKind == 5 ||
                pub_iKind == 6 ||
                pub_iKind == 7)
                {
                    
                    // Here any of the six template types enables [1,5], whatever the kind. For
                    // example, kind 3 with a Line-template object at index 0 enables it, but
                    // start_handler would not.
                    MyClass.FrmObj.pub_menuItem[1, 5].Enabled = false;

                    if (pub_CopyDataList[0].GetType() == MyClass.objSetLineTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                    else if (pub_CopyDataList[0].GetType() == MyClass.objSetDataKoteiTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                    else if (pub_CopyDataList[0].GetType() == MyClass.objSetImageTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                    else if (pub_CopyDataList[0].GetType() == MyClass.objSetBarcodeTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                    else if (pub_CopyDataList[0].GetType() == MyClass.objSetGridTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                    else if (pub_CopyDataList[0].GetType() == MyClass.objSetChartTmp.GetType())
                    {
                        MyClass.FrmObj.pub_menuItem[1, 5].Enabled = true;

                    }
                }
            }
          
        }

        /// <summary>
        /// Works on the static MyEventProcess.pub_TextBoxEvent, not on this instance, and does
        /// nothing while that field is null.
        /// </summary>
        public void SetCopyMenuEnabled(Object in_obj ,string in_str)
        {
                if (MyEventProcess.pub_TextBoxEvent != null)
                {
                    MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = in_str;
                    MyEventProcess.pub_TextBoxEvent.StartOut(in_obj, MyEventProcess.pub_TextBoxEvent.pub_MyEventArgs);
                }
        }
    }

    public class MyEventProcess
    {
        public static TextBoxEvent pub_TextBoxEvent;

        public static void TextBoxEventStart()
        {
            // Each call replaces any earlier instance, together with its copy list and kind.
            pub_TextBoxEvent = new TextBoxEvent();

            pub_TextBoxEvent.Start += new MyEventHandler(pub_TextBoxEvent.start_handler);
            pub_TextBoxEvent.End += new MyEventHandler(pub_TextBoxEvent.end_handler);
            pub_TextBoxEvent.CanPaste += new MyEventHandler(pub_TextBoxEvent.CanPaste_handler);

            pub_TextBoxEvent.pub_MyEventArgs.pub_sMessage = "";
        }

        public static void TextBoxEventEnd()
        {
            // Both branches leave the field null, so repeated calls are harmless.
            if (pub_TextBoxEvent != null)
            {
                // Fresh delegates still remove the earlier subscriptions, because delegates
                // compare equal when they wrap the same method on the same target.
                pub_TextBoxEvent.Start -= new MyEventHandler(pub_TextBoxEvent.start_handler);
                pub_TextBoxEvent.End -= new MyEventHandler(pub_TextBoxEvent.end_handler);
                pub_TextBoxEvent.CanPaste -= new MyEventHandler(pub_TextBoxEvent.CanPaste_handler);
                pub_TextBoxEvent = null;
            }
            else
            {
                pub_TextBoxEvent = null;
            }
        }

    }
}
