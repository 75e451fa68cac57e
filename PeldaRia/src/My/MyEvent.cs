/*
 * Holds three handler chains, Start, End and CanPaste, behind custom event accessors. StartOut,
 * EndOut and CanPasteOut let outside code raise each chain with a MyEventArgs that carries one
 * message string.
 */
using System;

namespace My
{
    public class MyEventArgs : System.EventArgs
    {
        public string pub_sMessage;
    }

    public class MyEvent
    {
        private MyEventHandler startHandler;
        private MyEventHandler endHandler;
        private MyEventHandler canPasteHandler;

        public event MyEventHandler Start
        {
            add { startHandler += value;}
            remove { startHandler -= value;}
        }

        public event MyEventHandler End
        {
            add { endHandler += value;}
            remove { endHandler -= value;}
        }

        public event MyEventHandler CanPaste
        {
            add { canPasteHandler += value; }
            remove { canPasteHandler -= value; }
        }


        /// <summary>
        /// Calls every handler subscribed to Start, in subscription order, with the given sender
        /// and arguments.
        /// </summary>
        public void StartOut(object sender,MyEventArgs e)
        {
            this.startHandler(sender, e);
        }

        public void EndOut(object sender, MyEventArgs e)
        {
            this.endHandler(sender, e);
        }

        public void CanPasteOut(object sender, MyEventArgs e)
        {
            this.canPasteHandler(sender, e);
        }
    }
}
