/*
 * Declares the COM contracts: ISWGraphic as a container, three item interfaces, and an empty
 * dispatch event interface. ISWGraphic holds scalar well coordinates plus three collections: path
 * stations, formations and targets. Each item interface has AddToISWGraphic, so an item is added
 * by calling the container's Add method, which hands the work to the item. Items are read back by
 * asking for the collection size and then calling an indexed Get that fills an object the caller
 * supplies. The Guid and DispId values are the identities COM clients bind to, so changing them
 * breaks existing callers.
 */
using System;
using System.Runtime.InteropServices;

namespace DMComInterface
{
    /// <summary>
    /// Container contract. DispId 3 is not used, and the numbers continue from 4 up to 20.
    /// </summary>
    [System.Runtime.InteropServices.Guid("CAC95053-963C-4548-9E17-602174C3C2E8")]
    public interface ISWGraphic
    {
        [System.Runtime.InteropServices.DispId(1)]
        int Version();

        [System.Runtime.InteropServices.DispId(2)]
        double CurrWellKOB { get; set; }
        
        [System.Runtime.InteropServices.DispId(4)]
        double CurrWell_X { get; set; }
        
        [System.Runtime.InteropServices.DispId(5)]
        double CurrWell_Y { get; set; }
        
        [System.Runtime.InteropServices.DispId(6)]
        double Left_X { get; set; }
        
        [System.Runtime.InteropServices.DispId(7)]
        double Left_Y { get; set; }
        
        [System.Runtime.InteropServices.DispId(8)]
        double Right_X { get; set; }
        
        [System.Runtime.InteropServices.DispId(9)]
        double Right_Y { get; set; }

        [System.Runtime.InteropServices.DispId(10)]
        void AddPathStation(IPathStation station);
        [System.Runtime.InteropServices.DispId(11)]
        int GetPathStationSize();
        /// <summary>
        /// In ISWGraphicImpl the station passed in is cast to IPathStationImpl and repointed at the
        /// stored station. The caller must therefore supply an object created by this library, not
        /// null; the ref reference itself is not replaced.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        void GetPathStation(int index, ref IPathStation station);
        
        [System.Runtime.InteropServices.DispId(13)]
        void AddFormation(IForamtion formation);
        [System.Runtime.InteropServices.DispId(14)]
        int GetFormationSize();
        /// <summary>
        /// Same fill-the-caller's-object pattern as GetPathStation, using IForamtionImpl.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        void GetFormation(int index, ref IForamtion formation);

        [System.Runtime.InteropServices.DispId(16)]
        void AddTarget(ITarget target);
        [System.Runtime.InteropServices.DispId(17)]
        int GetTargetSize();
        [System.Runtime.InteropServices.DispId(18)]
        void GetTarget(int index, ref ITarget target);

        /// <summary>
        /// Both file operations report success as true or false; ISWGraphicImpl catches every
        /// exception rather than passing it to the COM caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        bool Serialize(string filename);
        [System.Runtime.InteropServices.DispId(20)]
        bool DeSerialize(string filename);
    }

    /// <summary>
    /// Formation item contract. Its points are added and read one at a time with AddPoint and
    /// GetPoint, so no array has to be passed across COM.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D52A06F4-1683-4D95-8D0C-8D397B7A5684")]
    public interface IForamtion
    {
        [System.Runtime.InteropServices.DispId(1)]
        void AddToISWGraphic(ISWGraphic sw);

        [System.Runtime.InteropServices.DispId(2)]
        void SetColor(byte r, byte g, byte b);

        [System.Runtime.InteropServices.DispId(3)]
        void GetColor(ref byte r, ref byte g, ref byte b);

        [System.Runtime.InteropServices.DispId(4)]
        string FormationName { get; set; }

        [System.Runtime.InteropServices.DispId(5)]
        int FormationStyle { get; set; }

        [System.Runtime.InteropServices.DispId(6)]
        string Lith { get; set; }

        [System.Runtime.InteropServices.DispId(7)]
        void AddPoint(double x, double y, double tvd);

        [System.Runtime.InteropServices.DispId(8)]
        int GetPointSize();

        [System.Runtime.InteropServices.DispId(9)]
        void GetPoint(int index, ref double x, ref double y, ref double tvd);

        [System.Runtime.InteropServices.DispId(10)]
        string WellNameLeft { get; set; }

        [System.Runtime.InteropServices.DispId(11)]
        string WellNameRight { get; set; }
    }

    /// <summary>
    /// Path station item contract: measured depth, DEV, AZI, position and offsets as doubles.
    /// </summary>
    [System.Runtime.InteropServices.Guid("34F4F86C-34A8-4BAC-A69F-55F5CD9DEC92")]
    public interface IPathStation
    {
        [System.Runtime.InteropServices.DispId(1)]
        void AddToISWGraphic(ISWGraphic sw);
        
        [System.Runtime.InteropServices.DispId(2)]
        double MD { get; set; }

        [System.Runtime.InteropServices.DispId(3)]
        double DEV { get; set; }

        [System.Runtime.InteropServices.DispId(4)]
        double AZI { get; set; }

        [System.Runtime.InteropServices.DispId(5)]
        double X { get; set; }

        [System.Runtime.InteropServices.DispId(6)]
        double Y { get; set; }

        [System.Runtime.InteropServices.DispId(7)]
        double Dx { get; set; }

        [System.Runtime.InteropServices.DispId(8)]
        double Dy { get; set; }

        [System.Runtime.InteropServices.DispId(9)]
        double Tvd { get; set; }
    }

    /// <summary>
    /// Target item contract. DispId 2 is not used.
    /// </summary>
    [System.Runtime.InteropServices.Guid("95A55AF2-ED93-4F0D-A7FF-F67FCBAE0B89")]
    public interface ITarget
    {
        [System.Runtime.InteropServices.DispId(1)]
        void AddToISWGraphic(ISWGraphic sw);

        [System.Runtime.InteropServices.DispId(3)]
        double TVD { get; set; }

        [System.Runtime.InteropServices.DispId(4)]
        double X { get; set; }

        [System.Runtime.InteropServices.DispId(5)]
        double Y { get; set; }

        [System.Runtime.InteropServices.DispId(6)]
        string TargetName { get; set; }
    }

    /// <summary>
    /// Declares no members. The implementation classes name it as their COM event source, so they
    /// expose an event interface but define no events.
    /// </summary>
    [System.Runtime.InteropServices.Guid("5C272A0E-2DA7-4E63-A401-E9D1DE2E6C92")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface DMInterfaceEvent
    {
    }
}
