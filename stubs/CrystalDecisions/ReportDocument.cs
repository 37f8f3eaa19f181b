// Stand-in for Crystal Reports' engine (CrystalDecisions.CrystalReports.Engine): no renderer; it loads a report's layout file and keeps the data and parameter values it is given.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report. Load reads a layout file in this stand-in's own plain XML form, which names the
	/// report's sections, parameters and subreports:
	/// &lt;Report&gt; &lt;Section Name="..."/&gt; &lt;Parameter Name="Par0"/&gt;
	/// &lt;Subreport Name="Centrale2_Logo"&gt; &lt;Parameter Name="ParS1"/&gt; &lt;/Subreport&gt; &lt;/Report&gt;
	/// A parameter that the layout does not name cannot be set, as with a real report file.
	/// </summary>
	public partial class ReportDocument : Component
	{
		private readonly DataDefinition dataDefinition = new DataDefinition();
		private readonly ReportDefinition reportDefinition = new ReportDefinition();
		private readonly Subreports subreports = new Subreports();

		/// <summary>The layout file's name, or the subreport's name.</summary>
		public string Name { get; private set; }

		/// <summary>The data given with SetDataSource.</summary>
		public DataSet DataSource { get; private set; }

		public DataDefinition DataDefinition
		{
			get { return dataDefinition; }
		}

		public ReportDefinition ReportDefinition
		{
			get { return reportDefinition; }
		}

		public Subreports Subreports
		{
			get { return subreports; }
		}

		public void Load(string filename)
		{
			XmlDocument doc = new XmlDocument();
			using (System.IO.Stream file = System.IO.File.OpenRead(filename)) doc.Load(file);
			Name = System.IO.Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
			dataDefinition.ParameterFields.Clear();
			reportDefinition.Sections.Clear();
			subreports.Clear();
			Fill(this, doc.DocumentElement);
		}

		private static void Fill(ReportDocument report, XmlElement layout)
		{
			foreach (XmlNode node in layout.ChildNodes)
			{
				XmlElement e = node as XmlElement;
				if (e == null) continue;
				string name = e.GetAttribute("Name");
				if (e.Name == "Parameter") report.dataDefinition.ParameterFields.Add(new ParameterFieldDefinition(name));
				else if (e.Name == "Section") report.reportDefinition.Sections.Add(new Section(name));
				else if (e.Name == "Subreport")
				{
					ReportDocument sub = new ReportDocument();
					sub.Name = name;
					Fill(sub, e);
					report.subreports.Add(sub);
				}
			}
		}

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		public void SetParameterValue(string name, object val)
		{
			dataDefinition.ParameterFields[name].Value = val;
		}

		public void SetParameterValue(string name, object val, string subreport)
		{
			subreports[subreport].SetParameterValue(name, val);
		}
	}

	/// <summary>A typed report class; its layout is named by ResourceName.</summary>
	public partial class ReportClass : ReportDocument
	{
		public virtual string ResourceName { get; set; }
	}

	public partial class DataDefinition
	{
		private readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();

		public ParameterFieldDefinitions ParameterFields
		{
			get { return parameterFields; }
		}
	}

	public partial class ReportDefinition
	{
		private readonly Sections sections = new Sections();

		public Sections Sections
		{
			get { return sections; }
		}
	}

	public partial class Section
	{
		public Section(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public partial class ParameterFieldDefinition : CrystalDecisions.Shared.IParameterField
	{
		public ParameterFieldDefinition(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		/// <summary>The value set with SetParameterValue; null while none is set.</summary>
		public object Value { get; set; }
	}

	public partial class ParameterFieldDefinitions : List<ParameterFieldDefinition>
	{
		public ParameterFieldDefinition this[string name]
		{
			get
			{
				ParameterFieldDefinition field = Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
				if (field == null) throw new ArgumentException("The report has no parameter " + name, "name");
				return field;
			}
		}
	}

	public partial class Sections : List<Section>
	{
	}

	public partial class Subreports : List<ReportDocument>
	{
		public ReportDocument this[string name]
		{
			get
			{
				ReportDocument sub = Find(r => string.Equals(r.Name, name, StringComparison.OrdinalIgnoreCase));
				if (sub == null) throw new ArgumentException("The report has no subreport " + name, "name");
				return sub;
			}
		}
	}
}
