/*
 * Drives the page as a user does to check the colony's runs: clicks on Skica place cities, and the
 * Start, Step and Reset buttons run the colony. Results are read back from the Polylines and
 * Ellipses on Skica and from the text boxes. Drawn and Routes turn the drawn routes back into
 * click coordinates so they can be compared with the clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Shapes;
using Xunit;

namespace SL_ACO.Tests
{
    public class ColonyTests : PageTest
    {
        // the clicks are at x, y on Skica: the cities stored are x / 539, y / 539, drawn at x + 2, y + 2
        static readonly string[] SixCities = { "Skica 100 100", "Skica 300 120", "Skica 200 300", "Skica 400 100", "Skica 250 250", "Skica 120 400" };

        static string Drawn(Point p)
        {
            // Undoes the 2-pixel drawing offset, so a point drawn at 102, 122 gives "100 120", the
            // text after "Skica " in a click line.
            return Math.Round(p.X - 2) + " " + Math.Round(p.Y - 2);
        }

        static List<Polyline> Routes(Page page)
        {
            return page.Skica.Children.OfType<Polyline>().ToList();
        }

        [Fact]
        public void ClickedTriangleAtTheStartGivesItsPerimeter()
        {
            Act("Skica 100 100", "Skica 300 120", "Skica 200 300");
            Assert.Equal("3", page.BrojGradova_box.Text);
            Assert.Equal(3, page.Skica.Children.OfType<Ellipse>().Count());
            Assert.Equal("10", page.m_box.Text);

            Act("Start");
            Assert.Equal(4, Routes(page).Single().Points.Count);
            // The sides are about 201.00, 205.91 and 223.61 pixels, about 630.52 in all, or about
            // 1.1698 after dividing by 539. Every closed tour of three cities has this length.
            double perimeter = (Math.Sqrt(200 * 200 + 20 * 20) + Math.Sqrt(100 * 100 + 180 * 180) + Math.Sqrt(100 * 100 + 200 * 200)) / 539;
            Assert.Equal(perimeter, double.Parse(page.best_box.Text), 9);
        }

        [Fact]
        public void StartOnATspDrawsARouteThroughEveryCityOnce()
        {
            Act(SixCities);
            Act("NC_box 20", "Start");
            List<Point> route = Routes(page).Single().Points;
            // Seven points are six cities plus the return to the first. Comparing the sorted
            // points with the sorted clicks shows that each city appears exactly once.
            Assert.Equal(7, route.Count);
            Assert.Equal(route[0], route[6]);
            Assert.Equal(SixCities.Select(c => c.Substring(6)).OrderBy(c => c), route.Take(6).Select(Drawn).OrderBy(c => c));
            Assert.Equal("20", page.ciklus_box.Text);
            double length = 0;
            // The +2 offset cancels in each difference, so the pixel length divided by 539 gives
            // the stored length.
            for (int i = 0; i < 6; i++) length += Math.Sqrt(Math.Pow(route[i + 1].X - route[i].X, 2) + Math.Pow(route[i + 1].Y - route[i].Y, 2));
            Assert.Equal(length / 539, double.Parse(page.best_box.Text), 9);
        }

        [Fact]
        public void StartOnAVrpDrawsARouteForEachVehicleFromTheDepot()
        {
            Act("VRP_Clean");
            Act(SixCities);
            // The first click, at 100 100, is the depot. Each of the three vehicles' routes starts
            // and ends there, and their inner points together must be the other six cities, each
            // once.
            Act("Skica 420 380", "vozila_box 3", "NC_box 20", "Start");
            List<Polyline> routes = Routes(page);
            Assert.Equal(3, routes.Count);
            Assert.All(routes, r => Assert.Equal("100 100", Drawn(r.Points.First())));
            Assert.All(routes, r => Assert.Equal("100 100", Drawn(r.Points.Last())));
            List<string> visited = routes.SelectMany(r => r.Points.Skip(1).Take(r.Points.Count - 2)).Select(Drawn).ToList();
            Assert.Equal(SixCities.Skip(1).Select(c => c.Substring(6)).Append("420 380").OrderBy(c => c), visited.OrderBy(c => c));
        }

        [Fact]
        public void StepStopsWhereABetterRouteIsFoundAndNotPastNC()
        {
            Act(SixCities);
            for (int i = 0; i < 3; i++)
            {
                Act("Step");
                // Each Step stops at the cycle that finds a better route, so the cycle count
                // equals the cycle of the last find unless the run already reached NC.
                if (page.ciklus_box.Text != "100") Assert.Equal(page.ciklus_box.Text, page.found_box.Text);
            }
            // The default NC is 100. Once all 100 cycles are done, another Step must not go past
            // 100 or move the cycle where the best route was found.
            for (int i = 0; i < 100 && page.ciklus_box.Text != "100"; i++) Act("Step");
            string found = page.found_box.Text;
            Act("Step");
            Assert.Equal("100", page.ciklus_box.Text);
            Assert.Equal(found, page.found_box.Text);
        }

        [Fact]
        public void ResetLeavesTheCitiesAndStartRunsAgain()
        {
            Act(SixCities);
            Act("NC_box 20", "Start", "Reset");
            // Reset keeps only the six city Ellipses, and the NC of 20 typed earlier still holds
            // for the next Start.
            Assert.Equal(6, page.Skica.Children.Count);
            Assert.All(page.Skica.Children, c => Assert.IsType<Ellipse>(c));
            Act("Start");
            Assert.Equal("20", page.ciklus_box.Text);
            Assert.Single(Routes(page));
        }
    }
}
