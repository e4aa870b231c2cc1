/*
 * One named target: its TVD, X and Y as doubles plus TargetName.
 */
using System;

namespace DM_SelveMex
{
    public class Target
    {
        public double TVD { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public string TargetName { get; set; }
    }
}
