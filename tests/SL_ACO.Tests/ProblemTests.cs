/*
 * Checks the buttons that set up a problem and the parameter boxes: clearing to an empty TSP or
 * VRP, random and built-in problems, switching the type, and which typed values are kept.
 */
using System;
using SL_ACO.ACO;
using Xunit;

namespace SL_ACO.Tests
{
    public class ProblemTests : PageTest
    {
        [Fact]
        public void CleanAndVrpCleanEmptyTheDrawing()
        {
            // Both clearing buttons remove every city and shape. VRP_Clean sets the type to VRP,
            // and Clean sets it to TSP.
            Act("Skica 100 100", "Skica 300 120", "Clean");
            Assert.Equal("0", page.BrojGradova_box.Text);
            Assert.Empty(page.Skica.Children);
            Assert.Equal("TSP", page.tipProblema_box.Text);

            Act("Skica 100 100", "VRP_Clean");
            Assert.Equal("0", page.BrojGradova_box.Text);
            Assert.Empty(page.Skica.Children);
            Assert.Equal("VRP", page.tipProblema_box.Text);
        }

        [Fact]
        public void ReadMakesARandomProblem()
        {
            Act("Read");
            int cities = int.Parse(page.BrojGradova_box.Text);
            // A random problem has 30 to 129 cities and one drawn shape per city, and the ant
            // count is set to the city count.
            Assert.InRange(cities, 30, 129);
            Assert.Equal(cities, page.Skica.Children.Count);
            Assert.Contains(page.tipProblema_box.Text, new[] { "TSP", "VRP" });
            Assert.Equal(page.BrojGradova_box.Text, page.m_box.Text);
        }

        [Fact]
        public void StoredGivesABuiltInProblemAndThenAnother()
        {
            Act("Stored");
            Assert.NotEqual("0", page.BrojGradova_box.Text);
            Assert.Equal(page.BrojGradova_box.Text, page.Skica.Children.Count.ToString());
            Grad first = AntColony.Instance.gradovi[1];
            // A second Stored gives a different first city, so it moves on to another built-in
            // problem.
            Act("Stored");
            Grad next = AntColony.Instance.gradovi[1];
            Assert.NotEqual(first.get_x() + " " + first.get_y(), next.get_x() + " " + next.get_y());
        }

        [Fact]
        public void ParameterBoxesTakeValuesInRangeAndShowTheValueKept()
        {
            // Values are read in hr-HR, so 0,5 is taken. Rho 2, NC 1 and vozila abc are refused,
            // and the boxes show the values kept: rho 0,7, NC 100 and 4 vehicles.
            Act("alpha_box 0,5", "rho_box 2", "NC_box 1", "vozila_box abc");
            Assert.Equal("0,5", page.alpha_box.Text);
            Assert.Equal(0.5f, AntColony.Instance.Get_alpha());
            Assert.Equal("0,7", page.rho_box.Text);
            Assert.Equal("100", page.NC_box.Text);
            Assert.Equal(4, AntColony.Instance.Get_brojVozila());

            // A dot as the decimal sign, a negative beta and trailing letters are refused too, and
            // each value stays as it was.
            Act("alpha_box 0.2", "beta_box -1", "rho_box 0,1a", "m_box 5a");
            Assert.Equal(0.5f, AntColony.Instance.Get_alpha());
            Assert.Equal(1f, AntColony.Instance.Get_beta());
            Assert.Equal(0.7f, AntColony.Instance.Get_rho());
            Assert.Equal(10, AntColony.Instance.Get_m());
        }

        [Fact]
        public void PromijeniSwitchesTspAndVrp()
        {
            Act("Change_Tip");
            Assert.Equal("VRP", page.tipProblema_box.Text);
            Act("Change_Tip");
            Assert.Equal("TSP", page.tipProblema_box.Text);
        }
    }
}
