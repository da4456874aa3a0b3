/*
 * Event data holding the constructor's arguments, in order, as one object array.
 */
namespace Prirerix.PCClient.Helpers
{
    public class SingleParameterEventArgs : EventArgs
    {
        public object[] Args { get; }

        public SingleParameterEventArgs(params object[] args)
        {
            Args = args;
        }
    }
}
