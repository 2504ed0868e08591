using Belbenix.Mobile.DomainObjects.Clocking;
using System;

namespace Belbenix.Mobile.WebService.Client.Contracts.Clocking
{
    /// <summary>
    /// Proxy that gets a person's open clock record.
    /// </summary>
    public interface IClockingExistingRecordProxy : IProxy<Guid, ClockInClockOutDetails>
    {
    }
}
