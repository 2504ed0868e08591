using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to get calendar filter data.
    /// </summary>
    public sealed class RuntimeCalendarGetFiltersProxy : RuntimeProxy<object, CalendarGetFiltersPayload>, ICalendarGetFiltersProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeCalendarGetFiltersProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeCalendarGetFiltersProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override Task<HttpRequestMessage> PrepareRequestAsync(object parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an calendar json representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Get, "getFilter");
            // The parameter is never read, so a null value is allowed. This is a bare GET to
            // "getFilter" with no query and no body.
            return builder.CreateRequestAsync(Context);
        }
    }
}
