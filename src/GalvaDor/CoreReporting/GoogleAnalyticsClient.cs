using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Google.Apis.Analytics.v3;
using Google.Apis.Authentication.OAuth2;
using Google.Apis.Authentication.OAuth2.DotNetOpenAuth;
using Google.Apis.Services;
using Google.Apis.Util;

namespace GalvaDor
{
    public class GoogleAnalyticsClient
    {
        private const string ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com";
        private const string ClientSecret = "YOUR_CLIENT_SECRET";
        private const string ApplicationName = "SSIS GoogleAnalyticsSource";

        /// <summary>
        /// Static, so every instance shares this state and Logout clears it for all of them.
        /// </summary>
        private static DotNetOpenAuth.OAuth2.IAuthorizationState _state;
        private NativeApplicationClient _nativeApp;
        private OAuth2Authenticator<NativeApplicationClient> _authenticator;

        /// <summary>
        /// Active access token
        /// </summary>
        public string AccessToken
        {
            // With no state these return empty or null rather than throwing.
            get { return _state == null ? String.Empty : _state.AccessToken; }
        }

        public DateTime? AccessTokenExpirationUtc
        {
            get { return _state == null ? (DateTime?)null : _state.AccessTokenExpirationUtc; }
        }

        public DateTime? AccessTokenIssueDateUtc
        {
            get { return _state == null ? (DateTime?)null : _state.AccessTokenIssueDateUtc; }
        }

        public Uri Callback
        {
            get { return _state == null ? null : _state.Callback; }
        }

        /// <summary>
        /// Get the client base for path base
        /// </summary>
        public string BasePath
        {
            get { return Service == null ? null : Service.BasePath; }
        }

        /// <summary>
        /// Get the client base for Uri base
        /// </summary>
        public string BaseUri
        {
            get { return Service.BaseUri; }
        }

        /// <summary>
        /// Refresh token
        /// </summary>
        public static string RefreshToken { get; set; }

        /// <summary>
        /// Get Google analytics resource data
        /// </summary>
        public DataResource.GaResource Ga
        {
            get { return Service.Data.Ga; }
        }

        /// <summary>
        /// Accessor for google analytic realtime resource data
        /// </summary>
        public DataResource.RealtimeResource Realtime
        {
            get { return Service.Data.Realtime; }
        }

        /// <summary>
        /// Accessor for google mcf resource data
        /// </summary>
        public DataResource.McfResource Mcf
        {
            get { return Service.Data.Mcf; }
        }

        /// <summary>
        /// Google analytic service
        /// </summary>
        public AnalyticsService Service { get; set; }

        /// <summary>
        /// (SP) GoogleAuthenticationServer 
        /// </summary>
        public static OAuth2Authenticator<NativeApplicationClient> Authenticator { get; set; }

        public GoogleAnalyticsClient(string refreshToken)
        {
            // The token is static: constructing another client replaces the one that every
            // instance and GetAuthorization use. A null or blank token forces the browser sign-in.
            RefreshToken = refreshToken;
        }

