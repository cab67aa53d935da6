/*
 * Runs a Facebook canvas recruitment app. Index reads the signed-in user's Graph profile,
 * registers the user through RecruitmentLogic on first visit, and fills ViewBag and ViewData with
 * profile, work, education, friends and their employers. It then renders the jobs of one fixed
 * recruiter. The other actions post to the user's feed or send app requests, then mostly redirect
 * back to Index with success=True, which Index turns into MessagePostSuccess. Each action builds
 * its own FacebookWebClient, while the RecruitmentLogic field belongs to the controller instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Facebook;
using Facebook.Web;
using Facebook.Web.Mvc;
using ElriNix.Data.LogicalCore;
using ElriNix.Data;

namespace ElriNix.Controllers
{
    public class FacebookController : Controller
    {
        /// <summary>
        /// Shared by every action for user, recruiter, job and application records.
        /// </summary>
        RecruitmentLogic logic = new RecruitmentLogic();
        /// <summary>
        /// Permissions demanded by CanvasAuthorize; Index reads birthday, work, education and
        /// friends' work data, which draw on these scopes.
        /// </summary>
        private const string ExtendedPermissions = "email,publish_stream,status_update,user_birthday,user_location,user_work_history,user_website,user_education_history,user_about_me,offline_access,read_friendlists,friends_about_me,friends_birthday,friends_education_history,friends_work_history,friends_interests";
        /// <summary>
        /// Facebook id of the single recruiter whose jobs are listed; the job queries take it as a
        /// string, IsUserARecruiter takes it as an int.
        /// </summary>
        private const int Recruiterid = 603974198;
        private string currentUserId;

        [CanvasAuthorize(Permissions = ExtendedPermissions)]
        public ActionResult Index()
        {
            var client = new FacebookWebClient();
            dynamic parameters = client.Get("/me");
            // The Graph id is the key for checking and registering the user.
            currentUserId = parameters.id;

            // Existing users are left untouched; a new user is stored with the whole /me response
            // serialized as text.
            if (logic.CheckUserAlreadyExists(currentUserId))
            {

            }
            else
            {
                //register facebook user
                logic.AddUser(currentUserId, parameters.ToString());
            } 
            // Stored as a lowercase string rather than a bool.
            ViewBag.isRecruiterOnline = logic.IsUserARecruiter(Recruiterid) ? "true" : "false";
            
            ViewBag.ProfilePictureUrl = string.Format("http://graph.facebook.com/{0}/picture", parameters.id);
            ViewBag.Name = parameters.name;
            ViewBag.FirstName = parameters.first_name;
            ViewBag.LastName = parameters.last_name;
            ViewBag.Birthday = parameters.birthday;
            ViewBag.Gender = parameters.gender;
            ViewBag.TimeZone = parameters.timezone;

            // n counts work entries, and only the first three fill ViewBag slots; with five jobs,
            // Employer1 to Employer3 are set and the rest are counted but ignored by the switch.
            int n = 0;
            if (parameters.work != null)
            foreach (var work in parameters.work)
            {
                switch (n)
                {
                    case 0: ViewBag.Employer1 = work.employer.name;
                        // An entry without a position shows "Worked" instead.
                        ViewBag.Position1 = (work.position == null) ? "Worked" : work.position.name;
                        break;
                    case 1: ViewBag.Employer2 = work.employer.name;
                        ViewBag.Position2 = (work.position == null) ? "Worked" : work.position.name;
                        break;
                    case 2: ViewBag.Employer3 = work.employer.name;
                        ViewBag.Position3 = (work.position == null) ? "Worked" : work.position.name;
                        break;
                }
                n++;
            }

            n = 0;
            // Education also needs a non-empty list before the loop runs; the same three-slot rule
            // as work applies.
            if (parameters.education != null && parameters.education.Count > 0)
                foreach (var occupation in parameters.education)
                {
                    switch (n)
                    {
                        case 0: ViewBag.school1 = occupation.school.name;
                            // An entry with no year is shown as "Currently Studying at".
                            ViewBag.year1 = (occupation.year == null) ? "Currently Studying at" : occupation.year.name;
                            break;
                        case 1: ViewBag.school2 = occupation.school.name;
                            ViewBag.year2 = (occupation.year == null) ? "Currently Studying at" : occupation.year.name;
                            break;
                        case 2: ViewBag.school3 = occupation.school.name;
                            ViewBag.year3 = (occupation.year == null) ? "Currently Studying at" : occupation.year.name;
                            break;
                    }
                    n++;
                }

            dynamic friends = client.Get("/me/friends");

            var friendList = new List<JsonObject>();
            var companyList = new List<JsonObject>();
            // Makes one extra Graph call per friend; every employer of every friend's jobs is
            // collected, with duplicates kept.
            foreach (var friend in friends.data)
            {
                friendList.Add(friend);
                var friendData = client.Get(friend.id);
                if (friendData.work != null)
                    foreach (var work in friendData.work)
                        companyList.Add(work.employer);
            }

            // FQL query counting the user's friends who have added this app.
            var uids = (JsonArray)client.Query((string)("SELECT uid FROM user WHERE has_added_app=1 and uid IN (SELECT uid2 FROM friend WHERE uid1 =" + parameters.id + ")"));
            ViewBag.AppUsersWhoAreFriends = uids.Count;

            ViewData["Friends"] = friendList;
            ViewData["Companies"] = companyList;
            // True only when the query string has success exactly equal to "True", as the
            // redirects below set it.
            ViewBag.MessagePostSuccess = Request.QueryString.AllKeys.Contains("success") && Request.QueryString["success"] == "True";
            ViewBag.AppId = FacebookApplication.Current.AppId;
            // The recruiter's job list is the view model.
            var jobs = logic.GetAllJobsForRecruiter(Recruiterid.ToString());
            return View(jobs);
        }


        /// <summary>
        /// Lists the same recruiter's jobs, with no canvas authorization.
        /// </summary>
        public ActionResult Feed()
        {
            List<ElriNix.Data.Job> jobs = logic.GetAllJobsForRecruiter(Recruiterid.ToString());
            return View(jobs);
        }

        [CanvasAuthorize(Permissions = ExtendedPermissions)]
        [HttpPost]
        public void InviteFriends()
        {
            var client = new FacebookWebClient();
            dynamic parameters = new System.Dynamic.ExpandoObject();
            parameters.appId = FacebookApplication.Current.AppId;
            parameters.message = "Join Jalrilor Recruiters for a better future ahead. Its one click away!";
            // Sends an app request from the current user with a fixed invitation text.
            client.Post("me/apprequests", parameters);
        }

        [CanvasAuthorize(Permissions = ExtendedPermissions)]
        [HttpPost]
        public ActionResult MessagePost(string message)
        {
            var client = new FacebookWebClient();
            dynamic parameters = new System.Dynamic.ExpandoObject();
            parameters.message = message;
            client.Post("me/feed", parameters);

            // The success flag makes Index report the post.
            return RedirectToAction("Index", new { success = "True" });
        }

        [HttpPost]
        [CanvasAuthorize(Permissions = ExtendedPermissions)]
        public ActionResult SubmitAction(string jobId, string submitButton)
        {
            var client = new FacebookWebClient();            

            // submitButton carries the caption of the clicked button; any other caption falls
            // through to the final redirect.
            switch (submitButton)
            {
                case "Apply Now":
                    dynamic parameters = client.Get("/me"); 
                    // The Facebook id is mapped to the stored user id before the application is
                    // recorded.
                    logic.AddRecordForJobApplication(logic.GetUserIdByFacebookId(parameters.id),jobId);
                    return RedirectToAction("Index", new { success = "True" });

                case "Share Job":
                    dynamic param = new System.Dynamic.ExpandoObject();
                    var job = logic.GetJobByJobId(jobId);
                    // Shares the job's long description as the feed message.
                    param.message = job.JobLongDesc;
                    client.Post("me/feed", param);
                    return RedirectToAction("Index", new { success = "True" });

                default:
                    break;
            }

            // Still sends success=True even when no button caption matched.
            return RedirectToAction("Index", new { success = "True" });
        }
    }
}
