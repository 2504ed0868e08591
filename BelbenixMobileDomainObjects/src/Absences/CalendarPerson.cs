/*
 * Names one person in a calendar filter by display name and identifier.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class CalendarPerson
	{
		public string PersonName { get; set; }

		public Guid PersonGuid { get; set; }
	}
}
