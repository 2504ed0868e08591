using System.Net.Http;
using System.Threading.Tasks;

using Belbenix.Mobile.ApplicationObjects;

namespace Belbenix.Mobile.WebService.Absences
{
    /// <summary>
    /// Web service proxy used to satisfy Absence Request Invoke Action requests.
    /// </summary>
    public sealed class RuntimeAbsenceRequestInvokeActionProxy : RuntimeProxy<AbsenceRequestInvokeActionParameter, GenericResult>, IAbsenceRequestInvokeActionProxy
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="RuntimeAbsenceRequestInvokeActionProxy"/> class.
        /// </summary>
        /// <param name="context">The context to use when interacting with the web service.</param>
        public RuntimeAbsenceRequestInvokeActionProxy(WebServiceContext context)
            : base(context)
        {

        }

        #endregion Construction

        /// <summary>
        /// Prepares the request message.
        /// </summary>
        /// <param name="parameter">The parameter to be used by the proxy when preparing the request.</param>
        /// <returns>A task, when complete, produces an http request message.</returns>
        protected override Task<HttpRequestMessage> PrepareRequestAsync(AbsenceRequestInvokeActionParameter parameter)
        {
            //Preconditions:
            // N/A - we simply don't know what we're going to get here - basically an Absence JSON representation
            //

            RequestBuilder builder = new RequestBuilder(HttpMethod.Post, "AbsenceRequest", parameter.InstanceGuid, parameter.TaskGuid, "Action", parameter.ActionCode);
            // Prompt responses are attached before the request is created, so whatever the builder
            // does with them is part of the message it produces. The request has no body. The
            // action itself is chosen only by the action code in the path after "Action".
            builder.SetPromptResponses(parameter.PromptResponses);
            // The builder's task is returned without awaiting, so any failure in building the
            // request surfaces to the caller through that task.
            return builder.CreateRequestAsync(Context);
        }
    }
}
