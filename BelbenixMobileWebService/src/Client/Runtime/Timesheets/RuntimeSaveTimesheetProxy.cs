/*
 * Prepares the POST to SaveTimesheet/{InstanceGuid}/{TaskGuid}. Both workflow Guids go in the path
 * rather than in the x-cez-wf header, and only the nested PersonTimesheet is sent as the body.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.ApplicationObjects.Timesheets;
using Belbenix.Mobile.Webservice.Client.Timesheets;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Timesheets
{
    public class RuntimeSaveTimesheetProxy : RuntimeProxy<SaveTimesheetParameter, SavePersonTimesheetPayload>, ISaveTimesheetProxy
    {
        public RuntimeSaveTimesheetProxy(WebServiceContext context) : base(context)
        {
        }

        protected override async  Task<HttpRequestMessage> PrepareRequestAsync(SaveTimesheetParameter parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "SaveTimesheet", parameter.InstanceGuid, parameter.TaskGuid);
            var request = await rb.CreateRequestAsync(Context);
            // Replaces the empty body that CreateRequestAsync attaches to POSTs.
            request.Content = CreateJsonContent(parameter.PersonTimesheet);

            return request;
        }
    }
}
