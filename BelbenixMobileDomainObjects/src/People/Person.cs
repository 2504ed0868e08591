/*
 * Summarises one person for display and sorting with formatted and sortable names and gender. It
 * holds the org unit and the position, each as a code plus a readable name.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.People
{
	public class Person
	{

		public string FormattedName { get; set; }
		public string GenderCode { get; set; }
		public string GenderDescription { get; set; }

		public string OrgUnitCode { get; set; }
		public string OrgUnitName { get; set; }

		public Guid PersonGuid { get; set; }

		public string PositionCode { get; set; }

		public string PositionTitle { get; set; }

		public string SortableName { get; set; }
	}
}
