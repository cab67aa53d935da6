// Stand-in for the Facebook C# SDK's canvas sign-in (Facebook can't be reached here): a request is signed in
// when it carries a signed_request whose HMAC-SHA256 signature checks with the app secret.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace Facebook.Web.Mvc
{
    public class CanvasAuthorizeAttribute : FilterAttribute, IAuthorizationFilter
    {
        public string Permissions { get; set; }

        private static string CookieName => "fbsr_" + FacebookApplication.Current.AppId;

        private static string SignedRequest(HttpRequestBase request)
        {
            return request.Form["signed_request"] ?? request.QueryString["signed_request"] ?? request.Cookies[CookieName]?.Value;
        }

        /// <summary>The user_id of the request's signed_request, or null when it has none or its signature fails.</summary>
        internal static string UserId(HttpRequestBase request)
        {
            var parts = (SignedRequest(request) ?? "").Split('.');
            if (parts.Length != 2)
                return null;
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(FacebookApplication.Current.AppSecret)))
                if (Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(parts[1]))).TrimEnd('=').Replace('+', '-').Replace('/', '_') != parts[0])
                    return null;
            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            payload = Encoding.UTF8.GetString(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
            var fields = (Dictionary<string, object>)JsonObject.Serializer.DeserializeObject(payload);
            return fields.TryGetValue("user_id", out var userId) ? userId.ToString() : null;
        }

        public void OnAuthorization(AuthorizationContext filterContext)
        {
            var request = filterContext.HttpContext.Request;
            if (UserId(request) == null)
                filterContext.Result = new HttpUnauthorizedResult();
            else
                filterContext.HttpContext.Response.SetCookie(new HttpCookie(CookieName, SignedRequest(request)));
        }
    }
}
