/*
 * Wraps an embedded Crystal Reports layout in a typed ReportClass, plus a component that hands out
 * new instances of it through the ICachedReport interface. Centrale2_Eventi finds its layout
 * through ResourceName and exposes the layout's sections and parameter fields by fixed position,
 * so every accessor depends on the element order inside the .rpt resource. CachedCentrale2_Eventi
 * answers the caching questions of that interface with fixed values and builds a fresh report on
 * each CreateReport call, passing on its own Site.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using System.ComponentModel;

namespace Centrale2.rpt
{
    /// <summary>
    /// Summary description for Report.
    /// </summary>
    public class Centrale2_Eventi : ReportClass
    {
        public Centrale2_Eventi() { }

        /// <summary>
        /// The getter always returns the same resource name, and the setter discards any assigned
        /// value, so the layout this class loads cannot be redirected at runtime.
        /// </summary>
        public override string ResourceName { get { return "Centrale2_Eventi.rpt"; } set { } }

        /// <summary>
        /// Sections are read by position, not by name. Section1 to Section3 are indexes 0 to 2,
        /// DetailSection1 is index 3, and Section4 and Section5 are indexes 4 and 5, so the layout
        /// is expected to hold at least six sections in that order. Browsable(false) and the Hidden
        /// serialization setting keep these accessors out of the property grid and out of
        /// designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { return this.ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2 { get { return this.ReportDefinition.Sections[1]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { return this.ReportDefinition.Sections[2]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section DetailSection1 { get { return this.ReportDefinition.Sections[3]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 { get { return this.ReportDefinition.Sections[4]; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { return this.ReportDefinition.Sections[5]; } }

        /// <summary>
        /// Parameter fields are also read by position. The "as" cast yields null instead of
        /// throwing when the element does not implement IParameterField, so a caller that uses the
        /// result directly can hit a null reference.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par0 { get { return this.DataDefinition.ParameterFields[0] as IParameterField; } }

        /// <summary>
        /// From here down to Parameter_par1, the number in the name runs opposite to the index.
        /// Parameter_par8 is index 1 and Parameter_par1 is index 8; for example, Parameter_par3
        /// reads ParameterFields[6]. Reach these fields through the accessors, not through an index
        /// worked out from the name.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par8 { get { return this.DataDefinition.ParameterFields[1] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par7 { get { return this.DataDefinition.ParameterFields[2] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par6 { get { return this.DataDefinition.ParameterFields[3] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par5 { get { return this.DataDefinition.ParameterFields[4] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par4 { get { return this.DataDefinition.ParameterFields[5] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par3 { get { return this.DataDefinition.ParameterFields[6] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par2 { get { return this.DataDefinition.ParameterFields[7] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par1 { get { return this.DataDefinition.ParameterFields[8] as IParameterField; } }

        /// <summary>
        /// From Parameter_par9 on, the name and the index agree again, up to Parameter_par24 at
        /// index 24.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par9 { get { return this.DataDefinition.ParameterFields[9] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par10 { get { return this.DataDefinition.ParameterFields[10] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par11 { get { return this.DataDefinition.ParameterFields[11] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par12 { get { return this.DataDefinition.ParameterFields[12] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par13 { get { return this.DataDefinition.ParameterFields[13] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par14 { get { return this.DataDefinition.ParameterFields[14] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par15 { get { return this.DataDefinition.ParameterFields[15] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par16 { get { return this.DataDefinition.ParameterFields[16] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par17 { get { return this.DataDefinition.ParameterFields[17] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par18 { get { return this.DataDefinition.ParameterFields[18] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par19 { get { return this.DataDefinition.ParameterFields[19] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par20 { get { return this.DataDefinition.ParameterFields[20] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par21 { get { return this.DataDefinition.ParameterFields[21] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par22 { get { return this.DataDefinition.ParameterFields[22] as IParameterField; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_par23 { get { return this.DataDefinition.ParameterFields[23] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_par24 { get { return this.DataDefinition.ParameterFields[24] as IParameterField; } }

        /// <summary>
        /// Spelled with a capital P, unlike the other numbered parameters, and read from index 25.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Par25 { get { return this.DataDefinition.ParameterFields[25] as IParameterField; } }

        /// <summary>
        /// The two parameters whose names contain "Logo" occupy the last positions, 26 and 27, so
        /// the layout must define at least 28 parameter fields for every accessor in this class to
        /// resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Centrale2_Logo_ParS0 { get { return this.DataDefinition.ParameterFields[26] as IParameterField; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_Centrale2_Logo_ParS1 { get { return this.DataDefinition.ParameterFields[27] as IParameterField; } }


    }

    /// <summary>
    /// The toolbox icon is the bitmap resource "report.bmp", looked up relative to the
    /// ExportOptions type from the CrystalDecisions.Shared assembly.
    /// </summary>
    [
        System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")
    ]
    public class CachedCentrale2_Eventi : Component, ICachedReport
    {
        public CachedCentrale2_Eventi() { }

        /// <summary>
        /// Always reports the report as cacheable. The setter ignores the assigned value, so this
        /// cannot be switched off per instance without overriding the property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable { get { return true; } set { } }

        /// <summary>
        /// Always false. Assignments are discarded, in the same way as the other properties here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo { get { return false; } set { } }

        /// <summary>
        /// Returns the library's default cache timeout constant. An assigned value is dropped.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut { get { return CachedReportConstants.DEFAULT_TIMEOUT; } set { } }

        /// <summary>
        /// Each call returns a new Centrale2_Eventi, so no two callers share the same report state
        /// or parameter values through this method.
        /// </summary>
        public virtual ReportDocument CreateReport() 
        {
            Centrale2_Eventi rpt = new Centrale2_Eventi();
            // Copying the Site gives the new report the same container and services as this
            // component. Without this step, a report created here would have no site, even when
            // the component has one.
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// Returns null for every request. The request argument is never read, so no
        /// request-specific key is produced here.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) 
        {
            string key = null;
            return key;
        }
    }
}
