using System;
using System.Linq;
using System.Windows.Shapes;
using Xunit;

namespace SL_ACO.Tests
{
    public class DrawingTests : PageTest
    {
        [Fact]
        public void ClickedTriangleAtTheStartGivesItsPerimeter()
        {
            Act("Skica 100 100", "Skica 300 120", "Skica 200 300");
            Assert.Equal("3", page.BrojGradova_box.Text);
            Assert.Equal(3, page.Skica.Children.OfType<Ellipse>().Count());
            Assert.Equal("10", page.m_box.Text);

            Act("Start");
            Assert.Equal(4, page.Skica.Children.OfType<Polyline>().Single().Points.Count);
            double perimeter = (Math.Sqrt(200 * 200 + 20 * 20) + Math.Sqrt(100 * 100 + 180 * 180) + Math.Sqrt(100 * 100 + 200 * 200)) / 539;
            Assert.Equal(perimeter, double.Parse(page.best_box.Text), 9);
        }
    }
}
