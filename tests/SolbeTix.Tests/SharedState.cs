using System;
using System.IO;
using SolbeTix.Utilities.AppDomainUtils;
using Xunit;

namespace SolbeTix.Tests
{
    /// <summary>
    /// Tests that set app-domain values, GLOBAL_STATE or GLOBAL_SETTINGS run one at a time.
    /// </summary>
    [CollectionDefinition("Shared state", DisableParallelization = true)]
    public class SharedStateCollection
    {
    }

    /// <summary>
    /// Points the product folder at a folder of this test's own and removes it afterwards.
    /// </summary>
    public abstract class AppDataTestBase : IDisposable
    {
        protected AppDataTestBase()
        {
            ConfigAppDomain.InitAppDomain("en", "SolbeTixTests-" + Guid.NewGuid().ToString("N"), "Tool", "");
        }

        public void Dispose()
        {
            string folder = ApplicationData.GetApplicationData();
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
