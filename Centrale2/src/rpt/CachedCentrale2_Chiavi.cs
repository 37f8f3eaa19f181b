/*
 * Supplies the Centrale2_Chiavi report to a Crystal Reports cache. The cache reads this
 * component's caching settings and calls CreateReport whenever it needs a new report document. No
 * setting can be changed, because every setter throws away the value it is given.
 */
namespace Centrale2.rpt {
    using System;
    using CrystalDecisions.Shared;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCentrale2_Chiavi : Component, ICachedReport {
        
        public CachedCentrale2_Chiavi() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            // This is always true, and the setter below is empty, so caching cannot be switched
            // off through this property.
            get {
                return true;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Each call builds a new report object and gives it this component's Site, so the report
        /// works in the same container as the component.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            Centrale2_Chiavi rpt = new Centrale2_Chiavi();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request, so no detail from the request is added to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            string key = null;
            return key;
        }
    }
}
