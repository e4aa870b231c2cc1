/*
 * Wraps one Formation record for COM clients, so every property read or write goes straight to the
 * wrapped object. SetColor stores an opaque RGB colour, and points are appended and then read back
 * by index. AddToISWGraphic puts the wrapped formation into an ISWGraphicImpl's formation list,
 * adding a numeric suffix to its name when that name is already taken. The constructor creates a
 * fresh formation with an empty point list. ISWGraphicImpl.GetFormation can later swap in a
 * formation from the graphic, and the wrapper then edits that stored formation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Media;
using DM_SelveMex;

namespace DMComInterface
{
    [System.Runtime.InteropServices.Guid("45613FA7-5CB2-4121-AF14-F95F15CB9A77")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(DMInterfaceEvent))]
    public class IForamtionImpl : IForamtion
    {
        /// <summary>
        /// Public so that ISWGraphicImpl.GetFormation can point it at an element of the graphic's
        /// list; after that, every property set through this wrapper changes that stored formation.
        /// </summary>
        public Formation formation;

        public void AddToISWGraphic(ISWGraphic sw)
        {
            // Throws InvalidCastException if the argument is any other ISWGraphic implementation,
            // because the list is reached through ISWGraphicImpl.SWGraphicPtr.
            ISWGraphicImpl swImpl = (ISWGraphicImpl)sw;
            int iRepeatTime = 1;
            string strFormationName = formation.FormationName;
            // The suffix is always added to the original name, never to the last candidate.
            // Example: if "A" and "A1" are already present, "A" and "A1" both fail, "A2" is free,
            // and iRepeatTime ends at 3.
            while(IsSameNameAlreadyHas(swImpl.SWGraphicPtr.Formations, strFormationName))
            {
                strFormationName = formation.FormationName + iRepeatTime.ToString();
                iRepeatTime++;
            }
            // The wrapped object itself is renamed before it is added, so FormationName on this
            // wrapper returns the suffixed name afterwards.
            formation.FormationName = strFormationName;
            swImpl.SWGraphicPtr.Formations.Add(formation);
        }

        /// <summary>
        /// Uses string ==, so the match is ordinal and case-sensitive; "a" and "A" count as
        /// different names. The search stops at the first match.
        /// </summary>
        public bool IsSameNameAlreadyHas(List<Formation> formations, string name)
        {
            Formation frm = formations.Find(fmt =>
                {
                    if (fmt.FormationName == name)
                        return true;
                    else
                        return false;
                });
            if (frm == null)
                return false;
            return true;
        }

        public void SetColor(byte r, byte g, byte b)
        {
            Color clr = new Color();
            clr.R = r;
            clr.G = g;
            clr.B = b;
            // Alpha is forced to 255, so every colour set through COM is fully opaque.
            clr.A = 255;
            formation.Color = clr;
        }

        /// <summary>
        /// Only the RGB channels come back; alpha is not exposed to COM callers.
        /// </summary>
        public void GetColor(ref byte r, ref byte g, ref byte b)
        {
            r = formation.Color.R;
            g = formation.Color.G;
            b = formation.Color.B;
        }

        public string FormationName
        {
            get
            {
                return formation.FormationName;
            }
            set
            {
                formation.FormationName = value;
            }
        }

        public int FormationStyle
        {
            get
            {
                return formation.FormationStyle;
            }
            set
            {
                formation.FormationStyle = value;
            }
        }

        public string Lith
        {
            get
            {
                return formation.Lith;
            }
            set
            {
                formation.Lith = value;
            }
        }

        public void AddPoint(double x, double y, double tvd)
        {
            formation.PointList.Add(new Point3D(x, y, tvd));
        }

        public int GetPointSize()
        {
            return formation.PointList.Count;
        }

        public void GetPoint(int index, ref double x, ref double y, ref double tvd)
        {
            // An out-of-range index does not throw. All three outputs are set to -1 instead, which
            // is the same result as a stored point at (-1, -1, -1).
            if (index >= 0 && index < formation.PointList.Count)
            {
                x = formation.PointList[index].X;
                y = formation.PointList[index].Y;
                tvd = formation.PointList[index].TVD;
            }
            else
            {
                x = -1;
                y = -1;
                tvd = -1;
            }
        }

        public string WellNameLeft
        {
            get
            {
                return formation.WellNameLeft;
            }
            set
            {
                formation.WellNameLeft = value;
            }
        }

        public string WellNameRight
        {
            get
            {
                return formation.WellNameRight;
            }
            set
            {
                formation.WellNameRight = value;
            }
        }

        public IForamtionImpl()
        {
            formation = new Formation();
            // The list must exist before AddPoint or GetPointSize is called; the constructor is
            // the only place shown that creates it.
            formation.PointList = new List<Point3D>();
        }
    }
}
