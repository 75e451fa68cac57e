/*
 * Declares a delegate type for handlers that take a sender and MyEventArgs.
 */
namespace My{
    public delegate void MyEventHandler(object sender, MyEventArgs e);
}
