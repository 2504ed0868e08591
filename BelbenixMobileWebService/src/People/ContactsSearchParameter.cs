using System.Runtime.Serialization;

namespace Belbenix.Mobile.WebService.People
{
    /// <summary>
    /// Provides the criteria to use when performing a search for contacts.
    /// </summary>
    [DataContract]
    public class ContactsSearchParameter
    {
        /// <summary>
        /// The limit is passed through unchecked, so zero or negative values reach the service
        /// unchanged.
        /// </summary>
        private readonly int _maxResults;
        private readonly string _query;

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactsSearchParameter"/> class.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="maxResults">The max results.</param>
        public ContactsSearchParameter(string query, int maxResults)
        {
            // The query is stored as given, with no trimming or null check.
            _query = query;
            _maxResults = maxResults;
        }

        /// <summary>
        /// Gets the maximum number of results to return.
        /// </summary>
        /// <value>The maximum number of results.</value>
        [DataMember]
        public int MaxResults
        {
            get { return _maxResults; }
        }

        /// <summary>
        /// Gets the query string.
        /// </summary>
        /// <value>The query string.</value>
        [DataMember]
        public string Query
        {
            get { return _query; }
        }
    }
}
