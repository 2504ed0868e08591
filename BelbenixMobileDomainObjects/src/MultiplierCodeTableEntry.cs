/*
 * A lookup entry like CodeTableEntry that also carries a decimal Multiplier, matching the
 * Multiplier, MultiplierGuid and MultiplierDescription fields on Toil.
 */
using System;

namespace Belbenix.Mobile.DomainObjects
{
	public class MultiplierCodeTableEntry
	{
		public string Description { get; set; }

		public Guid Guid { get; set; }

		public decimal Multiplier { get; set; }
	}
}
