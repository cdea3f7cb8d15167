/*
 * Serves the site's static pages: each action returns the view named after itself with no model,
 * found by MVC convention in the Home views folder.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MvcMyOwn.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Cards()
        {
            return View();
        }

        public ActionResult Gifts()
        {
            return View();
        }

        public ActionResult GiftPapers()
        {
            return View();
        }

        public ActionResult ContactUs()
        {
            return View();
        }

        public ActionResult animation()
        {
            return View();
        }
    }
}
