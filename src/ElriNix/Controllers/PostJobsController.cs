/*
 * Provides the same list, detail, create, edit and delete flow for Job records keyed by JobId,
 * with one TWEntities context per controller instance. Reads use Single, creates assign a fresh
 * Guid, edits attach the posted Job and mark it modified, and each successful POST redirects to
 * Index.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ElriNix.Data;

namespace ElriNix.Controllers
{
    public class PostJobsController : Controller
    {
        private TWEntities db = new TWEntities();

        // GET: /PostJobs/

        public ViewResult Index()
        {
            return View(db.Jobs.ToList());
        }

        // GET: /PostJobs/Details/5

        public ViewResult Details(Guid id)
        {
            Job job = db.Jobs.Single(j => j.JobId == id);
            return View(job);
        }

        // GET: /PostJobs/Create

        public ActionResult Create()
        {
            return View();
        } 

        // POST: /PostJobs/Create

        [HttpPost]
        public ActionResult Create(Job job)
        {
            if (ModelState.IsValid)
            {
                // Generated before AddObject so the new row has its key when SaveChanges inserts
                // it.
                job.JobId = Guid.NewGuid();
                db.Jobs.AddObject(job);
                db.SaveChanges();
                return RedirectToAction("Index");  
            }

            return View(job);
        }
        
        // GET: /PostJobs/Edit/5
 
        public ActionResult Edit(Guid id)
        {
            Job job = db.Jobs.Single(j => j.JobId == id);
            return View(job);
        }

        // POST: /PostJobs/Edit/5

        [HttpPost]
        public ActionResult Edit(Job job)
        {
            if (ModelState.IsValid)
            {
                // The posted Job must carry its existing JobId, because Attach tracks it under
                // that key without reading the row first.
                db.Jobs.Attach(job);
                db.ObjectStateManager.ChangeObjectState(job, EntityState.Modified);
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(job);
        }

        // GET: /PostJobs/Delete/5
 
        public ActionResult Delete(Guid id)
        {
            Job job = db.Jobs.Single(j => j.JobId == id);
            return View(job);
        }

        // POST: /PostJobs/Delete/5

        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(Guid id)
        {            
            // The GET Delete only shows a confirmation; this POST, routed under the same Delete
            // action name, is what removes the row.
            Job job = db.Jobs.Single(j => j.JobId == id);
            db.Jobs.DeleteObject(job);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the context releases its database resources along with the controller.
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
