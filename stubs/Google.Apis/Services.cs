// Stands in for the Google APIs client's core (Google.Apis.Services, Google.Apis.Requests,
// Google.Apis.Authentication, Google.Apis.Util and Google.GoogleApiException): the service base
// with its initializer, the request base, the authenticator a service is given, enum string
// values and the error a refused request raises. Requests are answered in the process from the
// GoogleAnalytics.Data stand-in; nothing goes over the network.
using System;
using System.Linq;
using System.Reflection;
using Google.Apis.Authentication;
using Google.Apis.Authentication.OAuth2;
using Google.Apis.Services;
using Source = GoogleAnalytics.Data;

namespace Google
{
    /// <summary>Raised when the service refuses a request (no valid access token, bad parameters).</summary>
    public class GoogleApiException : Exception
    {
        public GoogleApiException(string serviceName, string message) : base(message)
        {
            ServiceName = serviceName;
        }

        public string ServiceName { get; }
    }
}

namespace Google.Apis.Authentication
{
    /// <summary>Gives the access token a request is sent with.</summary>
    public interface IAuthenticator
    {
        string GetAccessToken();
    }
}

namespace Google.Apis.Services
{
    public abstract class BaseClientService
    {
        protected BaseClientService(Initializer initializer)
        {
            if (initializer == null)
                throw new ArgumentNullException("initializer");
            ApplicationName = initializer.ApplicationName;
            Authenticator = initializer.Authenticator;
        }

        public string ApplicationName { get; }
        public IAuthenticator Authenticator { get; }
        public abstract string Name { get; }
        public abstract string BaseUri { get; }
        public abstract string BasePath { get; }

        /// <summary>
        /// What the service checks before answering: the authenticator's access token must be one
        /// the authorization server issued and not yet expired.
        /// </summary>
        internal Source.AnalyticsData Authorize()
        {
            string token = Authenticator == null ? null : Authenticator.GetAccessToken();
            if (!TokenServer.IsValid(token))
                throw new GoogleApiException(Name, "Invalid Credentials [401]: the request has no valid access token.");
            return Source.AnalyticsData.FromEnvironment();
        }

        public class Initializer
        {
            public IAuthenticator Authenticator { get; set; }
            public string ApplicationName { get; set; }
        }
    }
}

namespace Google.Apis.Requests
{
    public abstract class ClientServiceRequest<TResponse>
    {
        internal ClientServiceRequest(BaseClientService service)
        {
            Service = service;
        }

        public BaseClientService Service { get; }

        /// <summary>The address the request is sent to, with its parameters; nothing is sent.</summary>
        public Uri CreateRequest()
        {
            string query = string.Join("&", Parameters.Where(p => !string.IsNullOrEmpty(p[1]))
                .Select(p => p[0] + "=" + Uri.EscapeDataString(p[1])));
            return new Uri(Service.BaseUri + Path + (query.Length > 0 ? "?" + query : ""));
        }

        /// <summary>Authorizes the request and answers it; bad parameters give a GoogleApiException.</summary>
        public TResponse Execute()
        {
            Source.AnalyticsData data = Service.Authorize();
            try
            {
                return Answer(data);
            }
            catch (ArgumentException e)
            {
                throw new GoogleApiException(Service.Name, "Bad Request [400]: " + e.Message);
            }
        }

        internal abstract string Path { get; }

        internal virtual string[][] Parameters
        {
            get { return new string[0][]; }
        }

        internal abstract TResponse Answer(Source.AnalyticsData data);
    }
}

namespace Google.Apis.Util
{
    /// <summary>The text an enum value stands for, e.g. a scope's address.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public static class Utilities
    {
        public static string GetStringValue(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            StringValueAttribute attribute = field == null ? null
                : (StringValueAttribute)Attribute.GetCustomAttribute(field, typeof(StringValueAttribute));
            if (attribute == null)
                throw new ArgumentException("No string value for " + value);
            return attribute.Text;
        }
    }
}
