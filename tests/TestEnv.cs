using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VIP_Manage.Tests
{
    /// <summary>
    /// The program sets App_Path before any DAL type is touched; the tests do the same, once,
    /// with a fresh database beside the test assembly.
    /// </summary>
    public static class TestEnv
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        static TestEnv()
        {
            PublicMethods.UserSession.CurrentUser.App_Path = Dir;
            File.Delete(Path.Combine(Dir, "VIP_Manage.mdb"));
        }

        public static void Init() { }
    }
}
