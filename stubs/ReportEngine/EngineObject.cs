// Stand-in for the report engine (a COM server that Mono can't host): the connection point an
// engine object keeps for its one outgoing interface, and the events the runtime gives such an
// object through the interface's event provider.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ReportEngine
{
	/// <summary>
	/// An engine object that sources <typeparamref name="TSource"/>: it keeps the advised sinks by
	/// cookie, and implements <typeparamref name="TEvents"/> through the provider named in its
	/// ComEventInterfaceAttribute, created with this object as the runtime does for a COM object.
	/// </summary>
	public abstract class EngineObject<TSource, TEvents> : IConnectionPointContainer, IConnectionPoint
		where TEvents : class
	{
		/// <summary>
		/// CONNECT_E_NOCONNECTION: the object sources no such interface, or holds no such cookie.
		/// </summary>
		private const int NoConnection = unchecked((int)0x80040200);

		private readonly SortedDictionary<int, TSource> sinks = new SortedDictionary<int, TSource>();

		private int lastCookie;

		private TEvents events;

		/// <summary>
		/// The event provider, created on first use.
		/// </summary>
		protected TEvents Events
		{
			get
			{
				if (this.events == null)
				{
					var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(TEvents), typeof(ComEventInterfaceAttribute));
					this.events = (TEvents)Activator.CreateInstance(attribute.EventProvider, this);
				}
				return this.events;
			}
		}

		/// <summary>
		/// The sinks connected now, in the order they were advised.
		/// </summary>
		protected IList<TSource> Sinks => this.sinks.Values.ToList();

		#region IConnectionPointContainer

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(TSource).GUID)
			{
				throw new COMException(null, NoConnection);
			}
			ppCP = this;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

		#endregion

		#region IConnectionPoint

		public void GetConnectionInterface(out Guid pIID) => pIID = typeof(TSource).GUID;

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			this.sinks.Add(pdwCookie = ++this.lastCookie, (TSource)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			if (!this.sinks.Remove(dwCookie))
			{
				throw new COMException(null, NoConnection);
			}
		}

		public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();

		#endregion
	}
}
