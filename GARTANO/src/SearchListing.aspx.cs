/*
 * Page code-behind that, on every load, attaches a pre-render step; that step casts the master
 * page to GARTANOMaster and sets its layout to SearchListing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using CyviRel;
using CyviRel.Web;
using MivaLia;
using CyviRel.Web.Service.Structs;
using CyviRel.Web.Service;
using CyviRel.Web.Resources;
using CyviRel.Web.Service.Structs.Input;
using PRIVITOR;

namespace GARTANO
{
    public partial class SearchListing : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Layout is set at pre-render rather than during load; the cast throws if another
            // master type is used.
            PreRender += Listing_PreRender;
        }

        void Listing_PreRender(object sender, EventArgs e)
        {
            GARTANOMaster _MasterPage = (GARTANOMaster)Master;
            _MasterPage.LayOut = LayOutTyp.SearchListing;
        }
    }

}
