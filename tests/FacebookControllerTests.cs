/*
 * Drives FacebookController as a signed-in canvas user: SignedIn signs a signed_request the way
 * CanvasAuthorizeAttribute checks it and sets it on a new HttpContext, and each test then calls
 * one action. Graph data lives in graph.json, which is refreshed from graph.source.json before
 * each test and read back through Edge. Users, jobs and applications live in the database from
 * Database. Dispose clears HttpContext.Current so no request outlives its test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;
using ElriNix.Controllers;
using ElriNix.Data;
using ElriNix.Data.LogicalCore;
using Facebook;
using Xunit;

namespace ElriNix.Tests
{
    public class FacebookControllerTests : Database, IDisposable
    {
        private static readonly string Graph = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "graph.json");

        public FacebookControllerTests()
        {
            // Overwriting restores the untouched copy, so a Single() over an edge is not thrown
            // off by posts from an earlier test.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "graph.source.json"), Graph, true);
        }

        public void Dispose()
        {
            HttpContext.Current = null;
        }

        /// <summary>The controller for a request that carries a signed_request of the user, as Facebook's canvas signs it.
        /// Outside a web host, Mono's System.Web reads the settings of System.Web.dll.config and needs the application's virtual path.</summary>
        private static FacebookController SignedIn(string userId)
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            var controller = new FacebookController();
            // Base64url as UserId expects it: padding trimmed, '+' turned into '-' and '/' into
            // '_', so bytes that encode to "a+b/" become "a-b_".
            Func<byte[], string> base64Url = bytes => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            var payload = base64Url(Encoding.UTF8.GetBytes("{\"algorithm\":\"HMAC-SHA256\",\"user_id\":\"" + userId + "\"}"));
            // The HMAC is taken over the ASCII of the already encoded payload, not the raw JSON,
            // which matches UserId's check; the signature then goes first in the signature.payload
            // pair.
            var signature = base64Url(new HMACSHA256(Encoding.UTF8.GetBytes(FacebookApplication.Current.AppSecret)).ComputeHash(Encoding.ASCII.GetBytes(payload)));
            // The signed_request travels in the query string, which SignedRequest reads when the
            // form has no such field.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/Facebook/Index", "signed_request=" + signature + "." + payload), new HttpResponse(new StringWriter()));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), controller);
            return controller;
        }

        private static List<Dictionary<string, object>> Edge(string edge, string userId)
        {
            // Reads graph.json afresh on each call, so it sees what the action wrote;
            // graph[edge][userId] must be an array of objects, and a missing key throws.
            var graph = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(File.ReadAllText(Graph));
            return ((IEnumerable)((Dictionary<string, object>)graph[edge])[userId]).Cast<Dictionary<string, object>>().ToList();
        }

        [Fact]
        public void IndexRegistersTheUserAndShowsTheirProfileFriendsAndJobs()
        {
            var job = AddJob();
            // The database starts without 100001, so the CheckUserAlreadyExists assertion shows
            // that Index registered the user while building the page.
            var page = (ViewResult)SignedIn("100001").Index();
            Assert.True(new RecruitmentLogic().CheckUserAlreadyExists("100001"));
            Assert.Equal("Ana Lima", page.ViewBag.Name);
            Assert.Equal("Worked", page.ViewBag.Position1);
            Assert.Equal("Currently Studying at", page.ViewBag.year1);
            Assert.Equal(1, page.ViewBag.AppUsersWhoAreFriends);
            Assert.Equal("true", page.ViewBag.isRecruiterOnline);
            Assert.Equal(2, ((List<JsonObject>)page.ViewData["Friends"]).Count);
            Assert.Equal(new[] { "Fabrikam" }, ((List<JsonObject>)page.ViewData["Companies"]).Select(c => (string)((dynamic)c).name));
            Assert.Equal(job.JobId, ((List<Job>)page.Model).Single().JobId);

            // Users 100002 and 100003 cover profiles without education and without work, and the
            // view bag entries for the missing part stay null.
            var withoutEducation = (ViewResult)SignedIn("100002").Index();
            Assert.Equal("Engineer", withoutEducation.ViewBag.Position1);
            Assert.Null(withoutEducation.ViewBag.school1);
            Assert.Equal(0, withoutEducation.ViewBag.AppUsersWhoAreFriends);

            var withoutWork = (ViewResult)SignedIn("100003").Index();
            Assert.Null(withoutWork.ViewBag.Employer1);
        }

        [Fact]
        public void MessagePostPutsTheMessageOnTheUsersFeed()
        {
            var result = (RedirectToRouteResult)SignedIn("100001").MessagePost("Looking for a new role");
            // The route value is the string "True", the text form of a bool, not a bool itself.
            Assert.Equal("True", result.RouteValues["success"]);
            Assert.Equal("Looking for a new role", Edge("feed", "100001").Single()["message"]);
        }

        [Fact]
        public void InviteFriendsRecordsTheAppRequest()
        {
            SignedIn("100001").InviteFriends();
            Assert.Equal("1234567890", Edge("apprequests", "100001").Single()["appId"]);
        }

        [Fact]
        public void ApplyNowRecordsTheApplication()
        {
            var job = AddJob();
            // The user is registered first so that GetUserIdByFacebookId has a user to resolve.
            new RecruitmentLogic().AddUser("100001", "{}");
            SignedIn("100001").SubmitAction(job.JobId.ToString(), "Apply Now");
            var application = new TWEntities().UserJobs.Single();
            Assert.Equal(job.JobId, application.JobId);
            Assert.Equal(new Guid(new RecruitmentLogic().GetUserIdByFacebookId("100001")), application.UserId);
        }

        [Fact]
        public void ShareJobPutsItsLongDescriptionOnTheUsersFeed()
        {
            var job = AddJob();
            SignedIn("100001").SubmitAction(job.JobId.ToString(), "Share Job");
            Assert.Equal("Analyse recruiting data", Edge("feed", "100001").Single()["message"]);
            Assert.Empty(new TWEntities().UserJobs);
        }
    }
}
