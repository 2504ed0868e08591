using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to get Calendar Entry Data.
    /// </summary>
    public sealed class RuntimeCalendarGetDataProxy : RuntimeProxy<CalendarGetDataParameter, IList<CalendarEntry>>, ICalendarGetDataProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeCalendarGetDataProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeCalendarGetDataProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override Task<HttpRequestMessage> PrepareRequestAsync(CalendarGetDataParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an calendar JSON representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Get, "Calendar");
            // Both dates are passed as ISO 8601 query parameters in this order. Nothing here
            // checks that the start date comes before the end date.
            builder.AppendParameter("startDate", parameter.StartDate.ToISO8601());
            builder.AppendParameter("endDate", parameter.EndDate.ToISO8601());
            return builder.CreateRequestAsync(Context);
        }
    }
}
