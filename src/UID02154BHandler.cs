using System.Web;
using System.Web.UI;
namespace Ixlelin.UserPanel
{
    /// <summary>
    /// The start of screen UID02154B: one request is OnInit, Process and Render of a UID02154BUI.
    /// </summary>
    public class UID02154BHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            UID02154BUI objUID02154BUI = new UID02154BUI();
            objUID02154BUI.OnInit(context);
            objUID02154BUI.Process();
            objUID02154BUI.Render(new HtmlTextWriter(context.Response.Output));
        }
    }
}
