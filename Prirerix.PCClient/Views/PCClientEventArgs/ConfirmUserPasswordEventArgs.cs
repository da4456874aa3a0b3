/*
 * Event data carrying a password string; the constructor stores it unchanged, null included, and
 * the property stays settable.
 */
using System;

namespace Prirerix.PCClient.Views.PCClientEventArgs
{
    public class ConfirmUserPasswordEventArgs : EventArgs
    {
        public string Password { get; set; }

        public ConfirmUserPasswordEventArgs(string password)
        {
            Password = password;
        }
    }
}
