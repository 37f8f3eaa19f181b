/*
 * Gives typed, named access to the report definition stored as Centrale2_Chiavi.rpt, with six
 * sections and twenty-five parameter fields. Each accessor finds its object by position on every
 * call, not by name. The property names therefore stay correct only while the order of sections
 * and parameters in the .rpt file stays the same. If items in the report design are reordered,
 * added or removed, what each property returns shifts. A position past the end fails when the
 * property is read.
 */
namespace Centrale2.rpt {
    using System.ComponentModel;
    
    /// <summary>
    /// Deriving from ReportClass lets the engine load the report from the resource named below
    /// instead of from a file path.
    /// </summary>
    public class Centrale2_Chiavi : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        /// <summary>
        /// Adds nothing to the base constructor, so the object's state comes entirely from
        /// ReportClass and the embedded report.
        /// </summary>
        public Centrale2_Chiavi() {
        }
        
        /// <summary>
        /// This string must match the name of the .rpt resource built into the assembly. If the
        /// file is renamed and this string is not, the report definition cannot be found.
        /// </summary>
        public override string ResourceName {
            get {
                return "Centrale2_Chiavi.rpt";
            }
            // Assignments are ignored, so the resource name is fixed for this class.
            set {
            }
        }
        
        /// <summary>
        /// On every property, the two attributes keep it out of the property grid and out of
        /// designer-generated code, so these accessors are meant to be used from code only.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                // Index 0 is the first section in the report's own order. Each Section property
                // reads ReportDefinition again on every call, so nothing is cached here.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// DetailSection1 sits at index 3, between Section3 and Section4. Up to Section3 the number
        /// is the index plus one, but after this point it equals the index: Section4 reads index 4
        /// and Section5 reads index 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// Parameter_parN reads ParameterFields[N] for N from 0 to 23, so the number in the name
        /// equals the index. A parameter inserted earlier in the report would move every later one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par0 {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par1 {
            get {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par2 {
            get {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par3 {
            get {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par4 {
            get {
                // Each of these getters reads DataDefinition on every call, so it reflects the
                // parameter set of the report currently loaded.
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par5 {
            get {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par6 {
            get {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par7 {
            get {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par8 {
            get {
                return this.DataDefinition.ParameterFields[8];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par9 {
            get {
                // Index 9 is used here, so on a report with only nine parameter fields this
                // property would fail, since the valid positions there run from 0 to 8.
                return this.DataDefinition.ParameterFields[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par10 {
            get {
                return this.DataDefinition.ParameterFields[10];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par11 {
            get {
                return this.DataDefinition.ParameterFields[11];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par12 {
            get {
                return this.DataDefinition.ParameterFields[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par13 {
            get {
                return this.DataDefinition.ParameterFields[13];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par14 {
            get {
                return this.DataDefinition.ParameterFields[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par15 {
            get {
                // The same position lookup runs on every read, so keeping the returned field in a
                // local variable avoids repeating it inside a loop.
                return this.DataDefinition.ParameterFields[15];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par16 {
            get {
                return this.DataDefinition.ParameterFields[16];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par17 {
            get {
                return this.DataDefinition.ParameterFields[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par18 {
            get {
                return this.DataDefinition.ParameterFields[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par19 {
            get {
                return this.DataDefinition.ParameterFields[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par20 {
            get {
                return this.DataDefinition.ParameterFields[20];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_par21 {
            get {
                return this.DataDefinition.ParameterFields[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par22 {
            get {
                // Index 23 is the last of the par-numbered parameters; the next position belongs
                // to the logo parameter below.
                return this.DataDefinition.ParameterFields[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_par23 {
            get {
                return this.DataDefinition.ParameterFields[23];
            }
        }
        
        /// <summary>
        /// This property breaks the naming pattern: despite the ParS0 suffix it reads index 24, the
        /// twenty-fifth parameter field. It works only while all twenty-four par fields stay ahead
        /// of it in the report.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Centrale2_Logo_ParS0 {
            get {
                return this.DataDefinition.ParameterFields[24];
            }
        }
    }
}
