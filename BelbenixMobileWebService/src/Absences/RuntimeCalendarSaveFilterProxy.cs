using System.Net.Http;
using System.Threading.Tasks;


using Belbenix.Mobile.ApplicationObjects.Calendar;
using Belbenix.Mobile.Webservice.Client.Calendar;

using DM = Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to save a calendar filter.
    /// </summary>
    public sealed class RuntimeCalendarSaveFilterProxy : RuntimeProxy<CalendarSaveFilterParameter, CalendarSaveFilterPayload>, ICalendarSaveFilterProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeCalendarSaveFilterProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeCalendarSaveFilterProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override async Task<HttpRequestMessage> PrepareRequestAsync(CalendarSaveFilterParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an calendar json representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Post, "saveFilter");

            // The field mapping matches the add-filter proxy exactly, and only the "saveFilter"
            // route differs. A field added to the filter must be added in both places. A null
            // person calendar filter throws here.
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

            // The message has to exist before the body is attached, so it is built and awaited
            // first.
            HttpRequestMessage message = await builder.CreateRequestAsync(Context);
            // Any content the builder may have set is replaced by this JSON body.
            message.Content = CreateJsonContent(entity);

            return message;

        }
    }
}
