/*
 * Two serializable display-setting bundles, one for shells and one for beams. Each field is
 * public, has a default and is marked DataMember, so the settings travel through DataContract
 * serialization. Clone makes a memberwise copy. The beam version also copies its flag array, so
 * toggling a flag on a clone never changes the original.
 */
using System;
using System.Runtime.Serialization;
using Quadaria.Utilities;
using Quadaria.CrossSections;

namespace Quadaria.Models
{
    [Serializable]
    [DataContract()]
    public class ShellDisplay: ICloneable
    {

        public object Clone()
        {
            // A memberwise copy is enough here because every field of the shell settings is a
            // value type, so the clone shares nothing with the original.
            ShellDisplay shlDisplay = (ShellDisplay)this.MemberwiseClone();//clone
     
            return shlDisplay;
        }

        [DataMember]
        public Int32 layerInd = 0;
        [DataMember]
        public double fiberPosition = 0;
        [DataMember]
        public double localAxisScale = 1;
        [DataMember]
        public bool displayLocalAxes = false;
        [DataMember]
        public bool eps1Color = false;
        [DataMember]
        public bool eps2Color = false;
        [DataMember]
        public bool sig1Color = false;
        [DataMember]
        public bool sig2Color = false;
        [DataMember]
        public bool sigVColor = false;
        [DataMember]
        public bool displayCrosssection = false;
        [DataMember]
        public bool displayUtilization = false;
        [DataMember]
        public bool displayResDisp = false;
        [DataMember]
        public bool epsPrinc = false;
        [DataMember]
        public bool sigPrinc = false;
        [DataMember]
        public double princScale = 1;
    }

    [Serializable]
    [DataContract()]
    public class BeamDisplay : ICloneable
    {

        public object Clone()
        {
            BeamDisplay beamDisplay = (BeamDisplay)this.MemberwiseClone();//clone
            // MemberwiseClone alone would leave the clone and the original pointing at the same
            // array of six flags. Copying the array keeps their toggles independent.
            beamDisplay.displayCroSecForces = (Boolean[])displayCroSecForces.Clone();
            return beamDisplay;
        }

        /// <summary>
        /// Fixed at six entries. Clone copies this array, so code reading it may rely on its length
        /// staying six.
        /// </summary>
        [DataMember]
        public bool[] displayCroSecForces = new bool[6];
        [DataMember]
        public bool displayCroSecForcesNumbers = false;
        [DataMember]
        public bool fillCSF = false;
        [DataMember]
        public double croSecForcesScale = 1;
        [DataMember]
        public bool displayCrosssection = false;
        [DataMember]
        public bool displayStress = false;
        [DataMember]
        public bool displayUtilization = false;
        [DataMember]
        public bool displayResDisp = false;
        [DataMember]
        public Int32 elementSectNumber = 2;
        [DataMember]
        public Int32 nCroSecFaces = 2;
    }

}
