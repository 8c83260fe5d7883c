/*
 * Wraps two strings and an Android Context as event data. The constructor stores them, and
 * get-only properties return them, so handlers cannot reassign them.
 */
using Android.Content;
using System;
using Com.Mobile.Auth.Gatewayauth.Model;

namespace Com.Mobile.Auth.Gatewayauth
{
    public class AuthUIControlClickEventArgs : EventArgs
    {
        private String p0;

        private Context p1;


        private String p2;

        public AuthUIControlClickEventArgs(String p0, Context p1, String p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }


        public String P0
        {
            get
            {
                return p0;
            }
        }

        public Context P1
        {
            get
            {
                return p1;
            }
        }

        /// <summary>
        /// The string keyword here names the same type as String above.
        /// </summary>
        public string P2
        {
            get
            {
                return p2;
            }
        }
    }
}
