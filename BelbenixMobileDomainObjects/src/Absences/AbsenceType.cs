/*
 * Pairs an absence type's identifier with its display name.
 */
using System;

namespace Belbenix.Mobile.DomainObjects.Absences
{
    public class AbsenceType
    {
        public Guid AbsenceTypeGuid { get; set; }
        
        public string AbsenceTypeName { get; set; }
    }
}
