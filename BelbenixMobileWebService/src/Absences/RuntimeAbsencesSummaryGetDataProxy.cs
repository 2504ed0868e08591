using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to get Absences Summary Data.
    /// </summary>
    public sealed class RuntimeAbsencesSummaryGetDataProxy : RuntimeProxy<AbsencesSummaryGetDataParameter, AbsencesSummaryData>, IAbsencesSummaryGetDataProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeAbsencesSummaryGetDataProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeAbsencesSummaryGetDataProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsencesSummaryGetDataParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an absences balance JSON representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Get, "Absences", "Summary", parameter.PersonGuid);
            // This is a GET that uses only the person guid from the parameter, so the request has
            // no body. The task is passed straight through.
            return builder.CreateRequestAsync(Context);
        }
    }
}
