// Stand-in for Crystal Reports' viewer (CrystalDecisions.Windows.Forms): shows the report's parameter values as text and its data tables in grids.
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public partial class CrystalReportViewer : UserControl
	{
		private readonly TabControl tabs = new TabControl();
		private object reportSource;

		public CrystalReportViewer()
		{
			tabs.Dock = DockStyle.Fill;
			Controls.Add(tabs);
		}

		/// <summary>The ReportDocument to show.</summary>
		public object ReportSource
		{
			get { return reportSource; }
			set { reportSource = value; ShowReport(); }
		}

		public override void Refresh()
		{
			ShowReport();
			base.Refresh();
		}

		/// <summary>One text page with the parameters, then one grid page per data table, subreports' included.</summary>
		private void ShowReport()
		{
			tabs.TabPages.Clear();
			ReportDocument report = reportSource as ReportDocument;
			// A ReportSource that is not a ReportDocument, such as a report file's path (which the
			// Crystal viewer also takes), leaves this stub with no pages.
			if (report == null) return;
			StringBuilder text = new StringBuilder();
			AddParameters(text, report, "");
			foreach (ReportDocument sub in report.Subreports) AddParameters(text, sub, sub.Name + ": ");
			TextBox box = new TextBox();
			box.Multiline = true;
			box.ReadOnly = true;
			box.ScrollBars = ScrollBars.Both;
			box.Dock = DockStyle.Fill;
			box.Text = text.ToString();
			TabPage page = new TabPage(report.Name ?? "Report");
			page.Controls.Add(box);
			tabs.TabPages.Add(page);
			AddTables(report, "");
			foreach (ReportDocument sub in report.Subreports) AddTables(sub, sub.Name + ": ");
		}

		private static void AddParameters(StringBuilder text, ReportDocument report, string prefix)
		{
			foreach (ParameterFieldDefinition field in report.DataDefinition.ParameterFields)
				text.Append(prefix + field.Name + " = " + field.Value + "\r\n");
		}

		private void AddTables(ReportDocument report, string prefix)
		{
			if (report.DataSource == null) return;
			foreach (System.Data.DataTable table in report.DataSource.Tables)
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.AllowUserToAddRows = false;
				grid.DataSource = table;
				TabPage page = new TabPage(prefix + table.TableName);
				page.Controls.Add(grid);
				tabs.TabPages.Add(page);
			}
		}
	}
}
