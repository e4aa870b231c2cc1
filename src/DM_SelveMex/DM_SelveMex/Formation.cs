/*
 * Holds one formation: its name, style number, lithology, colour, Point3D list and the names of
 * the wells on its left and right.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace DM_SelveMex
{
    public class Formation
    {
        public string FormationName { get; set; }

        public int FormationStyle { get; set; }

        public string Lith { get; set; }

        public Color Color { get; set; }

        public List<Point3D> PointList { get; set; }

        public string WellNameLeft { get; set; }

        public string WellNameRight { get; set; }
    }
}
