using System;

namespace OfflineDVD.NET.Tests
{
    /// <summary>
    /// Runs a test in an application domain like the program's own, whose ApplicationBase ends with
    /// a separator as it does for the exe (clsMain relies on it; the test runner's domain lacks it).
    /// A test's lambda captures nothing, so it crosses into that domain.
    /// </summary>
    class App : MarshalByRefObject
    {
        static App domain;

        public static void Run(CrossAppDomainDelegate test)
        {
            if (domain == null)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar };
                domain = (App)AppDomain.CreateDomain("OfflineDVD.NET", null, setup).CreateInstanceAndUnwrap(typeof(App).Assembly.FullName, typeof(App).FullName);
            }
            domain.Call(test);
        }

        // In that domain; a failure comes back as its text, since xunit's exceptions don't cross.
        public void Call(CrossAppDomainDelegate test)
        {
            try
            {
                test();
            }
            catch (Exception e)
            {
                throw new Exception(e.ToString());
            }
        }
    }
}
