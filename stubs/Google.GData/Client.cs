// Stands in for the Google Data API client's core classes (Google.GData.Client): the
// authentication exception, the credentials, the request factory and Atom text.
using System;

namespace Google.GData.Client
{
    /// <summary>Thrown when the user name and password are not accepted.</summary>
    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message) : base(message)
        {
        }
    }

    public class UserCredentials
    {
        public UserCredentials(string username, string password)
        {
            Username = username;
            Password = password;
        }

        public string Username { get; }
        public string Password { get; }

        public override string ToString()
        {
            return Username;
        }
    }

    public class RequestFactory
    {
        private readonly string applicationName;

        public RequestFactory(string applicationName)
        {
            this.applicationName = applicationName;
        }

        public override string ToString()
        {
            return "RequestFactory(" + applicationName + ")";
        }
    }

    public class TextConstruct
    {
        public string Text { get; set; }
    }
}
