/*
 * Prepares a POST that requests a ClockInClockOutPlan. The same Guid is used twice: once as a path
 * segment after Clocking/GetPersonPlanWithoutVerification, and once as the body built by
 * CreateJsonContent.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.DomainObjects.Clocking;
using Belbenix.Mobile.Webservice.Client.Clocking;
using Belbenix.Mobile.WebService;

namespace Belbenix.Mobile.Webservice.Client.Runtime.Clocking
{
    public class RuntimeGetPersonPlanWithoutVerificationProxy
        : RuntimeProxy<Guid, ClockInClockOutPlan>, IGetPersonPlanWithoutVerificationProxy
    {
        public RuntimeGetPersonPlanWithoutVerificationProxy
            (
                WebServiceContext context
            ) : base(context)
        {
        }

        protected override async Task<HttpRequestMessage> PrepareRequestAsync(Guid parameter)
        {
            var rb = new RequestBuilder(HttpMethod.Post, "Clocking/GetPersonPlanWithoutVerification", parameter);
            HttpRequestMessage request = await rb.CreateRequestAsync(Context);
            // Replaces the empty body that CreateRequestAsync sets on POST requests.
            request.Content = CreateJsonContent(parameter);

            return request;
        }
    }
}
