// Stand-in for Crystal Reports' shared and report-source types (CrystalDecisions.Shared, CrystalDecisions.ReportSource) that the typed report classes name.
using System;

namespace CrystalDecisions.Shared
{
	public partial interface IParameterField
	{
	}

	public partial class ExportOptions
	{
	}

	public partial class RequestContext
	{
	}
}

namespace CrystalDecisions.ReportSource
{
	public partial interface ICachedReport
	{
	}

	public partial class CachedReportConstants
	{
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
	}
}
