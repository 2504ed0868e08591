// Stand-in for the Belbenix web service: contact search, contact details and profile pictures.
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using Belbenix.Mobile.ApplicationObjects;
using Belbenix.Mobile.ApplicationObjects.People;
using Belbenix.Mobile.DomainObjects.People;

namespace Belbenix.WebService.StandIn
{
    public sealed partial class StandIn
    {
        private void MapPeople()
        {
            On("GET", "Contacts", (c, a) => Search(c.Query("query") ?? "", c.Query("maxResults")));
            On("GET", "Contacts/*", (c, a) =>
            {
                var person = PersonOf(ParseGuid(a[0]));
                return new ContactDetailsData { Person = person.Person, ContactDetails = person.ContactDetails };
            });
            On("GET", "People/*/ProfilePicture", (c, a) => Picture(c, PersonOf(ParseGuid(a[0]))));
        }

        /// <summary>
        /// The people whose name holds the query, case aside, by sortable name; maxResults limits
        /// the matches but not their total.
        /// </summary>
        private object Search(string query, string maxResults)
        {
            var matches = _seed.People.Select(p => p.Person)
                .Where(p => p.FormattedName.Contains(query, StringComparison.OrdinalIgnoreCase))
                .OrderBy(p => p.SortableName, StringComparer.OrdinalIgnoreCase).ToList();
            var limit = maxResults == null ? matches.Count : int.Parse(maxResults, CultureInfo.InvariantCulture);
            return new SearchResult<Person> { Matches = matches.Take(limit).ToList(), TotalMatches = matches.Count };
        }

        /// <summary>
        /// The picture with an ETag made from its bytes; 304 when If-None-Match holds that ETag.
        /// </summary>
        private object Picture(Call call, SeedPerson person)
        {
            if (person.Picture == null)
                throw new Fault(404, "not_found", string.Format("{0} has no profile picture", person.Person.FormattedName));
            var eTag = "\"" + Convert.ToHexString(SHA256.HashData(person.Picture)).Substring(0, 16) + "\"";
            var reply = new Reply();
            reply.Headers["ETag"] = eTag;
            if ((call.Header("If-None-Match") ?? "").Split(',').Any(t => t.Trim() == eTag))
                reply.Status = 304;
            else
            {
                reply.Content = person.Picture;
                reply.ContentType = "image/png";
            }
            return reply;
        }
    }
}
