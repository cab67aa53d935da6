// Stand-in for the Facebook C# SDK (no package of it is served): the canvas app's settings from Web.config.
using System.Configuration;

namespace Facebook
{
    public class FacebookApplication
    {
        public static FacebookApplication Current { get; } = new FacebookApplication();

        public string AppId => ConfigurationManager.AppSettings["FacebookAppId"];

        public string AppSecret => ConfigurationManager.AppSettings["FacebookAppSecret"];
    }
}
