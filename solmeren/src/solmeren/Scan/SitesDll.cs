/*
 * Holds two strings, a site name and a SiteDll value; both can be changed after construction.
 */
namespace solmeren.Scan
{
    class SitesDll
    {
        private string siteName;
        private string sitesDll;

        /// <summary>
        /// The SiteDll value comes first and the site name second.
        /// </summary>
        public SitesDll(string _siteDll, string _siteName)
        {
            sitesDll = _siteDll;
            siteName = _siteName;
        }
        public string SiteDll
        {
            get { return sitesDll; }
            set { sitesDll = value; }
        }

        public string SiteName
        {
            get { return siteName; }
            set { siteName = value; }
        }
    }
}
