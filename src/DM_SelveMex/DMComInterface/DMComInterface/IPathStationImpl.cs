/*
 * Exposes one PathStation of the designed well path to COM through get/set properties that forward
 * to the wrapped object. AddToISWGraphic appends that station to the graphic's DesignedPath list.
 * There is no duplicate or ordering check, so stations keep the order in which they were added.
 * ISWGraphicImpl.GetPathStation can reassign the public field to a stored station, which turns
 * this wrapper into a view over the graphic's data.
 */
using System;
using DM_SelveMex;

namespace DMComInterface
{
    [System.Runtime.InteropServices.Guid("3C9FCAB1-8823-4019-A849-3982039C927A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(DMInterfaceEvent))]
    public class IPathStationImpl : IPathStation
    {
        /// <summary>
        /// Public so ISWGraphicImpl.GetPathStation can replace it; once replaced, property access
        /// reads and writes the station taken from the graphic.
        /// </summary>
        public PathStation pathStation;

        public void AddToISWGraphic(ISWGraphic sw)
        {
            // The cast fails with InvalidCastException for any ISWGraphic that is not
            // ISWGraphicImpl.
            ISWGraphicImpl swImpl = (ISWGraphicImpl)sw;
            // Appends to the end of the list and does not compare against earlier stations, so the
            // path's station order is the order of these calls.
            swImpl.SWGraphicPtr.DesignedPath.Add(pathStation);
        }

        public double MD
        {
            get
            {
                return pathStation.MD;
            }
            set
            {
                pathStation.MD = value;
            }
        }

        public double DEV
        {
            get
            {
                return pathStation.DEV;
            }
            set
            {
                pathStation.DEV = value;
            }
        }

        public double AZI
        {
            get
            {
                return pathStation.AZI;
            }
            set
            {
                pathStation.AZI = value;
            }
        }

        public double X
        {
            get
            {
                return pathStation.X;
            }
            set
            {
                pathStation.X = value;
            }
        }

        public double Y
        {
            get
            {
                return pathStation.Y;
            }
            set
            {
                pathStation.Y = value;
            }
        }

        public double Dx 
        {
            get
            {
                return pathStation.Dx;
            }
            set
            {
                pathStation.Dx = value;
            }
        }

        public double Dy
        {
            get
            {
                return pathStation.Dy;
            }
            set
            {
                pathStation.Dy = value;
            }
        }

        public double Tvd 
        {
            get
            {
                return pathStation.Tvd;
            }
            set
            {
                pathStation.Tvd = value;
            }
        }

        public IPathStationImpl()
        {
            // Creates a default station, so the properties can be set before it is added to a
            // graphic.
            pathStation = new PathStation();
        }
    }
}
