using System;
using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects.Absences;

using DM = Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to satisfy Absence Request Save requests.
    /// </summary>
    public sealed class RuntimeAbsenceRequestSaveProxy : RuntimeProxy<AbsenceRequestSaveParameter, AbsenceRequestData>, IAbsenceRequestSaveProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeAbsenceRequestSaveProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeAbsenceRequestSaveProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction


        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override async Task<HttpRequestMessage> PrepareRequestAsync(AbsenceRequestSaveParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an Absence JSON representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Post, "AbsenceRequest", parameter.InstanceGuid, parameter.TaskGuid, "Absence", parameter.SubjectGuid);
            // The prompt responses go to the builder before the message exists. The JSON body is
            // attached afterwards, so the builder never sees it.
            builder.SetPromptResponses(parameter.PromptResponses);
            // The message has to be awaited here because the body is set on it after it has been
            // built.
            HttpRequestMessage message = await builder.CreateRequestAsync(Context);

            // Only the fields listed here are sent. Any other member of the absence is left at its
            // default in the body. Both dates are sent with their kind marked as UTC without being
            // converted, so a local 09:00 value still reads 09:00 but is labelled UTC.
            var entity = new DM.Absence()
            {
                AbsenceGuid = parameter.Absence.AbsenceGuid,
                AbsencePlanGuid = parameter.Absence.AbsencePlanGuid,
                EndDate = DateTime.SpecifyKind(parameter.Absence.EndDate, System.DateTimeKind.Utc),
                EndTimeOfDay = parameter.Absence.EndTimeOfDay,
                Notes = parameter.Absence.Notes,
                TimeTaken = parameter.Absence.TimeTaken,
                ReasonGuid = parameter.Absence.ReasonGuid,
                StartDate = DateTime.SpecifyKind(parameter.Absence.StartDate, System.DateTimeKind.Utc),
                StartTimeOfDay = parameter.Absence.StartTimeOfDay,
                UpdateCount = parameter.Absence.UpdateCount,
                IgnoreToil = parameter.Absence.IgnoreToil
            };

            // This replaces any content the builder may have set on the message.
            message.Content = CreateJsonContent(entity);
            return message;
        }
    }
}
