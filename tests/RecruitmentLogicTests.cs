/*
 * Walks RecruitmentLogic through one user and one job against the fresh database. It registers a
 * Facebook id, resolves it to the user's Guid string, records an application, and then looks the
 * job up by its id and by recruiter.
 */
using System;
using System.Linq;
using ElriNix.Data;
using ElriNix.Data.LogicalCore;
using Xunit;

namespace ElriNix.Tests
{
    public class RecruitmentLogicTests : Database
    {
        [Fact]
        public void RegistersFindsAndRecordsApplications()
        {
            var logic = new RecruitmentLogic();
            Assert.False(logic.CheckUserAlreadyExists("100001"));
            logic.AddUser("100001", "{\"id\":\"100001\"}");
            Assert.True(logic.CheckUserAlreadyExists("100001"));
            var userId = logic.GetUserIdByFacebookId("100001");

            var job = AddJob();
            logic.AddRecordForJobApplication(userId, job.JobId.ToString());

            var application = new TWEntities().UserJobs.Single();
            Assert.Equal(new Guid(userId), application.UserId);
            Assert.Equal(job.JobId, application.JobId);
            Assert.Equal("Analyst", logic.GetJobByJobId(job.JobId.ToString()).JobTitle);
            // The recruiter lookups take 603974198 as a string in one call and as a number in the
            // other, while 100001 is not a recruiter.
            Assert.Equal(job.JobId, logic.GetAllJobsForRecruiter("603974198").Single().JobId);
            Assert.True(logic.IsUserARecruiter(603974198));
            Assert.False(logic.IsUserARecruiter(100001));
        }
    }
}
