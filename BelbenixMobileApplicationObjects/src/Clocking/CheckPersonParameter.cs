/*
 * Identifies a person for a check by code with its numeric code type, and by Guid.
 */
using System;

namespace Belbenix.Mobile.ApplicationObjects.Clocking
{
    public class CheckPersonParameter
    {
        public string PersonCode { get; set; }
        public int CodeType { get; set; }
        public Guid PersonGuid { get; set; }
    }
}
