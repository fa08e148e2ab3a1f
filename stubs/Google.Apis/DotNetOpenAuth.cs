// Stands in for DotNetOpenAuth's OAuth2 client classes (DotNetOpenAuth.OAuth2) and its protocol
// exception (DotNetOpenAuth.Messaging): the authorization state, the authorization server's
// description and the client base that refreshes access tokens.
using System;
using System.Collections.Generic;
using Google.Apis.Authentication.OAuth2;

namespace DotNetOpenAuth.Messaging
{
    /// <summary>Raised when the authorization server refuses a code or a refresh token.</summary>
    public class ProtocolException : Exception
    {
        public ProtocolException(string message) : base(message)
        {
        }
    }
}

namespace DotNetOpenAuth.OAuth2
{
    public interface IAuthorizationState
    {
        string AccessToken { get; set; }
        string RefreshToken { get; set; }
        DateTime? AccessTokenExpirationUtc { get; set; }
        DateTime? AccessTokenIssueDateUtc { get; set; }
        Uri Callback { get; set; }
        HashSet<string> Scope { get; }
    }

    public class AuthorizationState : IAuthorizationState
    {
        public AuthorizationState(IEnumerable<string> scopes = null)
        {
            Scope = new HashSet<string>(scopes ?? new string[0]);
        }

        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime? AccessTokenExpirationUtc { get; set; }
        public DateTime? AccessTokenIssueDateUtc { get; set; }
        public Uri Callback { get; set; }
        public HashSet<string> Scope { get; }
    }

    public class AuthorizationServerDescription
    {
        public Uri AuthorizationEndpoint { get; set; }
        public Uri TokenEndpoint { get; set; }
    }

    public abstract class ClientBase
    {
        protected ClientBase(AuthorizationServerDescription authorizationServer)
        {
            if (authorizationServer == null)
                throw new ArgumentNullException("authorizationServer");
            AuthorizationServer = authorizationServer;
        }

        public AuthorizationServerDescription AuthorizationServer { get; }
        public string ClientIdentifier { get; set; }
        public string ClientSecret { get; set; }

        /// <summary>
        /// Gets a new access token for the state's refresh token: false when the state has none;
        /// a refresh token the server does not know throws ProtocolException.
        /// </summary>
        public bool RefreshToken(IAuthorizationState authorization)
        {
            if (authorization == null)
                throw new ArgumentNullException("authorization");
            if (string.IsNullOrEmpty(authorization.RefreshToken))
                return false;
            TokenServer.Refresh(authorization);
            return true;
        }
    }
}
