/*
 * Assembles HttpRequestMessage objects for the web service proxies. A caller supplies a method and
 * path pieces, may add query parameters, workflow Guids or prompt responses, and then calls
 * CreateRequestAsync. That call resolves the version prefix, path and query against the context's
 * endpoint and attaches the bearer token and any extra headers. State is read at call time, so
 * changes made afterwards affect only later requests.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Belbenix.Mobile.WebService.Authentication;

namespace Belbenix.Mobile.WebService
{
    internal class RequestBuilder
    {
        private static readonly string VersionPath = "v" + ApiVersion.TargetApiVersion + "/";
        private const string WorkflowHeaderName = "x-cez-wf";
        private const string PromptResponsePrefix = "x-cez-prompt-";

        private bool _includeWorkflowHeader;
        private System.Guid _instanceGuid;
        private StringBuilder _queryStringBuilder;

        private readonly HttpMethod _method;
        private System.Collections.Generic.Dictionary<string, string> _promptResponses;
        private readonly string _resourcePath;
        private System.Guid _taskGuid;
        private bool _isAuthenticated = true;

        /// <summary>
        /// Components are joined with '/' using each one's ToString, so ("Clocking", "ClockInSelf")
        /// gives Clocking/ClockInSelf. Nothing is escaped, and a null component becomes an empty
        /// segment.
        /// </summary>
        public RequestBuilder(HttpMethod method, params object[] resourcePathComponents)
        {
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }

            _method = method;
            _resourcePath = String.Join("/", resourcePathComponents);
        }

        /// <summary>
        /// Defaults to true; false makes CreateRequestAsync skip the token lookup and send no
        /// Authorization header.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return _isAuthenticated; }
            set { _isAuthenticated = value; }
        }

        public HttpMethod Method
        {
            get { return _method; }
        }

        public string ResourcePath
        {
            get { return _resourcePath; }
        }

        public string QueryString
        {
            get
            {
                if (_queryStringBuilder != null)
                {
                    return _queryStringBuilder.ToString();
                }
                return null;
            }
        }

        public void AppendParameter(string name, string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            // The first parameter opens the query with '?' and later ones are joined with '&'. For
            // example, ("a b", "x&y") then ("n", "1") gives ?a%20b=x%26y&n=1.
            if (_queryStringBuilder == null)
            {
                _queryStringBuilder = new StringBuilder();
                _queryStringBuilder.Append('?');
            }
            else
            {
                _queryStringBuilder.Append('&');
            }

            _queryStringBuilder.Append(Uri.EscapeDataString(name));
            _queryStringBuilder.Append('=');
            _queryStringBuilder.Append(Uri.EscapeDataString(value));
        }

        public async Task<HttpRequestMessage> CreateRequestAsync(WebServiceContext context)
        {
            // Resolved against context.Endpoint by the standard relative-URI rules, so the
            // endpoint's trailing slash decides whether its last segment is kept.
            var uri = new Uri(context.Endpoint, VersionPath + ResourcePath + QueryString);
            var request = new HttpRequestMessage(_method, uri);

            if (_isAuthenticated)
            {
                // A null token stops the build with AuthenticationRequiredException before any
                // header is set; ConfigureAwait(false) lets the rest run off the caller's context.
                string token = await context.TokenProvider.GetTokenAsync().ConfigureAwait(false);
                if (token == null)
                {
                    throw new AuthenticationRequiredException(
                        String.Format("No access token available to authenticated request to {0}", uri)
                    );
                }
                request.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("bearer", token);
            }

            if (_includeWorkflowHeader)
            {
                // The value is {instance}/{task} in default Guid format, and the header is present
                // only after SetWorkflowGuids.
                request.Headers.Add(WorkflowHeaderName, String.Format("{0}/{1}", _instanceGuid, _taskGuid));
            }
            if (_promptResponses != null)
            {
                foreach (var pair in _promptResponses)
                {
                    // Each stored response becomes a header named x-cez-prompt- plus its key.
                    request.Headers.Add(PromptResponsePrefix + pair.Key, pair.Value);
                }
            }
            // Every POST gets an empty string body, which proxies that send data overwrite
            // afterwards; GET requests get no content.
            if (_method.Equals(HttpMethod.Post))
            {
                request.Content = new StringContent("");
            }
            return request;
        }

        /// <summary>
        /// Creates the dictionary lazily with ordinal case-insensitive keys, so setting a key again
        /// in any casing replaces the earlier value.
        /// </summary>
        public void SetPromptResponse(string key, string value)
        {
            if (_promptResponses == null)
            {
                _promptResponses = new System.Collections.Generic.Dictionary<string, string>(
                    StringComparer.OrdinalIgnoreCase
                    );
            }
            _promptResponses[key] = value;
        }

        /// <summary>
        /// A null dictionary is ignored; entries are applied in enumeration order, so a later key
        /// that differs only in case wins.
        /// </summary>
        public void SetPromptResponses(System.Collections.Generic.IDictionary<string, string> responses)
        {
            if (responses != null)
            {
                foreach (var pair in responses)
                {
                    SetPromptResponse(pair.Key, pair.Value);
                }
            }
        }

        public void SetWorkflowGuids(System.Guid instanceGuid, System.Guid taskGuid)
        {
            _includeWorkflowHeader = true;
            _instanceGuid = instanceGuid;
            _taskGuid = taskGuid;
        }
    }
}
