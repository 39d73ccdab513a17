// Stand-in for the Windows-only check of the current Windows user's password (a trial logon). There is no such
// logon here: the password is right only when it equals the environment variable ALNEVAN_USER_PASSWORD; when that
// is not set, every password is wrong.
using System;

namespace Scheduler
{
    public static class Schedule
    {
        public static bool ValidateCurrentWinUserCredentials(string password)
        {
            string expected = Environment.GetEnvironmentVariable("ALNEVAN_USER_PASSWORD");
            return expected != null && password == expected;
        }
    }
}
