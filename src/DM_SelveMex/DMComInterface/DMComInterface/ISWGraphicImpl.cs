/*
 * Owns one SWGraphic model and exposes it to COM. The scalar properties forward straight to the
 * model. The Add methods hand the work to the item wrapper's AddToISWGraphic, which casts back to
 * this class and appends to a list reached through SWGraphicPtr. The Get methods point a wrapper
 * supplied by the caller at the stored item. Serialize writes the whole model to an XML file, and
 * DeSerialize replaces the model with one read from a file; both return false on any failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

using DM_SelveMex;
using System.Xml;

namespace DMComInterface
{
    [System.Runtime.InteropServices.Guid("3C6F2B5A-3E9B-485D-92E9-B8A4DD95D93D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(DMInterfaceEvent))]
    public class ISWGraphicImpl : ISWGraphic
    {
        /// <summary>
        /// DeSerialize replaces this reference, so wrappers filled by Get calls before then still
        /// point at items of the previous model.
        /// </summary>
        protected SWGraphic swGraphic;
        public int Version()
        {
            // A constant 1; it does not depend on the loaded model.
            return 1;
        }

        /// <summary>
        /// The setter ignores its value, so the model can only be replaced through DeSerialize.
        /// </summary>
        public SWGraphic SWGraphicPtr
        {
            get
            {
                return swGraphic;
            }
            set
            {
                // do nothing
            }
        }

        public double CurrWellKOB
        {
            get
            {
                return swGraphic.CurrWellKOB;
            }
            set 
            { 
                swGraphic.CurrWellKOB = value; 
            }
        }
        
        public double CurrWell_X
        {
            get
            {
                return swGraphic.CurrWell_X;
            }
            set 
            { 
                swGraphic.CurrWell_X = value; 
            }
        }
        
        public double CurrWell_Y
        {
            get
            {
                return swGraphic.CurrWell_Y;
            }
            set 
            { 
                swGraphic.CurrWell_Y = value; 
            }
        }
        
        public double Left_X
        {
            get
            {
                return swGraphic.Left_X;
            }
            set 
            { 
                swGraphic.Left_X = value; 
            }
        }
        
        public double Left_Y
        {
            get
            {
                return swGraphic.Left_Y;
            }
            set 
            { 
                swGraphic.Left_Y = value; 
            }
        }
        
        public double Right_X
        {
            get
            {
                return swGraphic.Right_X;
            }
            set 
            { 
                swGraphic.Right_X = value; 
            }
        }
        
        public double Right_Y
        {
            get
            {
                return swGraphic.Right_Y;
            }
            set 
            { 
                swGraphic.Right_Y = value; 
            }
        }

        /// <summary>
        /// The station adds itself, so the cast to ISWGraphicImpl and the list access happen in
        /// IPathStationImpl.AddToISWGraphic.
        /// </summary>
        public void AddPathStation(IPathStation station)
        {
            station.AddToISWGraphic(this);
        }
        public int GetPathStationSize()
        {
            return swGraphic.DesignedPath.Count;
        }
        /// <summary>
        /// The index is not range-checked: an index below 0 or at least the count makes the List
        /// indexer throw ArgumentOutOfRangeException. A wrapper that is not IPathStationImpl throws
        /// InvalidCastException.
        /// </summary>
        public void GetPathStation(int index, ref IPathStation station)
        {
            IPathStationImpl ptStation = (IPathStationImpl)station;
            ptStation.pathStation = swGraphic.DesignedPath[index];
        }
        
        public void AddFormation(IForamtion formation)
        {
            formation.AddToISWGraphic(this);
        }
        
        public int GetFormationSize()
        {
            return swGraphic.Formations.Count;
        }

        public void GetFormation(int index, ref IForamtion formation)
        {
            IForamtionImpl formImpl = (IForamtionImpl)formation;
            // Same cast and index rules as GetPathStation; afterwards the wrapper edits the stored
            // formation, including its name and points.
            formImpl.formation = swGraphic.Formations[index];
        }

        public void AddTarget(ITarget target)
        {
            target.AddToISWGraphic(this);
        }
        
        public int GetTargetSize()
        {
            return swGraphic.Targets.Count;
        }
        
        public void GetTarget(int index, ref ITarget target)
        {
            ITargetImpl tarImpl = (ITargetImpl)target;
            // Same cast and index rules as GetPathStation, using ITargetImpl.
            tarImpl.target = swGraphic.Targets[index];
        }

        public bool Serialize(string filename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SWGraphic));
                // FileMode.Create overwrites an existing file. If serialization throws partway
                // through, the file can be left incomplete while the method returns false.
                using (Stream stream = File.Open(filename, FileMode.Create))
                {
                    serializer.Serialize(stream, swGraphic);
                    stream.Close();
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public bool DeSerialize(string filename)
        {
            try
            {
                using (Stream stream = File.Open(filename, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SWGraphic));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so a file containing a DTD makes
                    // the reader throw and the method returns false, and no external entities are
                    // fetched.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(stream, settings))
                    {
                        // swGraphic is assigned only after Deserialize returns, so a read or parse
                        // failure leaves the previous model in place.
                        swGraphic = serializer.Deserialize(reader) as SWGraphic;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        public ISWGraphicImpl()
        {
            // The three lists are created here so that the Add and size calls work before any file
            // is loaded. After DeSerialize the lists are whatever the file produced.
            swGraphic = new SWGraphic();
            swGraphic.Formations = new List<Formation>();
            swGraphic.Targets = new List<Target>();
            swGraphic.DesignedPath = new List<PathStation>();
            
        }
    }
}
