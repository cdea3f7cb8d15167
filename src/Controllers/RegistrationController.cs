using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MvcMyOwn.Models;

namespace MvcMyOwn.Controllers
{
    public class RegistrationController : Controller
    {
        ICustomerRepository repo;
        Database1Entities db = new Database1Entities();

        public RegistrationController(ICustomerRepository cus)
        {
            repo = cus;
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
            return View(cus);
            
        }

        [HttpPost]
        public ActionResult UpdateVal(int id) {
            var cus = db.Customers.Find(id);

            var fName = Request["fName"];
            var lName = Request["lName"];
            var email = Request["mail"];
            var password = Request["pass"];

            cus.FirstName = fName;
            cus.LastName = lName;
            cus.EmailId = email;
            cus.Password = password;
            
            db.SaveChanges();
            return RedirectToAction("Index");
            
        }

        public ActionResult Save(Customer c)
        {
            Session["user_name"] = c.FirstName;
            if (ModelState.IsValid)
            {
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

                List<Customer> c = db.Customers.Where(x => x.FirstName.Equals(fname) && x.Password.Equals(password)).ToList();
                if(c.Count != 0)
                    return View("Update", c[0]);
                else
                    return View("Signup");
            }
            else
            {
                return View("LogIn");
            }



        }



        public ActionResult Delete(int id)
        {
            var cus = db.Customers.Find(id);
            db.Customers.Remove(cus);
            db.SaveChanges();
            return RedirectToAction("Signup");
            
        }

        public ActionResult Upload()
        {
            Customer cus = new Customer();
            db.Configuration.ValidateOnSaveEnabled = false;
            string abc;
            for (int i = 0; i < Request.Files.Count; i++)
            {
                HttpPostedFileBase file = Request.Files[i];



                string fileName = Path.GetFileName(file.FileName);
                string folder = Path.GetFullPath(Server.MapPath("~/Files")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                abc = Path.GetFullPath(Path.Combine(folder, fileName));
                if (!abc.StartsWith(folder, StringComparison.OrdinalIgnoreCase) || abc.Length <= folder.Length)
                {
                    continue;
                }

                cus.Picture = "/Files/" + fileName;
                db.Customers.Add(cus);
                db.SaveChanges();


                file.SaveAs(abc);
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
