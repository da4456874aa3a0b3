/*
 * Event data carrying one flag, HasToUpdate, set by the constructor and changeable afterwards
 * through its public setter.
 */
using System;

namespace Prirerix.PCClient.Views.PCClientEventArgs
{
    public class OrderDetailArgs : EventArgs
    {
        public bool HasToUpdate { get; set; }

        public OrderDetailArgs(bool hasToUpdate)
        {
            HasToUpdate = hasToUpdate;
        }
    }
}
