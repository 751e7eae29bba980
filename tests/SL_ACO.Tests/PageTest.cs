using System;
using System.Globalization;
using System.Windows;
using SL_ACO.ACO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SL_ACO.Tests
{
    // Each test starts App through the stand-in plug-in and acts on the page as a user does.
    // AntColony is one for the process: the values that a test types are put back after it.
    public abstract class PageTest : IDisposable
    {
        protected readonly Page page;

        protected PageTest()
        {
            // hr-HR makes the comma the decimal sign, as in "0,7", for both this thread and
            // threads started later.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("hr-HR");
            page = (Page)Plugin.Start().RootVisual;
        }

        protected static void Act(params string[] lines)
        {
            foreach (string line in lines) Plugin.Act(line);
        }

        public void Dispose()
        {
            // These are the defaults that PageShowsTheDefaults expects to see on a new page.
            AntColony.Instance.Set_alpha(1);
            AntColony.Instance.Set_beta(1);
            AntColony.Instance.Set_rho(0.7f);
            AntColony.Instance.Set_NC(100);
        }
    }
}
