using System;
using System.Collections.Generic;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Common
{
    /// <summary>
    /// The order list's queues of new and to-print orders: a list whose ForEach walks a copy, so
    /// the action may remove the item it is given (as the list form's handlers do).
    /// </summary>
    public class ItemList<T> : List<T>
    {
        public new void ForEach(Action<T> action)
        {
            foreach (T item in ToArray())
            {
                action(item);
            }
        }
    }
}
