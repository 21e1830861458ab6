using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using DravoVia.Laser;
using Xunit;

namespace DravoVia.Tests.Laser
{
    public class LpdFileTests
    {
        [Fact]
        public void WrittenFileReadsBackToTheSameLayersGroupsAndPoints()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                LPDFile lpd = new LPDFile();
                foreach (string name in new[] { "Layer 1", "Layer 2" })
                {
                    LaserLayer layer = new LaserLayer { Name = name };
                    LaserGroup group = new LaserGroup(layer) { Name = "Group of " + name };
                    LaserEntity line = new LaserEntity(group) { Name = "Line" };
                    line.AddLine(new LaserPoint(0.5, -1.25, 0), new LaserPoint(2.0005, 3, 0.1));
                    LaserEntity square = new LaserEntity(group) { Name = "Square" };
                    square.AddPolygon(new List<LaserPoint> { new(0, 0, 0), new(1, 0, 0), new(1, 1, 0), new(0, 1, 0), new(0, 0, 0) });
                    lpd.Layers.Add(layer);
                }
                string file = Path.Combine(TestPaths.NewTempFolder(), "pattern.lpd");
                lpd.Write(file);

                LPDFile read = new LPDFile();
                Assert.True(read.Read(file));

                Assert.Equal(new[] { "Layer 1", "Layer 2" }, read.GetLyerNames());
                for (int l = 0; l < 2; l++)
                {
                    Assert.Equal(lpd.Layers[l].Children.Select(g => g.Name), read.Layers[l].Children.Select(g => g.Name));
                    List<LaserEntity> written = lpd.Layers[l].Children[0].Children;
                    List<LaserEntity> back = read.Layers[l].Children[0].Children;
                    Assert.Equal(written.Select(e => e.Name), back.Select(e => e.Name));
                    for (int e = 0; e < written.Count; e++)
                    {
                        Assert.Equal(written[e].Points.Count, back[e].Points.Count);
                        for (int p = 0; p < written[e].Points.Count; p++)
                            Assert.True(written[e].Points[p].Equals(back[e].Points[p]));
                    }
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void OptimizeOrdersEntitiesNearestFirst()
        {
            LaserLayer layer = new LaserLayer();
            LaserGroup group = new LaserGroup(layer);
            foreach (double x in new[] { 0, 100, 10, 50 })
            {
                LaserEntity square = new LaserEntity(group) { Name = "at " + x };
                square.AddPolygon(new List<LaserPoint> { new(x, 0, 0), new(x + 1, 0, 0), new(x + 1, 1, 0), new(x, 1, 0), new(x, 0, 0) });
            }

            LPDFile.Optimize(new ObservableCollection<LaserLayer> { layer });

            Assert.Equal(new[] { "at 0", "at 10", "at 50", "at 100" }, group.Children.Select(e => e.Name));
        }
    }
}
