using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The program builds its paths as ApplicationBase + "Data\Data.mdb", as Windows and a started exe give the
    /// base with a closing separator; the test host gives it without one, so the tests add it to Mono's setup.
    /// </summary>
    static class TestBase
    {
        internal static readonly string ApplicationBase;

        static TestBase()
        {
            var setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(AppDomain.CurrentDomain, null);
            setup.ApplicationBase = setup.ApplicationBase.TrimEnd('/') + "/";
            ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        }

        /// <summary>Starts from the seed database, as a first start of the program does.</summary>
        internal static void FreshDatabase()
        {
            string path = Path.Combine(ApplicationBase, "Data", "Data.mdb");
            if (File.Exists(path)) File.Delete(path);
            typeof(Program).GetMethod("CopyData", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
