/*
 * Code-behind of the template's default page; its load handler does nothing.
 */
using System;
using System.Web.UI;

namespace $safeprojectname$
{
    public partial class _Default : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
