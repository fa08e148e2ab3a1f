// Stands in for the Google APIs client's OAuth2 classes (Google.Apis.Authentication.OAuth2 and
// its DotNetOpenAuth namespace): the authenticator a service is given, Google's authorization
// server description and the native application client. Google's authorization server is
// played in the process: the authorization code and refresh token it accepts are the ones the
// GoogleAnalytics.Data file lists.
using System;
using System.Collections.Generic;
using DotNetOpenAuth.Messaging;
using DotNetOpenAuth.OAuth2;
using Google.Apis.Authentication;
using Source = GoogleAnalytics.Data;

namespace Google.Apis.Authentication.OAuth2
{
    /// <summary>
    /// Asks its provider for an authorization the first time a request needs one (and again while
    /// the provider gives none), and refreshes the access token once it has expired.
    /// </summary>
    public class OAuth2Authenticator<TClient> : IAuthenticator where TClient : ClientBase
    {
        private readonly Func<TClient, IAuthorizationState> authProvider;

        public OAuth2Authenticator(TClient tokenProvider, Func<TClient, IAuthorizationState> authProvider)
        {
            if (tokenProvider == null)
                throw new ArgumentNullException("tokenProvider");
            if (authProvider == null)
                throw new ArgumentNullException("authProvider");
            Client = tokenProvider;
            this.authProvider = authProvider;
        }

        public TClient Client { get; }

        /// <summary>The provider's authorization, null until one is loaded.</summary>
        public IAuthorizationState State { get; private set; }

        public void LoadAccessToken()
        {
            if (State == null)
                State = authProvider(Client);
            if (State != null && !string.IsNullOrEmpty(State.RefreshToken)
                && (string.IsNullOrEmpty(State.AccessToken) || State.AccessTokenExpirationUtc <= DateTime.UtcNow))
                Client.RefreshToken(State);
        }

        public string GetAccessToken()
        {
            LoadAccessToken();
            return State == null ? null : State.AccessToken;
        }
    }

    public static class GoogleAuthenticationServer
    {
        public static AuthorizationServerDescription Description
        {
            get
            {
                return new AuthorizationServerDescription
                {
                    AuthorizationEndpoint = new Uri("https://accounts.google.com/o/oauth2/auth"),
                    TokenEndpoint = new Uri("https://accounts.google.com/o/oauth2/token")
                };
            }
        }
    }

    /// <summary>
    /// Google's authorization server as played here: it exchanges the data file's authorization
    /// code, refreshes with the data file's refresh token, and issues access tokens for an hour.
    /// </summary>
    internal static class TokenServer
    {
        private static readonly Dictionary<string, DateTime> Issued = new Dictionary<string, DateTime>();

        internal static void Exchange(string code, IAuthorizationState state)
        {
            Source.AnalyticsData data = Source.AnalyticsData.FromEnvironment();
            if (string.IsNullOrEmpty(code) || code != data.AuthorizationCode)
                throw new ProtocolException("invalid_grant: the authorization code is not valid.");
            state.RefreshToken = data.RefreshToken;
            Issue(state);
        }

        internal static void Refresh(IAuthorizationState state)
        {
            Source.AnalyticsData data = Source.AnalyticsData.FromEnvironment();
            if (string.IsNullOrEmpty(data.RefreshToken) || state.RefreshToken != data.RefreshToken)
                throw new ProtocolException("invalid_grant: the refresh token is not valid.");
            Issue(state);
        }

        internal static bool IsValid(string accessToken)
        {
            DateTime expires;
            lock (Issued)
                return accessToken != null && Issued.TryGetValue(accessToken, out expires) && expires > DateTime.UtcNow;
        }

        private static void Issue(IAuthorizationState state)
        {
            DateTime now = DateTime.UtcNow;
            state.AccessToken = "access-" + Guid.NewGuid().ToString("N");
            state.AccessTokenIssueDateUtc = now;
            state.AccessTokenExpirationUtc = now.AddHours(1);
            lock (Issued)
                Issued[state.AccessToken] = state.AccessTokenExpirationUtc.Value;
        }
    }
}

namespace Google.Apis.Authentication.OAuth2.DotNetOpenAuth
{
    /// <summary>A client for an installed program: the user signs in in a browser and pastes the code.</summary>
    public class NativeApplicationClient : ClientBase
    {
        /// <summary>The callback that makes the sign-in page show the code instead of redirecting.</summary>
        public const string OutOfBandCallbackUrl = "urn:ietf:wg:oauth:2.0:oob";

        public NativeApplicationClient(AuthorizationServerDescription authorizationServer) : base(authorizationServer)
        {
        }

        /// <summary>The sign-in address for the state's scopes and callback; nothing is sent.</summary>
        public Uri RequestUserAuthorization(IAuthorizationState authorization)
        {
            if (authorization == null)
                throw new ArgumentNullException("authorization");
            string callback = authorization.Callback == null ? OutOfBandCallbackUrl : authorization.Callback.ToString();
            string[] query =
            {
                "response_type=code",
                "client_id=" + Uri.EscapeDataString(ClientIdentifier ?? ""),
                "redirect_uri=" + Uri.EscapeDataString(callback),
                "scope=" + Uri.EscapeDataString(string.Join(" ", authorization.Scope))
            };
            return new Uri(AuthorizationServer.AuthorizationEndpoint + "?" + string.Join("&", query));
        }

        /// <summary>
        /// Exchanges the authorization code: the state (a new one if null) gets an access token and
        /// the refresh token, and is returned. A code the server does not know throws ProtocolException.
        /// </summary>
        public IAuthorizationState ProcessUserAuthorization(string authCode, IAuthorizationState authorizationState = null)
        {
            IAuthorizationState state = authorizationState ?? new AuthorizationState();
            TokenServer.Exchange(authCode, state);
            return state;
        }
    }
}
