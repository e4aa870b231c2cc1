/*
 * Groups one section graphic: the current well's KOB, X and Y, the section's left and right end
 * coordinates, and lists of formations, targets and path stations.
 */
using System;
using System.Collections.Generic;

namespace DM_SelveMex
{
    public class SWGraphic
    {
        public double CurrWellKOB { get; set; }

        public double CurrWell_X { get; set; }

        public double CurrWell_Y { get; set; }

        public double Left_X { get; set; }

        public double Left_Y { get; set; }

        public double Right_X { get; set; }

        public double Right_Y { get; set; }

        public List<Formation> Formations { get; set; }

        public List<Target> Targets { get; set; }

        public List<PathStation> DesignedPath { get; set; }
    }
}
