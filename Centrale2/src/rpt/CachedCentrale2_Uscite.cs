/*
 * Cache wrapper for the Centrale2_Uscite report. It reports itself as always cacheable and never
 * sharing database logon details, and uses the library's default timeout. Every setter discards
 * its value, so these answers cannot be changed. CreateReport builds a fresh report that takes
 * this component's Site, and GetCustomizedCacheKey supplies no custom key.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Centrale2.rpt
{
    /// <summary>
    ///Summary description for CachedCentrale2_Uscite.
    ///</summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCentrale2_Uscite : Component, ICachedReport
    {
        public CachedCentrale2_Uscite()
        {
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {

            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {

            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {

            }
        }

        /// <summary>
        /// Each call returns a new report instance. Copying Site gives that report the same
        /// container context as this component.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportDocument document = new Centrale2_Uscite();
            document.Site = this.Site;
            return document;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }

    }
}
