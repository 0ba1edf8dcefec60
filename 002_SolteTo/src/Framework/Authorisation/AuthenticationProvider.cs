using SolteTo.Framework.Config;

namespace SolteTo.Framework.Authorisation
{
    /// <summary>
    /// Admin sign-in. The admin password is kept in the profile under
    /// ApplicationManager.ApplicationName; it is empty until an admin sets one, and while it is
    /// empty the empty password signs in.
    /// </summary>
    public class AuthenticationProvider
    {
        private const string PROFILE_KEY = "Authentication";
        private const string PASSWORD_VALUE = "AdminPassword";

        private AuthenticationToken authenticationToken = new AuthenticationToken(false);

        /// <summary>
        /// The current sign-in state.
        /// </summary>
        public AuthenticationToken AuthenticationToken
        {
            get { return authenticationToken; }
        }

        /// <summary>
        /// Checks the password against the admin password. A match signs the admin in; a
        /// mismatch leaves the current state as it is.
        /// </summary>
        public AuthenticationToken TestAuthenticate(string password)
        {
            AuthenticationToken token = new AuthenticationToken((password ?? string.Empty) == ReadPassword());
            if (token.IsAuthenticated)
            {
                authenticationToken = token;
            }
            return token;
        }

        public void Logout()
        {
            authenticationToken = new AuthenticationToken(false);
        }

        /// <summary>
        /// Sets a new admin password (empty clears it) if currentPassword is the admin password.
        /// </summary>
        /// <returns>False, and nothing changed, when currentPassword is wrong.</returns>
        public bool ChangePassword(string currentPassword, string newPassword)
        {
            if ((currentPassword ?? string.Empty) != ReadPassword())
            {
                return false;
            }
            Profile.WriteString(ApplicationManager.ApplicationName, PROFILE_KEY, PASSWORD_VALUE, newPassword ?? string.Empty);
            return true;
        }

        private static string ReadPassword()
        {
            return Profile.ReadString(ApplicationManager.ApplicationName, PROFILE_KEY, PASSWORD_VALUE, string.Empty);
        }
    }

    public class AuthenticationToken
    {
        private readonly bool isAuthenticated;

        public AuthenticationToken(bool isAuthenticated)
        {
            this.isAuthenticated = isAuthenticated;
        }

        public bool IsAuthenticated
        {
            get { return isAuthenticated; }
        }
    }
}
