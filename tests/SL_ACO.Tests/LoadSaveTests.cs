using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using SL_ACO.ACO;
using Xunit;

namespace SL_ACO.Tests
{
    public class LoadSaveTests : PageTest
    {
        static string LoadFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            try
            {
                return Load(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        static string Load(string path)
        {   // the dialog reads the path from the next input line, as the user types it
            Plugin.Input = new StringReader(path + "\n");
            TextWriter console = Console.Out;
            StringWriter shown = new StringWriter();
            Console.SetOut(shown);
            try
            {
                Act("Load");
            }
            finally
            {
                Console.SetOut(console);
            }
            return shown.ToString();
        }

        [Fact]
        public void SaveThenLoadBringsBackAVrpProblem()
        {
            // A new name on each run, so the search below can match only this test's file.
            string name = "test" + Guid.NewGuid().ToString("N");
            Act("VRP_Clean", "Skica 100 100", "Skica 300 120", "Skica 200 300", "Skica 400 100", "Skica 250 250", "Skica 120 400",
                "vozila_box 3", "FileNamebox " + name, "Save");
            // The cities from index 1 on are kept as text, to compare after the round trip.
            string[] saved = AntColony.Instance.gradovi.Skip(1).Take(6).Select(g => g.get_x() + " " + g.get_y()).ToArray();
            // Clean empties the cities, so the values checked after Load come only from the file.
            Act("Clean");
            // Save wrote into isolated storage, found under local application data. Single also
            // asserts that exactly one such file exists.
            string path = Directory.GetFiles(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IsolatedStorage"),
                name + ".txt", SearchOption.AllDirectories).Single();
            try
            {
                Load(path);
            }
            finally
            {
                File.Delete(path);
            }
            Assert.Equal("6", page.BrojGradova_box.Text);
            Assert.Equal("3", page.vozila_box.Text);
            Assert.Equal("VRP", page.tipProblema_box.Text);
            Assert.Equal(saved, AntColony.Instance.gradovi.Skip(1).Take(6).Select(g => g.get_x() + " " + g.get_y()));
        }

        [Fact]
        public void LoadOfAHandWrittenFileSetsEachValue()
        {
            // The first line names the type and lines starting with # are skipped. Lines starting
            // with ! set a parameter, with the hr-HR decimal comma. The rest are cities as x y,
            // three here.
            LoadFile("VRP\n# komentar\n!mrav 5\n!NC 30\n!alpha 0,5\n!beta 2\n!rho 0,4\n!vozila 2\n# gradovi\n0,1 0,2\n0,5 0,6\n0,9 0,3\n");
            Assert.Equal("3", page.BrojGradova_box.Text);
            Assert.Equal("VRP", page.tipProblema_box.Text);
            Assert.Equal("5", page.m_box.Text);
            Assert.Equal("30", page.NC_box.Text);
            Assert.Equal("0,5", page.alpha_box.Text);
            Assert.Equal("2", page.beta_box.Text);
            Assert.Equal("0,4", page.rho_box.Text);
            Assert.Equal("2", page.vozila_box.Text);
        }

        [Fact]
        public void CancelledDialogAndUnknownTypeKeepTheProblem()
        {
            Act("Skica 100 100", "Skica 300 120", "Skica 200 300", "m_box 7");
            // An empty line is a cancelled dialog, and the problem stays as it was.
            Load("");
            Assert.Equal("3", page.BrojGradova_box.Text);
            Assert.Equal("7", page.m_box.Text);

            // An unknown type is reported on the console, and the cities, their three Ellipses and
            // the typed ant count all stay.
            Assert.Contains("Nepoznat tip problema", LoadFile("ABC\n0,1 0,2\n"));
            Assert.Equal("3", page.BrojGradova_box.Text);
            Assert.Equal("7", page.m_box.Text);
            Assert.Equal(3, page.Skica.Children.Count);
        }

        [Fact]
        public void LoadReadsAFileOverFiveThousandBytesWhole()
        {
            StringBuilder file = new StringBuilder("TSP\r\n");
            Random random = new Random(1);
            // The seed makes each run write the same file, and the values are written with the
            // hr-HR decimal comma. The 130 lines pass 5000 bytes, so a count of 130 shows that the
            // lines past that point were read too.
            for (int i = 0; i < 130; i++) file.Append(random.NextDouble() + " " + random.NextDouble() + "\r\n");
            Assert.True(file.Length > 5000);
            LoadFile(file.ToString());
            Assert.Equal("130", page.BrojGradova_box.Text);
        }
    }
}
