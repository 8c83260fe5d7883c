using System.Threading.Tasks;
using Newtonsoft.Json;
using WelreTix;

namespace GCYSY.Service
{
    /// <summary>
    /// Sends the one-click login token to the app's server through the app's own transport.
    /// </summary>
    public class LoginService
    {
        /// <summary>
        /// Returns the server's reply, or "" when the server cannot be reached.
        /// </summary>
        public Task<string> AccountLogin_OneKeyLogin(string token)
        {
            PageUserBase userBase = ((App)Xamarin.Forms.Application.Current).mPageCanvas.mPageUserBase;
            string postData = JsonConvert.SerializeObject(new { token = token });
            return Task.Run(() => userBase.MyHttp("POST", "api/AccountLogin_OneKeyLogin", postData, 10));
        }
    }
}
