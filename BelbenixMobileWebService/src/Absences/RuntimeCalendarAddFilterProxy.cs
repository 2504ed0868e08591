using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects.Calendar;
using Belbenix.Mobile.Webservice.Client.Calendar;

using DM = Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to add a calendar filter.
    /// </summary>
    public sealed class RuntimeCalendarAddFilterProxy : RuntimeProxy<CalendarAddFilterParameter, CalendarAddFilterPayload>, ICalendarAddFilterProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeCalendarAddFilterProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeCalendarAddFilterProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override async Task<HttpRequestMessage> PrepareRequestAsync(CalendarAddFilterParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an calendar json representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Post, "addFilter");

            // The filter is copied field by field from the parameter. A member not listed here is
            // not sent. If the person calendar filter is null, this throws before any request is
            // built.
            var entity = new DM.CalendarFilter()
            {
                FilterGuid = parameter.PersonCalendarFilter.FilterGuid,
                FilterTypeCode = parameter.PersonCalendarFilter.FilterTypeCode,
                HasOwner = parameter.PersonCalendarFilter.HasOwner,
                IsIncluded = parameter.PersonCalendarFilter.IsIncluded,
                Name = parameter.PersonCalendarFilter.Name,
                PeopleInFilter = parameter.PersonCalendarFilter.PeopleInFilter,
                SortOrder = parameter.PersonCalendarFilter.SortOrder,
                TeamGuid = parameter.PersonCalendarFilter.TeamGuid,
                IsPinned = parameter.PersonCalendarFilter.IsPinned,
                UserGuid = parameter.PersonCalendarFilter.UserGuid
            };

            // The body can only be attached after the builder has produced the message, which is
            // why it is created first and then awaited.
            HttpRequestMessage message = await builder.CreateRequestAsync(Context);
            // The JSON body replaces any content the builder may have set. Apart from the route,
            // this request is the same as the save-filter one.
            message.Content = CreateJsonContent(entity);

            return message;
        }
    }
}
