/*
 * Holds the search matches of any type together with the total number found.
 */
using Belbenix.Mobile.ApplicationObjects.Absences.Serialization;
using Belbenix.Mobile.DomainObjects;
using Belbenix.Mobile.DomainObjects.Absences;
using Belbenix.Mobile.DomainObjects.People;
using Belbenix.Mobile.DomainObjects.Toil;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects
{
    public class SearchResult<T>
    {
        public IList<T> Matches { get; set; }
        /// <summary>
        /// Set independently of Matches, so nothing here keeps it equal to Matches.Count.
        /// </summary>
        public int TotalMatches { get; set; }
    }
}
