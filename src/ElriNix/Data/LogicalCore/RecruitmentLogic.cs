using System;

using System.Collections.Generic;
using System.Linq;
using ElriNix.Data;


namespace ElriNix.Data.LogicalCore
{
    /// <summary>
    /// Reads and writes through one context that lives as long as this object. Each Add method
    /// saves immediately.
    /// </summary>
    public class RecruitmentLogic
    {
        private TWEntities _entities = new TWEntities();
        
        /// <summary>
        /// Takes the long value of the facebook identifier and checks the Recruiters table for it.
        /// </summary>
        /// <param name="facebookId">The facebook id (actually a long in Recruiters table, not string)</param>
        public bool IsUserARecruiter(long facebookId)
        {
            var recruiter = _entities.Recruiters.Where(user => user.FacebookId == facebookId).FirstOrDefault();
            if (recruiter != null)
                return true;
            else
                return false;
        }


        /// <summary>
        /// Fetches the list of Jobs which have been created by that particular Recruiter.
        /// </summary>
        /// <param name="recruiterId">Id received back from Facebook OAuth call/SignedRequest</param>
        public List<Job> GetAllJobsForRecruiter(string recruiterId)
        {
            // recruiterId must be a decimal string within long range, or Convert.ToInt64 throws
            // FormatException or OverflowException. A null string becomes 0.
            long recId = Convert.ToInt64(recruiterId);
            var recruiterUuid = _entities.Recruiters.Where(rec => rec.FacebookId == recId).FirstOrDefault();
            // The recruiter found above must exist, because it is dereferenced here. Jobs are
            // matched on its RecruiterId, not on the Facebook id.
            var _jobs = _entities.Jobs.Where(job => job.RecruiterId == recruiterUuid.RecruiterId).ToList();

            return _jobs;
        }

        /// <summary>
        /// Gets the job specs by job id (user clicked on Job App button) 
        /// </summary>
        public Job GetJobByJobId(string jobid)
        {
            // jobid must parse as a Guid, or the constructor throws. Returns null when no job
            // matches.
            var job = _entities.Jobs.Where(j => j.JobId == new Guid(jobid)).FirstOrDefault();
            return job;
        }

        /// <summary>
        /// After clicking the job ap button, add a record indicating that a user has applied for the job
        /// </summary>
        public void AddRecordForJobApplication(string userId, string jobId)
        {
            var userJob = new UserJob();
            userJob.UserJobId = Guid.NewGuid();
            // Server local time.
            userJob.DateApplied = DateTime.Now;
            userJob.JobId = new Guid(jobId);
            userJob.UserId = new Guid(userId);
            _entities.UserJobs.AddObject(userJob);
            _entities.SaveChanges();
        }

        /// <summary>
        /// Adds a facebook user to the database, so that they could apply for jobs.
        /// </summary>
        public void AddUser(string facebookId, string facebookXml)
        {
            long userFacebookId = Convert.ToInt64(facebookId);
            var user = new User();
            user.UserId = Guid.NewGuid();
            user.FacebookId = userFacebookId;
            user.FacebookXML = facebookXml;
            _entities.Users.AddObject(user);
            _entities.SaveChanges();
        }

        
        /// <summary>
        /// Get the userId from Users table given the facebook Id
        /// </summary>
        public string GetUserIdByFacebookId(string faceBookId)
        {
            
            long userFacebookId = Convert.ToInt64(faceBookId);
            // UserId is projected before FirstOrDefault, so when no user matches, the result is
            // default(Guid) as text, not null.
            string guid = _entities.Users.Where(_user => _user.FacebookId == userFacebookId).Select(_user => _user.UserId).FirstOrDefault().ToString();
            return guid;
        }
        /// <summary>
        /// Check if the user is already in the Users table
        /// </summary>
        public bool CheckUserAlreadyExists(string faceBookId)
        {
            long userFacebookId = Convert.ToInt64(faceBookId);
            var user = _entities.Users.Where(_user => _user.FacebookId == userFacebookId).FirstOrDefault();
            string guid = user == null ? "" : user.UserId.ToString();

            // A Guid's text is 36 characters, so this is true exactly when a user was found.
            return guid.Length > 1 ? true : false;
        }
    }
}
