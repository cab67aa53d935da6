/*
 * Checks that MvcApplication.RegisterRoutes maps the site root to FacebookController's Index.
 */
using System.Web;
using System.Web.Routing;
using Xunit;

namespace ElriNix.Tests
{
    public class RouteTests
    {
        /// <summary>
        /// Route matching builds the path from AppRelativeCurrentExecutionFilePath plus PathInfo,
        /// so "~/" with an empty PathInfo matches as the empty URL.
        /// </summary>
        private class RootRequest : HttpRequestBase
        {
            public override string AppRelativeCurrentExecutionFilePath => "~/";
            public override string PathInfo => "";
        }

        private class RootContext : HttpContextBase
        {
            public override HttpRequestBase Request { get; } = new RootRequest();
        }

        [Fact]
        public void SiteRootLeadsToFacebookIndex()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var route = routes.GetRouteData(new RootContext());
            Assert.Equal("Facebook", route.Values["controller"]);
            Assert.Equal("Index", route.Values["action"]);
        }
    }
}
