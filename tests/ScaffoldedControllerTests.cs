/*
 * Runs PostJobsController and CandidatesController through create, list, edit, details and delete
 * against the fresh database. It also checks that an invalid ModelState keeps both controllers on
 * their form views without saving anything. A new controller is made for each call, so each step
 * reads back only what the earlier steps saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ElriNix.Controllers;
using ElriNix.Data;
using Xunit;

namespace ElriNix.Tests
{
    public class ScaffoldedControllerTests : Database
    {
        [Fact]
        public void JobPostingIsCreatedEditedAndDeleted()
        {
            Assert.IsType<RedirectToRouteResult>(new PostJobsController().Create(new Job { RecruiterId = new Guid(RecruiterId), JobTitle = "Analyst", SalaryRangeLow = 40000 }));
            // Create was given no JobId, so the id is taken from the single job in the list.
            var id = ((IEnumerable<Job>)new PostJobsController().Index().Model).Single().JobId;

            // Edit replaces the whole row with the posted Job, so a field left out, such as
            // SalaryRangeLow, comes back null.
            Assert.IsType<RedirectToRouteResult>(new PostJobsController().Edit(new Job { JobId = id, RecruiterId = new Guid(RecruiterId), JobTitle = "Senior Analyst", TravelRequired = true }));
            var job = (Job)new PostJobsController().Details(id).Model;
            Assert.Equal("Senior Analyst", job.JobTitle);
            Assert.Null(job.SalaryRangeLow);
            Assert.True(job.TravelRequired);

            new PostJobsController().DeleteConfirmed(id);
            Assert.Empty((IEnumerable<Job>)new PostJobsController().Index().Model);
        }

        [Fact]
        public void ApplicationIsCreatedEditedAndDeleted()
        {
            var userId = Guid.NewGuid();
            Assert.IsType<RedirectToRouteResult>(new CandidatesController().Create(new UserJob { UserId = userId, JobId = Guid.NewGuid() }));
            var id = ((IEnumerable<UserJob>)new CandidatesController().Index().Model).Single().UserJobId;

            var applied = new DateTime(2026, 12, 10);
            // The edit leaves out JobId, and the details read shows it cleared to null.
            new CandidatesController().Edit(new UserJob { UserJobId = id, UserId = userId, DateApplied = applied });
            var application = (UserJob)new CandidatesController().Details(id).Model;
            Assert.Equal(applied, application.DateApplied);
            Assert.Null(application.JobId);

            new CandidatesController().DeleteConfirmed(id);
            Assert.Empty((IEnumerable<UserJob>)new CandidatesController().Index().Model);
        }

        [Fact]
        public void InvalidFormStaysOnItsViewAndSavesNothing()
        {
            var jobs = new PostJobsController();
            // Adding an error by hand makes ModelState.IsValid false, just as a failed bind of the
            // form would.
            jobs.ModelState.AddModelError("SalaryRangeLow", "The value 'lots' is not valid for SalaryRangeLow.");
            var job = new Job { JobTitle = "Analyst" };
            Assert.Same(job, Assert.IsType<ViewResult>(jobs.Create(job)).Model);
            Assert.IsType<ViewResult>(jobs.Edit(job));

            var candidates = new CandidatesController();
            candidates.ModelState.AddModelError("DateApplied", "The value 'soon' is not valid for DateApplied.");
            Assert.IsType<ViewResult>(candidates.Create(new UserJob()));
            Assert.IsType<ViewResult>(candidates.Edit(new UserJob()));

            // Neither the rejected Create nor the rejected Edit left a row behind.
            Assert.Empty((IEnumerable<Job>)new PostJobsController().Index().Model);
            Assert.Empty((IEnumerable<UserJob>)new CandidatesController().Index().Model);
        }
    }
}
