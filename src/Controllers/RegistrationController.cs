/*
 * Handles customer sign-up, login, profile edits, deletion, picture upload and listing. Queries
 * and saves go through one Database1Entities context per controller instance, disposed with the
 * controller, except Save, which uses the injected repository. loginfun stores the matched
 * customer's Id in Session["user_id"], and UpdateVal and Delete answer 403 for any other id, so
 * they need a prior login in the same session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using MvcMyOwn.Models;

namespace MvcMyOwn.Controllers
{
    public class RegistrationController : Controller
    {
        ICustomerRepository repo;
        Database1Entities db = new Database1Entities();

        public RegistrationController(ICustomerRepository repository)
        {
            repo = repository;
        }


        // GET: Registration
        public ActionResult Index()
        {
            var customers = db.Customers.ToList();
            return View(customers);
        }






        public ActionResult LogIn()
        {
            return View();
        }
        
        public ActionResult Signup()
        {
            return View();
        }

        public ActionResult Update(int id)
        {
            var cus = db.Customers.Find(id);
            if (cus == null)
                return HttpNotFound();
            return View(cus);
            
        }

        [HttpPost]
        public ActionResult UpdateVal(int id) {
            // id.Equals compares against the boxed session value, so a missing session entry or a
            // different number both give 403; with user_id 7, posting id 7 passes and id 8 is
            // refused.
            if (!id.Equals(Session["user_id"]))
                return new HttpStatusCodeResult(403);
            var cus = db.Customers.Find(id);
            if (cus == null)
                return HttpNotFound();

            var fName = Request["fName"];
            var lName = Request["lName"];
            var email = Request["mail"];
            var password = Request["pass"];

            cus.FirstName = fName;
            cus.LastName = lName;
            cus.EmailId = email;
            // A submitted value equal to the stored hash is kept as is, so posting back the stored
            // hash does not hash it again; any other value is hashed.
            cus.Password = password == cus.Password ? password : Crypto.HashPassword(password);
            
            db.SaveChanges();
            return RedirectToAction("Index");
            
        }

        public ActionResult Save(Customer c)
        {
            // The first name goes into the session before validation, so it is set even when the
            // form is rejected.
            Session["user_name"] = c.FirstName;
            if (ModelState.IsValid)
            {
                c.Password = Crypto.HashPassword(c.Password);
                repo.save(c);
                return View("Signup");
            }
            else
            {
                return View("Signup");
            }
        }


        public ActionResult loginfun()
        {
            if (ModelState.IsValid)
            {
                
                string fname = Request["FirstName"];
                string password = Request["Password"];

                // The first ToList runs the name filter in the database; the hash check then runs
                // in memory, since VerifyHashedPassword cannot be translated to SQL. When several
                // customers share the name and password, the first one is logged in.
                List<Customer> c = db.Customers.Where(x => x.FirstName.Equals(fname)).ToList().Where(x => Crypto.VerifyHashedPassword(x.Password, password)).ToList();
                if(c.Count != 0)
                {
                    Session["user_id"] = c[0].Id;
                    return View("Update", c[0]);
                }
                else
                    return View("Signup");
            }
            else
            {
                return View("LogIn");
            }



        }



        [HttpPost]
        public ActionResult Delete(int id)
        {
            if (!id.Equals(Session["user_id"]))
                return new HttpStatusCodeResult(403);
            var cus = db.Customers.Find(id);
            if (cus == null)
                return HttpNotFound();
            db.Customers.Remove(cus);
            db.SaveChanges();
            return RedirectToAction("Signup");
            
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            base.Dispose(disposing);
        }

        public ActionResult Upload()
        {
            Customer cus = new Customer();
            // Validation on save is turned off because this customer has only Picture set, and the
            // required name, email and password fields would otherwise make SaveChanges throw.
            db.Configuration.ValidateOnSaveEnabled = false;
            string path;
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i];



                string fileName = Path.GetFileName(file.FileName);
                string folder = Path.GetFullPath(Server.MapPath("~/Files")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                path = Path.GetFullPath(Path.Combine(folder, fileName));
                // A file is skipped when its full path falls outside the Files folder, resolves to
                // the folder itself, or lacks a png, jpg, jpeg or gif extension; both checks
                // ignore case.
                if (!path.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || path.Length <= folder.Length || !new[] { ".png", ".jpg", ".jpeg", ".gif" }.Contains(Path.GetExtension(path).ToLowerInvariant()))
                {
                    continue;
                }

                cus.Picture = "/Files/" + fileName;
                db.Customers.Add(cus);
                db.SaveChanges();


                file.SaveAs(path);
            }
            return View("Signup");
        }




        public ActionResult display()
        {
            var cust=db.Customers.ToList();
            return View(cust);
        }




    }


}
