using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Belbenix.Mobile.WebService.Authentication;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Belbenix.Mobile.WebService
{
    /// <summary>
    /// Reads JSON bodies and errors from the web service's responses; the app also reads a
    /// refused sign-in with them.
    /// </summary>
    public static class WebServiceUtilities
    {
        /// <summary>
        /// The standard OAuth2 error codes, such as "invalid_grant" for InvalidGrant.
        /// </summary>
        private static readonly Dictionary<string, OAuth2Error> OAuth2ErrorCodes = new Dictionary<string, OAuth2Error>
        {
            { "access_denied", OAuth2Error.AccessDenied },
            { "insufficient_scope", OAuth2Error.InsufficientScope },
            { "invalid_client", OAuth2Error.InvalidClient },
            { "invalid_grant", OAuth2Error.InvalidGrant },
            { "invalid_request", OAuth2Error.InvalidRequest },
            { "invalid_scope", OAuth2Error.InvalidScope },
            { "invalid_token", OAuth2Error.InvalidToken },
            { "server_error", OAuth2Error.ServerError },
            { "temporarily_unavailable", OAuth2Error.TemporarilyUnavailable },
            { "unauthorized_client", OAuth2Error.UnauthorizedClient },
            { "unsupported_grant_type", OAuth2Error.UnsupportedGrantType },
            { "unsupported_response_type", OAuth2Error.UnsupportedResponseType },
        };

        public static async Task<JObject> GetJsonFromResponseAsync(HttpResponseMessage response)
        {
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return JObject.Parse(text);
        }

        public static async Task<T> DeserializeJsonFromResponseAsync<T>(HttpResponseMessage response)
        {
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return JsonConvert.DeserializeObject<T>(text);
        }

        /// <summary>
        /// Reads the error body {"error": …, "error_description": …}; a body that is not one gives
        /// the HTTP status code as the error code and its reason phrase as the description.
        /// </summary>
        public static async Task<WebServiceError> GetErrorAsync(HttpResponseMessage response)
        {
            var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            try
            {
                var json = string.IsNullOrEmpty(text) ? null : JToken.Parse(text) as JObject;
                if (json != null && json["error"] != null)
                    return new WebServiceError((string)json["error"], (string)json["error_description"]);
            }
            catch (JsonException)
            {
            }
            return new WebServiceError(((int)response.StatusCode).ToString(CultureInfo.InvariantCulture), response.ReasonPhrase);
        }

        /// <summary>
        /// A Timeout of 0 in the context means the 30 s default; any other value is in
        /// milliseconds, e.g. 5000 gives 5 s.
        /// </summary>
        internal static TimeSpan GetTimeout(WebServiceContext context)
        {
            return context.Timeout == 0 ? TimeSpan.FromSeconds(30) : TimeSpan.FromMilliseconds(context.Timeout);
        }

        public static bool TryParseOAuth2Error(string errorCode, out OAuth2Error oAuth2Error)
        {
            if (errorCode != null)
                return OAuth2ErrorCodes.TryGetValue(errorCode, out oAuth2Error);
            oAuth2Error = default(OAuth2Error);
            return false;
        }
    }
}