        /// <summary>
        /// Attemps to prompt user for login, returns False if the login is not valid
        /// </summary>
        public bool Login()
        {
            // The authorization is loaded here (GetAuthorization), so true means signed in. Any
            // exception, such as a refused code or refresh token, yields false.
            try
            {
                // create client
                var nativeClient = new NativeApplicationClient(GoogleAuthenticationServer.Description)
                {
                    ClientIdentifier = ClientId,
                    ClientSecret = ClientSecret
                };
                _nativeApp = nativeClient;

                // Service auth
                _authenticator = new OAuth2Authenticator<NativeApplicationClient>(nativeClient, GetAuthorization);

                Service = new AnalyticsService(new BaseClientService.Initializer
                {
                    Authenticator = _authenticator,
                    ApplicationName = ApplicationName
                });

                _authenticator.LoadAccessToken();
                return _authenticator.State != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Called by the authenticator. Tries the stored refresh token first and falls back to an
        /// interactive browser sign-in; returns null if the user cancels.
        /// </summary>
        static DotNetOpenAuth.OAuth2.IAuthorizationState GetAuthorization(NativeApplicationClient arg)
        {
            // Get the auth URI, which is the same regardless of the client type.
            DotNetOpenAuth.OAuth2.IAuthorizationState state = new DotNetOpenAuth.OAuth2.AuthorizationState(new[] { AnalyticsService.Scopes.AnalyticsReadonly.GetStringValue() });
            // The out-of-band callback makes the provider show the code in the page instead of
            // redirecting to a local address.
            state.Callback = new Uri(NativeApplicationClient.OutOfBandCallbackUrl);
            // The URI is built before the refresh attempt but used only if that attempt fails.
            Uri authUri = arg.RequestUserAuthorization(state);

            // Request authorization from the user (by opening a browser window):
            // If has a valid refresh token then use it
            if (!string.IsNullOrWhiteSpace(RefreshToken))
            {
                state.RefreshToken = RefreshToken;
                bool success = arg.RefreshToken(state);
                if (success)
                    return _state = state;
            }            

            var frmBrowser = new FrmBrowser
            {
                Url = authUri.ToString()
            };

            if (frmBrowser.ShowDialog() != DialogResult.OK) return null;
            // Retrieve the authorization code (which is returned in the query string from the provider):
            string authCode = frmBrowser.SuccessCode;

            // Retrieve the access token by using the authorization code:
            var result = arg.ProcessUserAuthorization(authCode, state);

            // Keeping the newly issued refresh token lets later authorizations skip the browser.
            RefreshToken = state.RefreshToken;
            return _state = result;
        }

        /// <summary>
        /// Attempts to refresh the access token if the old one is expired, returns False if the login is no longer valid
        /// <remarks>Don't call this method unless it is necessary as it will cause a network delay</remarks>
        /// </summary>
        public bool Refresh()
        {
            try
            {
                // A blank token and any exception both return false, so callers cannot tell a
                // network failure from a rejected token.
                if (!string.IsNullOrWhiteSpace(RefreshToken))
                {
                    //reauth with access token
                    _state.RefreshToken = RefreshToken;
                    _nativeApp.RefreshToken(_state);
                    return true;
                }
            }
            catch (Exception)
            {
                //ignored
            }
            return false;
        }

        public void Logout()
        {
            // Clearing the static token makes the next authorization prompt in the browser.
            _state = null;
            RefreshToken = null;
            Service = null;
        }

        /// <summary>
        /// Time allowed for a request
        /// </summary>
        public TimeSpan TimeOut { get; set; }

        /// <summary>
        /// The user's accounts, as rows of Id and SSISName (the name shown)
        /// </summary>
        public DataTable GetAccounts()
        {
            return ToTable(Service.Management.Accounts.List().Execute().Items.Select(a => new[] { a.Id, a.Name }));
        }

        /// <summary>
        /// The web properties of an account, as rows of Id and SSISName
        /// </summary>
        public DataTable GetWebProperties(string accountId)
        {
            return ToTable(Service.Management.Webproperties.List(accountId).Execute().Items.Select(w => new[] { w.Id, w.Name }));
        }

        /// <summary>
        /// The profiles of a web property, as rows of Id (without "ga:") and SSISName
        /// </summary>
        public DataTable GetProfiles(string accountId, string webPropertyId)
        {
            return ToTable(Service.Management.Profiles.List(accountId, webPropertyId).Execute().Items.Select(p => new[] { p.Id, p.Name }));
        }

        private static DataTable ToTable(System.Collections.Generic.IEnumerable<string[]> rows)
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("SSISName", typeof(string));
            foreach (string[] row in rows)
                table.Rows.Add(row);
            return table;
        }
    }
}
