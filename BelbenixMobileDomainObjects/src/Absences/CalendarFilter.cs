/*
 * Describes a calendar filter: its type code, owner, team and user, its display order and pin
 * state, and the people it includes. PeopleInFilter is not created here, so it stays null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.DomainObjects.Absences
{
	public class CalendarFilter
	{
		public Guid FilterGuid { get; set; }

		public string FilterTypeCode { get; set; }

		public bool HasOwner { get; set; }

		public bool IsIncluded { get; set; }

		public string Name { get; set; }

		public IList<CalendarPerson> PeopleInFilter { get; set; }

		public int SortOrder { get; set; }

		public Guid TeamGuid { get; set; }

		public bool IsPinned { get; set; }

		public Guid UserGuid { get; set; }
	}
}
