/*
 * Serves list, detail, create, edit and delete pages for UserJob records through one TWEntities
 * context that each controller instance creates and disposes with itself. GET actions load a
 * record by UserJobId and hand it to a view. POST actions validate the bound model, save, and
 * redirect to Index, or show the posted values again when validation fails.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ElriNix.Data;

namespace ElriNix.Controllers
{
    public class CandidatesController : Controller
    {
        /// <summary>
        /// Shared by every action of one controller instance and released in Dispose.
        /// </summary>
        private TWEntities db = new TWEntities();

        // GET: /Candidates/

        public ViewResult Index()
        {
            return View(db.UserJobs.ToList());
        }

        // GET: /Candidates/Details/5

        public ViewResult Details(Guid id)
        {
            // Single throws when no UserJob has this id, so an unknown id fails the request rather
            // than rendering an empty page.
            UserJob userjob = db.UserJobs.Single(u => u.UserJobId == id);
            return View(userjob);
        }

        // GET: /Candidates/Create

        public ActionResult Create()
        {
            return View();
        } 

        // POST: /Candidates/Create

        [HttpPost]
        public ActionResult Create(UserJob userjob)
        {
            if (ModelState.IsValid)
            {
                // The key is always generated here, replacing any id posted with the form.
                userjob.UserJobId = Guid.NewGuid();
                db.UserJobs.AddObject(userjob);
                db.SaveChanges();
                return RedirectToAction("Index");  
            }

            return View(userjob);
        }
        
        // GET: /Candidates/Edit/5
 
        public ActionResult Edit(Guid id)
        {
            UserJob userjob = db.UserJobs.Single(u => u.UserJobId == id);
            return View(userjob);
        }

        // POST: /Candidates/Edit/5

        [HttpPost]
        public ActionResult Edit(UserJob userjob)
        {
            if (ModelState.IsValid)
            {
                db.UserJobs.Attach(userjob);
                // Attaching alone leaves the entity Unchanged; marking it Modified makes
                // SaveChanges write every column from the posted values.
                db.ObjectStateManager.ChangeObjectState(userjob, EntityState.Modified);
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(userjob);
        }

        // GET: /Candidates/Delete/5
 
        public ActionResult Delete(Guid id)
        {
            UserJob userjob = db.UserJobs.Single(u => u.UserJobId == id);
            return View(userjob);
        }

        // POST: /Candidates/Delete/5

        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {            
            UserJob userjob = db.UserJobs.Single(u => u.UserJobId == id);
            db.UserJobs.DeleteObject(userjob);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
