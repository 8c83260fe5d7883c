/*
 * Wraps a single string as event data, set once by the constructor and exposed through a get-only
 * property.
 */
using System;
using Com.Mobile.Auth.Gatewayauth.Model;

namespace Com.Mobile.Auth.Gatewayauth
{
    public class GetFailedEventArgs : EventArgs
    {
        private String p0;

        public GetFailedEventArgs(String p0)
        {
            this.p0 = p0;

        }

        public String P0
        {
            get
            {
                return p0;
            }
        }
    }
}
