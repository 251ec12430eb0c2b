using System;
using System.Collections;

using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// The primitives a chart's layers draw, in drawing order.
	/// </summary>
	public class SceneGraph : IEnumerable
	{
		private ArrayList primitives = new ArrayList();

		/// <summary>
		/// Adds a primitive on top of those already in the scene.
		/// </summary>
		public void Add(Primitive primitive)
		{
			this.primitives.Add(primitive);
		}

		/// <summary>
		/// The number of primitives in the scene.
		/// </summary>
		public int Count
		{
			get { return this.primitives.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return this.primitives.GetEnumerator();
		}
	}
}
