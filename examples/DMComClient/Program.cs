/*
 * Drives the DMComInterface types from one fixed script, filling an ISWGraphicImpl with section
 * end points, two path stations, three formations and two targets. A second, fresh instance is
 * then loaded from the file. Every read-back loop is bounded by the matching count getter and
 * passes a newly created object by ref to the Get call, so the console shows only what came back
 * from the file.
 */
using System;
using DMComInterface;

namespace DMComClient
{
    // Plays a COM client's part: builds a section graphic through the COM interfaces,
    // saves it to the XML file given as the first argument, then loads it back and prints it.
    class Program
    {
        static void Main(string[] args)
        {
            // With no arguments this throws IndexOutOfRangeException before any object is created.
            string filename = args[0];

            ISWGraphic sw = new ISWGraphicImpl();
            Console.WriteLine("Version: " + sw.Version());
            sw.CurrWellKOB = 1250.5;
            sw.CurrWell_X = 4500.0;
            sw.CurrWell_Y = 3200.0;
            sw.Left_X = 4000.0;
            sw.Left_Y = 3000.0;
            sw.Right_X = 5000.0;
            sw.Right_Y = 3400.0;

            // Two stations: i = 0 gives MD 1000, DEV 0, X 4500, Y 3200 (the current well
            // position), and i = 1 gives MD 2000, DEV 10, X 4550, Dx 50, Tvd 1980.
            for (int i = 0; i < 2; i++)
            {
                IPathStation station = new IPathStationImpl();
                station.MD = 1000.0 * (i + 1);
                station.DEV = 10.0 * i;
                station.AZI = 45.0;
                station.X = 4500.0 + 50.0 * i;
                station.Y = 3200.0 + 50.0 * i;
                station.Dx = 50.0 * i;
                station.Dy = 50.0 * i;
                station.Tvd = 990.0 * (i + 1);
                sw.AddPathStation(station);
            }

            // "Sand" appears twice, so the printed names show how the graphic treats a repeated
            // formation name.
            string[] names = { "Sand", "Shale", "Sand" };
            string[] liths = { "Sandstone", "Mudstone", "Sandstone" };
            for (int i = 0; i < names.Length; i++)
            {
                IForamtion formation = new IForamtionImpl();
                formation.FormationName = names[i];
                formation.FormationStyle = i;
                formation.Lith = liths[i];
                // 80 * i is an int and needs the cast; it gives red values 0, 80 and 160, all
                // within a byte.
                formation.SetColor((byte)(80 * i), 128, 200);
                // Both points sit on the section's left and right ends, and each formation is 100
                // deeper: 1500/1520, then 1600/1620, then 1700/1720.
                formation.AddPoint(4000.0, 3000.0, 1500.0 + 100.0 * i);
                formation.AddPoint(5000.0, 3400.0, 1520.0 + 100.0 * i);
                formation.WellNameLeft = "WellA";
                formation.WellNameRight = "WellB";
                sw.AddFormation(formation);
            }

            for (int i = 0; i < 2; i++)
            {
                ITarget target = new ITargetImpl();
                target.TargetName = "T" + (i + 1);
                target.TVD = 1600.0 + 100.0 * i;
                target.X = 4600.0 + 100.0 * i;
                target.Y = 3250.0 + 50.0 * i;
                sw.AddTarget(target);
            }

            // The bool result is only printed, so the program goes on to load even if saving
            // failed.
            Console.WriteLine("Serialize(" + filename + "): " + sw.Serialize(filename));

            // A separate instance ensures the printed values come from the file and not from the
            // object built above.
            ISWGraphic loaded = new ISWGraphicImpl();
            Console.WriteLine("DeSerialize(" + filename + "): " + loaded.DeSerialize(filename));
            Console.WriteLine("Current well: KOB " + loaded.CurrWellKOB + ", X " + loaded.CurrWell_X + ", Y " + loaded.CurrWell_Y);
            Console.WriteLine("Section: left (" + loaded.Left_X + ", " + loaded.Left_Y + "), right (" + loaded.Right_X + ", " + loaded.Right_Y + ")");

            for (int i = 0; i < loaded.GetPathStationSize(); i++)
            {
                // A new object is created on each pass because GetPathStation takes it by ref and
                // may fill or replace it.
                IPathStation station = new IPathStationImpl();
                loaded.GetPathStation(i, ref station);
                Console.WriteLine("Station " + i + ": MD " + station.MD + ", DEV " + station.DEV + ", AZI " + station.AZI
                    + ", X " + station.X + ", Y " + station.Y + ", Dx " + station.Dx + ", Dy " + station.Dy + ", Tvd " + station.Tvd);
            }

            for (int i = 0; i < loaded.GetFormationSize(); i++)
            {
                IForamtion formation = new IForamtionImpl();
                loaded.GetFormation(i, ref formation);
                // C# requires ref arguments to be assigned first, hence the zero starting values.
                byte r = 0, g = 0, b = 0;
                formation.GetColor(ref r, ref g, ref b);
                Console.WriteLine("Formation " + i + ": " + formation.FormationName + ", style " + formation.FormationStyle
                    + ", lith " + formation.Lith + ", colour (" + r + ", " + g + ", " + b + "), wells "
                    + formation.WellNameLeft + " - " + formation.WellNameRight);
                for (int j = 0; j < formation.GetPointSize(); j++)
                {
                    double x = 0, y = 0, tvd = 0;
                    formation.GetPoint(j, ref x, ref y, ref tvd);
                    Console.WriteLine("  point " + j + ": X " + x + ", Y " + y + ", TVD " + tvd);
                }
            }

            for (int i = 0; i < loaded.GetTargetSize(); i++)
            {
                ITarget target = new ITargetImpl();
                loaded.GetTarget(i, ref target);
                Console.WriteLine("Target " + i + ": " + target.TargetName + ", TVD " + target.TVD + ", X " + target.X + ", Y " + target.Y);
            }
        }
    }
}
