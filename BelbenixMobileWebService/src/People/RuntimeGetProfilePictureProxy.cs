/*
 * Downloads a person's profile picture with a conditional GET. A cached ETag is sent as
 * If-None-Match. A 304 response maps to a result that carries the same ETag and no picture, and a
 * 404 maps to an empty result, so neither counts as an error. A successful response yields the
 * picture bytes and the server's ETag. Every other error status is handed to the base class.
 */
using Belbenix.Mobile.WebService.Client.Contracts.People;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Belbenix.Mobile.WebService.People
{
	/// <summary>
	/// Runtime proxy for getting a person's profile picture.
	/// </summary>
	public sealed class RuntimeGetProfilePictureProxy : RuntimeProxy<GetProfilePictureParameter, GetProfilePictureResult>, IGetProfilePictureProxy
	{
		#region Constructors

		public RuntimeGetProfilePictureProxy(WebServiceContext context)
			: base(context)
		{
		}

		#endregion

		#region Methods

		protected override async Task<HttpRequestMessage> PrepareRequestAsync(GetProfilePictureParameter parameter)
		{
			var request = new RequestBuilder(HttpMethod.Get, "People", parameter.PersonGuid, "ProfilePicture");
			var httpRequestMessage = await request.CreateRequestAsync(Context).ConfigureAwait(false);
			// ParseAdd expects a valid entity tag including its quotes, such as "abc" in quotes or
			// W/"abc". A malformed value throws FormatException.
			if (!string.IsNullOrEmpty(parameter.ETag))
				httpRequestMessage.Headers.IfNoneMatch.ParseAdd(parameter.ETag);
			return httpRequestMessage;
		}

		/// <summary>
		/// The status is checked before the base handling, and retryCount is only passed through to
		/// the base class.
		/// </summary>
		protected override Task<GetProfilePictureResult> ProcessErrorResponseAsync(HttpResponseMessage response, GetProfilePictureParameter parameter, CancellationToken cancellationToken, int retryCount)
		{
			switch (response.StatusCode)
			{
				case HttpStatusCode.NotFound:
					// Both Picture and ETag stay unset in this result.
					return Task.FromResult(new GetProfilePictureResult());

				case HttpStatusCode.NotModified:
					// The caller's own ETag comes back with no picture, so the caller can keep the
					// copy it already has.
					return Task.FromResult(new GetProfilePictureResult { ETag = parameter.ETag });
			}
			// Every status other than 404 and 304 follows the base class's error handling.
			return base.ProcessErrorResponseAsync(response, parameter, cancellationToken, retryCount);
		}

		protected override async Task<GetProfilePictureResult> ProcessSuccessfulResponseAsync(HttpResponseMessage response, GetProfilePictureParameter parameter)
		{
			var result = new GetProfilePictureResult();
			// EntityTagHeaderValue.ToString keeps the quotes and any W/ prefix. The stored value
			// can therefore be sent back unchanged through ParseAdd on the next call.
			var eTag = response.Headers.ETag;
			if (eTag != null)
				result.ETag = eTag.ToString();
			if (response.Content != null)
			{
				// An empty body gives a zero-length array, not null.
				result.Picture = await response.Content.ReadAsByteArrayAsync();
			}

			return result;
		}

		#endregion
	}
}
