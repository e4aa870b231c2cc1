/*
 * Checks the ISWGraphic implementation both in memory and across a save and load through an XML
 * file. Each builder derives every field from a single seed, and a matching Assert helper checks a
 * read-back object against that seed alone. xUnit makes a new class instance for each test, so
 * each test gets its own temporary folder, which Dispose removes.
 */
using System;
using System.IO;
using DMComInterface;
using Xunit;

namespace DMComInterface.Tests
{
    public class ISWGraphicTests : IDisposable
    {
        private readonly string folder = Directory.CreateTempSubdirectory("DMComInterface").FullName;

        public void Dispose()
        {
            // The recursive delete also removes any files the save tests wrote into the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// For md 100 this gives DEV 101, AZI 102 and so on up to Tvd 107, so every field is
        /// distinct and a swapped field fails the check.
        /// </summary>
        private static IPathStation NewStation(double md)
        {
            IPathStation station = new IPathStationImpl();
            station.MD = md;
            station.DEV = md + 1;
            station.AZI = md + 2;
            station.X = md + 3;
            station.Y = md + 4;
            station.Dx = md + 5;
            station.Dy = md + 6;
            station.Tvd = md + 7;
            return station;
        }

        /// <summary>
        /// Formations from this builder differ only in name, so any difference seen on read-back
        /// comes from naming.
        /// </summary>
        private static IForamtion NewFormation(string name)
        {
            IForamtion formation = new IForamtionImpl();
            formation.FormationName = name;
            formation.FormationStyle = 3;
            formation.Lith = "Sandstone";
            formation.SetColor(10, 20, 30);
            formation.AddPoint(1, 2, 3);
            formation.AddPoint(4, 5, 6);
            formation.WellNameLeft = "W1";
            formation.WellNameRight = "W2";
            return formation;
        }

        private static ITarget NewTarget(string name, double tvd)
        {
            ITarget target = new ITargetImpl();
            target.TargetName = name;
            target.TVD = tvd;
            target.X = tvd + 1;
            target.Y = tvd + 2;
            return target;
        }

        private static void AssertStation(ISWGraphic sw, int index, double md)
        {
            IPathStation station = new IPathStationImpl();
            sw.GetPathStation(index, ref station);
            // Comparing whole arrays makes a failure show which position differs.
            Assert.Equal(new double[] { md, md + 1, md + 2, md + 3, md + 4, md + 5, md + 6, md + 7 },
                new double[] { station.MD, station.DEV, station.AZI, station.X, station.Y, station.Dx, station.Dy, station.Tvd });
        }

        private static void AssertFormation(ISWGraphic sw, int index, string name)
        {
            IForamtion formation = new IForamtionImpl();
            sw.GetFormation(index, ref formation);
            byte r = 0, g = 0, b = 0;
            formation.GetColor(ref r, ref g, ref b);
            double x = 0, y = 0, tvd = 0;
            // Index 1 is the second point, so this checks that both points were kept and in order.
            formation.GetPoint(1, ref x, ref y, ref tvd);
            Assert.Equal((name, 3, "Sandstone", "W1", "W2"),
                (formation.FormationName, formation.FormationStyle, formation.Lith, formation.WellNameLeft, formation.WellNameRight));
            Assert.Equal(((byte)10, (byte)20, (byte)30), (r, g, b));
            Assert.Equal(2, formation.GetPointSize());
            Assert.Equal((4.0, 5.0, 6.0), (x, y, tvd));
        }

        private static void AssertTarget(ISWGraphic sw, int index, string name, double tvd)
        {
            ITarget target = new ITargetImpl();
            sw.GetTarget(index, ref target);
            Assert.Equal((name, tvd, tvd + 1, tvd + 2), (target.TargetName, target.TVD, target.X, target.Y));
        }

        [Fact]
        public void DesignedPathKeepsStationsInOrder()
        {
            ISWGraphic sw = new ISWGraphicImpl();
            sw.AddPathStation(NewStation(100));
            sw.AddPathStation(NewStation(200));
            Assert.Equal(2, sw.GetPathStationSize());
            // Reading index 1 shows the second station added is stored after the first.
            AssertStation(sw, 1, 200);
        }

        [Fact]
        public void FormationsAreRenamedAndReadBack()
        {
            ISWGraphic sw = new ISWGraphicImpl();
            sw.AddFormation(NewFormation("Sand"));
            sw.AddFormation(NewFormation("Sand"));
            sw.AddFormation(NewFormation("Sand"));
            Assert.Equal(3, sw.GetFormationSize());
            AssertFormation(sw, 0, "Sand");
            // Repeated names are expected to come back with a numeric suffix from 1 upward, while
            // the first keeps its name.
            AssertFormation(sw, 1, "Sand1");
            AssertFormation(sw, 2, "Sand2");

            IForamtion formation = NewFormation("Sand");
            double x = 0, y = 0, tvd = 0;
            // Index 2 is past the two points; the expected result is -1 in all three outputs
            // rather than an exception.
            formation.GetPoint(2, ref x, ref y, ref tvd);
            Assert.Equal((-1.0, -1.0, -1.0), (x, y, tvd));
        }

        [Fact]
        public void TargetsAreCountedAndReadByIndex()
        {
            ISWGraphic sw = new ISWGraphicImpl();
            sw.AddTarget(NewTarget("T1", 1000));
            sw.AddTarget(NewTarget("T2", 2000));
            Assert.Equal(2, sw.GetTargetSize());
            // Index 1 must return the second target added.
            AssertTarget(sw, 1, "T2", 2000);
        }

        [Fact]
        public void SaveAndLoadKeepsEveryValue()
        {
            ISWGraphic sw = new ISWGraphicImpl();
            // The seven scalars get distinct values 1 to 7, so a property read back into the wrong
            // slot fails the check.
            sw.CurrWellKOB = 1;
            sw.CurrWell_X = 2;
            sw.CurrWell_Y = 3;
            sw.Left_X = 4;
            sw.Left_Y = 5;
            sw.Right_X = 6;
            sw.Right_Y = 7;
            sw.AddPathStation(NewStation(100));
            sw.AddFormation(NewFormation("Sand"));
            sw.AddTarget(NewTarget("T1", 1000));
            string file = Path.Combine(folder, "graphic.xml");
            // Serialize is expected to report success with true.
            Assert.True(sw.Serialize(file));

            ISWGraphic loaded = new ISWGraphicImpl();
            Assert.True(loaded.DeSerialize(file));
            Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6, 7 },
                new double[] { loaded.CurrWellKOB, loaded.CurrWell_X, loaded.CurrWell_Y, loaded.Left_X, loaded.Left_Y, loaded.Right_X, loaded.Right_Y });
            // One station, one formation and one target went in, so each count must be 1 after
            // loading.
            Assert.Equal((1, 1, 1), (loaded.GetPathStationSize(), loaded.GetFormationSize(), loaded.GetTargetSize()));
            AssertStation(loaded, 0, 100);
            AssertFormation(loaded, 0, "Sand");
            AssertTarget(loaded, 0, "T1", 1000);
        }

        [Fact]
        public void SaveAndLoadErrorsReturnFalse()
        {
            ISWGraphic sw = new ISWGraphicImpl();
            // Saving into a directory that does not exist and loading a file that does not exist
            // must both return false instead of throwing.
            Assert.False(sw.Serialize(Path.Combine(folder, "missing", "graphic.xml")));
            Assert.False(sw.DeSerialize(Path.Combine(folder, "missing.xml")));

            string file = Path.Combine(folder, "doctype.xml");
            // The file declares a DTD entity and uses it inside CurrWellKOB; loading it is
            // expected to fail with false.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><!DOCTYPE SWGraphic [<!ENTITY kob \"5\">]><SWGraphic><CurrWellKOB>&kob;</CurrWellKOB></SWGraphic>");
            Assert.False(sw.DeSerialize(file));
        }
    }
}
