/*
 * A settable X, Y, TVD triple; the empty constructor leaves all three at zero, the other sets them
 * together.
 */
using System;

namespace DM_SelveMex
{
    public class Point3D
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double TVD { get; set; }

        public Point3D()
        {
        }

        public Point3D(double x, double y, double tvd)
        {
            X = x;
            Y = y;
            TVD = tvd;
        }
    }
}
