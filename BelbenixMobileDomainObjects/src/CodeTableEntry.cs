/*
 * One lookup entry: a description keyed by its identifier.
 */
using System;

namespace Belbenix.Mobile.DomainObjects
{
	public class CodeTableEntry
	{
		public string Description { get; set; }

		public Guid Guid { get; set; }
	}
}
