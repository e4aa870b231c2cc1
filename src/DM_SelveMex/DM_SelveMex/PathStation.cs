/*
 * Keeps the eight double values of one path station, MD, DEV, AZI, X, Y, Dx, Dy and Tvd, as
 * settable properties without checks.
 */
using System;

namespace DM_SelveMex
{
    public class PathStation
    {
        public double MD { get; set; }

        public double DEV { get; set; }

        public double AZI { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Dx { get; set; }

        public double Dy { get; set; }

        public double Tvd { get; set; }
    }
}
