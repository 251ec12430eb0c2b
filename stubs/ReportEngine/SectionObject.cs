// Stand-in for the report engine's section object (COM, not available under Mono): it sources
// ISectionEvent and calls the connected sinks as the engine does when it formats the section.
using CRAXDDRT;

namespace ReportEngine
{
	public sealed class SectionObject : EngineObject<ISectionEvent, ISectionEvent_Event>, ISectionEvent_Event
	{
		public event ISectionEvent_FormatEventHandler Format
		{
			add { this.Events.Format += value; }
			remove { this.Events.Format -= value; }
		}

		/// <summary>
		/// The section is being formatted; <paramref name="formattingInfo"/> describes the pass.
		/// </summary>
		public void RaiseFormat(object formattingInfo)
		{
			foreach (ISectionEvent sink in this.Sinks)
			{
				sink.Format(formattingInfo);
			}
		}
	}
}
