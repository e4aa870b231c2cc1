/*
 * Wraps one Target for COM, with TVD, X, Y and the name forwarded to the wrapped object.
 * AddToISWGraphic appends it to the graphic's Targets list. ISWGraphicImpl.GetTarget can point the
 * public field at a stored target, after which edits go to that target.
 */
using System;
using DM_SelveMex;

namespace DMComInterface
{
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(DMInterfaceEvent))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8BDCC9BA-C754-4B7C-B60F-ACA4263045A6")]
    public class ITargetImpl : ITarget
    {
        /// <summary>
        /// Public so ISWGraphicImpl.GetTarget can replace it with an entry from the graphic's list.
        /// </summary>
        public Target target;

        public void AddToISWGraphic(ISWGraphic sw)
        {
            // Throws InvalidCastException for any ISWGraphic other than ISWGraphicImpl. There is
            // no name-uniqueness check here, unlike formations.
            ISWGraphicImpl swImpl = (ISWGraphicImpl)sw;
            swImpl.SWGraphicPtr.Targets.Add(target);
        }

        public double TVD
        {
            get
            {
                return target.TVD;
            }
            set
            {
                target.TVD = value;
            }
        }

        public double X
        {
            get
            {
                return target.X;
            }
            set
            {
                target.X = value;
            }
        }

        public double Y
        {
            get
            {
                return target.Y;
            }
            set
            {
                target.Y = value;
            }
        }

        public string TargetName
        {
            get
            {
                return target.TargetName;
            }
            set
            {
                target.TargetName = value;
            }
        }

        public ITargetImpl()
        {
            // Creates a default target so the properties can be set before the target is added.
            target = new Target();
        }
    }
}
