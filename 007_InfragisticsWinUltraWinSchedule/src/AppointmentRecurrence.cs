// Plain stand-in for the recurrence pattern of a recurring appointment.
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How a recurring appointment recurs.
	/// </summary>
	[Serializable]
	public partial class AppointmentRecurrence
	{
	}
}
