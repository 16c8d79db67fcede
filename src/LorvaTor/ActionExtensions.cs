/*
 * Null-tolerant invocation for Action and Action<T>: each extension calls the delegate, passing
 * the value to the generic one, only when it is non-null, and otherwise does nothing.
 */
namespace LorvaTor
{
    public static class ActionExtensions
    {
        /// <summary>
        /// Calls the action unless it is null.
        /// </summary>
        public static void InvokeSafe(this System.Action i_Action)
        {
            if (i_Action != null)
            {
                i_Action();
            }
        }

        public static void InvokeSafe<T>(this System.Action<T> i_Action, T i_Value)
        {
            if (i_Action != null)
            {
                i_Action(i_Value);
            }
        }
    }
}
