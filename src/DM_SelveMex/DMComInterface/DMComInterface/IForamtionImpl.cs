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
        public Formation foramtion;

        public void AddToISWGraphic(ISWGraphic sw)
        {
            ISWGraphicImpl swImpl = (ISWGraphicImpl)sw;
            int iRepeatTime = 1;
            string strFormationName = foramtion.FormationName;
            while(IsSameNameAlreadyHas(swImpl.SWGraphicPtr.Formations, strFormationName))
            {
                strFormationName = foramtion.FormationName + iRepeatTime.ToString();
                iRepeatTime++;
            }
            foramtion.FormationName = strFormationName;
            swImpl.SWGraphicPtr.Formations.Add(foramtion);
        }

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
            clr.A = 255;
            foramtion.Color = clr;
        }

        public void GetColor(ref byte r, ref byte g, ref byte b)
        {
            r = foramtion.Color.R;
            g = foramtion.Color.G;
            b = foramtion.Color.B;
        }

        public string FormationName
        {
            get
            {
                return foramtion.FormationName;
            }
            set
            {
                foramtion.FormationName = value;
            }
        }

        public int FormationStyle
        {
            get
            {
                return foramtion.FormationStyle;
            }
            set
            {
                foramtion.FormationStyle = value;
            }
        }

        public string Lith
        {
            get
            {
                return foramtion.Lith;
            }
            set
            {
                foramtion.Lith = value;
            }
        }

        public void AddPoint(double x, double y, double tvd)
        {
            foramtion.PointList.Add(new Point3D(x, y, tvd));
        }

        public int GetPointSize()
        {
            return foramtion.PointList.Count;
        }

        public void GetPoint(int index, ref double x, ref double y, ref double tvd)
        {
            if (index >= 0 && index < foramtion.PointList.Count)
            {
                x = foramtion.PointList[index].X;
                y = foramtion.PointList[index].Y;
                tvd = foramtion.PointList[index].TVD;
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
                return foramtion.WellNameLeft;
            }
            set
            {
                foramtion.WellNameLeft = value;
            }
        }

        public string WellNameRight
        {
            get
            {
                return foramtion.WellNameRight;
            }
            set
            {
                foramtion.WellNameRight = value;
            }
        }

        public IForamtionImpl()
        {
            foramtion = new Formation();
            foramtion.PointList = new List<Point3D>();
        }
    }
}
