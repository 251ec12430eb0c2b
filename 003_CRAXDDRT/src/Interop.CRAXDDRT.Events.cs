using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CRAXDDRT
{
	#region Source interfaces and their handlers

	/// <summary>
	/// The report's outgoing interface: the engine calls it on every sink advised to the report's
	/// connection point while it formats.
	/// </summary>
	[ComImport, Guid("4E7B402A-169F-445E-ABD8-6D212C7ED3FE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IReportEvent
	{
		void FieldMapping(ref object reportFields, object databaseFields, ref bool useDefault);

		void AfterFormatPage(int pageNumber);

		void BeforeFormatPage(int pageNumber);

		void NoData(ref bool cancel);
	}

	/// <summary>
	/// The section's outgoing interface.
	/// </summary>
	[ComImport, Guid("69E25247-F7E9-4B66-BD81-841E426751B2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISectionEvent
	{
		void Format(object formattingInfo);
	}

	public delegate void IReportEvent_FieldMappingEventHandler(ref object reportFields, object databaseFields, ref bool useDefault);

	public delegate void IReportEvent_AfterFormatPageEventHandler(int pageNumber);

	public delegate void IReportEvent_BeforeFormatPageEventHandler(int pageNumber);

	public delegate void IReportEvent_NoDataEventHandler(ref bool cancel);

	public delegate void ISectionEvent_FormatEventHandler(object formattingInfo);

	#endregion

	#region Event interfaces

	/// <summary>
	/// The events of a COM object that sources IReportEvent. The runtime implements this interface
	/// for such an object by creating the provider named here with the object.
	/// </summary>
	[ComEventInterface(typeof(IReportEvent), typeof(IReportEvent_EventProvider))]
	[ComVisible(false)]
	public interface IReportEvent_Event
	{
		event IReportEvent_FieldMappingEventHandler FieldMapping;

		event IReportEvent_AfterFormatPageEventHandler AfterFormatPage;

		event IReportEvent_BeforeFormatPageEventHandler BeforeFormatPage;

		event IReportEvent_NoDataEventHandler NoData;
	}

	[ComEventInterface(typeof(ISectionEvent), typeof(ISectionEvent_EventProvider))]
	[ComVisible(false)]
	public interface ISectionEvent_Event
	{
		event ISectionEvent_FormatEventHandler Format;
	}

	#endregion

	#region Event providers

	/// <summary>
	/// Connects one sink per handler to the connection point of <typeparamref name="TSource"/> that
	/// the COM object holds, and disconnects it when the handler is removed.
	/// </summary>
	internal abstract class ConnectionPointEventProvider<TSource, TSink> where TSink : class
	{
		private readonly IConnectionPointContainer m_ConnectionPointContainer;

		private readonly List<TSink> m_aEventSinkHelpers = new List<TSink>();

		private IConnectionPoint m_ConnectionPoint;

		protected ConnectionPointEventProvider(object pointContainer)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)pointContainer;
		}

		/// <summary>
		/// The sink's m_dwCookie, where the cookie of its connection is kept.
		/// </summary>
		protected abstract ref int Cookie(TSink sink);

		/// <summary>
		/// Finds the connection point on first use, advises the sink and stores its cookie.
		/// </summary>
		protected TSink Advise(TSink sink)
		{
			if (this.m_ConnectionPoint == null)
			{
				Guid iid = typeof(TSource).GUID;
				this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
			}
			this.m_ConnectionPoint.Advise(sink, out this.Cookie(sink));
			this.m_aEventSinkHelpers.Add(sink);
			return sink;
		}

		/// <summary>
		/// Clears the handler of the first sink that holds <paramref name="handler"/> and unadvises
		/// that sink; does nothing when no sink holds it.
		/// </summary>
		protected void Unadvise(Func<TSink, Delegate> handlerOf, Action<TSink> clear, Delegate handler)
		{
			TSink sink = this.m_aEventSinkHelpers.Find(s => handler != null && handler.Equals(handlerOf(s)));
			if (sink != null)
			{
				clear(sink);
				this.m_aEventSinkHelpers.Remove(sink);
				this.m_ConnectionPoint.Unadvise(this.Cookie(sink));
			}
		}
	}

	internal sealed class IReportEvent_EventProvider : ConnectionPointEventProvider<IReportEvent, IReportEvent_SinkHelper>, IReportEvent_Event
	{
		public IReportEvent_EventProvider(object pointContainer) : base(pointContainer)
		{
		}

		protected override ref int Cookie(IReportEvent_SinkHelper sink) => ref sink.m_dwCookie;

		public event IReportEvent_FieldMappingEventHandler FieldMapping
		{
			add { this.Advise(new IReportEvent_SinkHelper()).m_FieldMappingDelegate = value; }
			remove { this.Unadvise(s => s.m_FieldMappingDelegate, s => s.m_FieldMappingDelegate = null, value); }
		}

		public event IReportEvent_AfterFormatPageEventHandler AfterFormatPage
		{
			add { this.Advise(new IReportEvent_SinkHelper()).m_AfterFormatPageDelegate = value; }
			remove { this.Unadvise(s => s.m_AfterFormatPageDelegate, s => s.m_AfterFormatPageDelegate = null, value); }
		}

		public event IReportEvent_BeforeFormatPageEventHandler BeforeFormatPage
		{
			add { this.Advise(new IReportEvent_SinkHelper()).m_BeforeFormatPageDelegate = value; }
			remove { this.Unadvise(s => s.m_BeforeFormatPageDelegate, s => s.m_BeforeFormatPageDelegate = null, value); }
		}

		public event IReportEvent_NoDataEventHandler NoData
		{
			add { this.Advise(new IReportEvent_SinkHelper()).m_NoDataDelegate = value; }
			remove { this.Unadvise(s => s.m_NoDataDelegate, s => s.m_NoDataDelegate = null, value); }
		}
	}

	internal sealed class ISectionEvent_EventProvider : ConnectionPointEventProvider<ISectionEvent, ISectionEvent_SinkHelper>, ISectionEvent_Event
	{
		public ISectionEvent_EventProvider(object pointContainer) : base(pointContainer)
		{
		}

		protected override ref int Cookie(ISectionEvent_SinkHelper sink) => ref sink.m_dwCookie;

		public event ISectionEvent_FormatEventHandler Format
		{
			add { this.Advise(new ISectionEvent_SinkHelper()).m_FormatDelegate = value; }
			remove { this.Unadvise(s => s.m_FormatDelegate, s => s.m_FormatDelegate = null, value); }
		}
	}

	#endregion
}
