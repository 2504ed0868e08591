using System;
using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects.Absences;

using DM = Belbenix.Mobile.DomainObjects.Absences;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to satisfy Absence Request Save Times requests.
    /// </summary>
    public sealed class RuntimeAbsenceRequestSaveTimesProxy : RuntimeProxy<AbsenceRequestSaveParameter, AbsenceRequestData>, IAbsenceRequestSaveTimesProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeAbsenceRequestSaveTimesProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeAbsenceRequestSaveTimesProxy(WebServiceContext context)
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

            RequestBuilder builder = new RequestBuilder(HttpMethod.Post, "AbsenceRequest", parameter.InstanceGuid, parameter.TaskGuid, "Absence", parameter.SubjectGuid, "Times");
            // The path is the same as for a plain save but ends in "Times". Prompt responses are
            // set before the message is built, as in the other save.
            builder.SetPromptResponses(parameter.PromptResponses);
            HttpRequestMessage message = await builder.CreateRequestAsync(Context);

            // Only the identity, the update count and the time fields are sent. Every other member
            // of the absence stays at its default in the body.
            var entity = new DM.Absence()
            {
                AbsenceGuid = parameter.Absence.AbsenceGuid,
                EndTime = SpecifyUtc(parameter.Absence.EndTime),
                StartTime = SpecifyUtc(parameter.Absence.StartTime),
                UpdateCount = parameter.Absence.UpdateCount,

                AMStartTime = SpecifyUtc(parameter.Absence.AMStartTime),
                AMEndTime = SpecifyUtc(parameter.Absence.AMEndTime),
                PMStartTime = SpecifyUtc(parameter.Absence.PMStartTime),
                PMEndTime = SpecifyUtc(parameter.Absence.PMEndTime),
            };

            message.Content = CreateJsonContent(entity);
            return message;
        }

        /// <summary>
        /// A null value stays null, so a time that is not given goes out as null rather than as a
        /// default date.
        /// </summary>
        private static Nullable<DateTime> SpecifyUtc(Nullable<DateTime> value)
        {
            if (value.HasValue)
            {
                // Only the kind changes to UTC. The ticks stay the same, so 08:30 local becomes
                // 08:30 UTC and is not shifted by the offset.
                return DateTime.SpecifyKind(value.Value, DateTimeKind.Utc);
            }
            else
            {
                return null;
            }
        }
    }
}
