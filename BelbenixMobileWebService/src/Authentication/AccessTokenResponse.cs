using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Belbenix.Mobile.WebService.Authentication
{
    /// <summary>
    /// Provides the access token response.
    /// </summary>
    [DataContract]
    public class AccessTokenResponse
    {
        /// <summary>
        /// Member names follow the OAuth2 token response field names through the DataMember Name
        /// values.
        /// </summary>
        private readonly string _accessToken;
        /// <summary>
        /// Nullable because the expires_in field may be absent from the response.
        /// </summary>
        private readonly int? _expiresIn;
        private readonly string _refreshToken;
        private readonly string _tokenType;

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessTokenResponse"/> class.
        /// </summary>
        /// <param name="accessToken">The access token.</param>
        /// <param name="tokenType">Type of the token.</param>
        /// <param name="expiresIn">The expires in.</param>
        /// <param name="refreshToken">The refresh token.</param>
        public AccessTokenResponse(string accessToken, string tokenType, int? expiresIn, string refreshToken)
        {
            // The values are stored as received and are not checked here.
            _accessToken = accessToken;
            _tokenType = tokenType;
            _expiresIn = expiresIn;
            _refreshToken = refreshToken;
        }

        /// <summary>
        /// Gets the access token.
        /// </summary>
        /// <value>The access token.</value>
        [DataMember(Name = "access_token")]
        public string AccessToken
        {
            get { return _accessToken; }
        }

        /// <summary>
        /// Gets the expires in.
        /// </summary>
        /// <value>The expires in.</value>
        [DataMember(Name = "expires_in")]
        public int? ExpiresIn
        {
            get { return _expiresIn; }
        }

        /// <summary>
        /// Gets the refresh token.
        /// </summary>
        /// <value>The refresh token.</value>
        [DataMember(Name = "refresh_token")]
        public string RefreshToken
        {
            get { return _refreshToken; }
        }

        /// <summary>
        /// Gets the type of the token.
        /// </summary>
        /// <value>The type of the token.</value>
        [DataMember(Name = "token_type")]
        public string TokenType
        {
            get { return _tokenType; }
        }
    }
}
