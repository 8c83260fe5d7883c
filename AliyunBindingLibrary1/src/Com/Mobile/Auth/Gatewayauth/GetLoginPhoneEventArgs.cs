/*
 * Wraps one LoginPhoneInfo as event data. The constructor stores it without a null check, and a
 * read-only property exposes it.
 */
using System;
using Com.Mobile.Auth.Gatewayauth.Model;

namespace Com.Mobile.Auth.Gatewayauth
{
    public class GetLoginPhoneEventArgs : EventArgs
    {
        private LoginPhoneInfo p0;

        public GetLoginPhoneEventArgs(LoginPhoneInfo p0)
        {
            this.p0 = p0;

        }

        public LoginPhoneInfo P0
        {
            get
            {
                return p0;
            }
        }
    }
}
