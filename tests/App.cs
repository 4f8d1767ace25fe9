using System;

namespace OfflineDVD.NET.Tests
{
    /// <summary>
    /// Runs a test in an application domain like the program's own, whose ApplicationBase ends with
    /// a separator as it does for the exe (clsMain relies on it; the test runner's domain lacks it).
    /// A test's lambda captures nothing, so it crosses into that domain.
    /// </summary>
    static class App
    {
        static AppDomain domain;

        public static void Run(CrossAppDomainDelegate test)
        {
            if (domain == null)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar };
                domain = AppDomain.CreateDomain("OfflineDVD.NET", null, setup);
            }
            domain.DoCallBack(test);
        }
    }
}
