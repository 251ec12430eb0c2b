// Stand-in for the report engine's report object (COM, not available under Mono): it sources
// IReportEvent, and each Raise method calls the connected sinks as the engine does while it formats.
using CRAXDDRT;

namespace ReportEngine
{
	public sealed class ReportObject : EngineObject<IReportEvent, IReportEvent_Event>, Report, IReportEvent_Event
	{
		#region Events

		public event IReportEvent_FieldMappingEventHandler FieldMapping
		{
			add { this.Events.FieldMapping += value; }
			remove { this.Events.FieldMapping -= value; }
		}

		public event IReportEvent_AfterFormatPageEventHandler AfterFormatPage
		{
			add { this.Events.AfterFormatPage += value; }
			remove { this.Events.AfterFormatPage -= value; }
		}

		public event IReportEvent_BeforeFormatPageEventHandler BeforeFormatPage
		{
			add { this.Events.BeforeFormatPage += value; }
			remove { this.Events.BeforeFormatPage -= value; }
		}

		public event IReportEvent_NoDataEventHandler NoData
		{
			add { this.Events.NoData += value; }
			remove { this.Events.NoData -= value; }
		}

		#endregion

		#region Engine side

		/// <summary>
		/// Before the data is read: the sinks may map the report's fields to the database's ones.
		/// </summary>
		public void RaiseFieldMapping(ref object reportFields, object databaseFields, ref bool useDefault)
		{
			foreach (IReportEvent sink in this.Sinks)
			{
				sink.FieldMapping(ref reportFields, databaseFields, ref useDefault);
			}
		}

		public void RaiseBeforeFormatPage(int pageNumber)
		{
			foreach (IReportEvent sink in this.Sinks)
			{
				sink.BeforeFormatPage(pageNumber);
			}
		}

		public void RaiseAfterFormatPage(int pageNumber)
		{
			foreach (IReportEvent sink in this.Sinks)
			{
				sink.AfterFormatPage(pageNumber);
			}
		}

		/// <summary>
		/// The data source returned no records: <paramref name="cancel"/> comes back as the sinks
		/// left it, and the engine stops the report when it is true.
		/// </summary>
		public void RaiseNoData(ref bool cancel)
		{
			foreach (IReportEvent sink in this.Sinks)
			{
				sink.NoData(ref cancel);
			}
		}

		#endregion
	}
}
