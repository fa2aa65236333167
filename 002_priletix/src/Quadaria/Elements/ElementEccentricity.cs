/*
 * Holds an element's local and global offset vectors plus a guid that marks the instance. The
 * parameterless constructor and the shared Default instance carry a fixed guid that isDefault
 * tests for, and every setter issues a new guid, so a changed instance stops counting as the
 * default. addTo registers the vectors with a priletix model and keeps the returned index in
 * fe_ind. Equality and hashing use only the two vectors.
 */
using System;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Loads;

namespace Quadaria.Elements
{
    /// <summary>
    /// Data structure containing local and global eccentricities of an element.
    /// </summary>
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ElementEccentricity : ICloneable
    {
        // --CONSTRUCTION
        public ElementEccentricity()
        {
            loc_ = new Vector3();
            glo_ = new Vector3();
            guid_ = defaultGuid();
        }
        public ElementEccentricity(Vector3 ecce_loc, Vector3 ecce_glo)
        {
            loc_ = ecce_loc;
            glo_ = ecce_glo;
            guid_ = Guid.NewGuid();
        }

        /// <summary>
        /// Created on first access and then reused for every later call.
        /// </summary>
        public static ElementEccentricity Default
        {
            get
            {
                return default_instance ?? (default_instance = new ElementEccentricity());
            }
        }
        //  -- QUERIES

        public Guid guid
        {
            get { return guid_; }
        }

        /// <summary>
        /// Stays 0 until addTo has run.
        /// </summary>
        public int fe_ind { get { return fe_ind_; } }
        public Vector3 loc
        {
            get { return loc_; }
            set
            {
                loc_ = value;
                renewGuid();
            }
        }
        public Vector3 glo
        {
            get { return glo_; }
            set
            {
                glo_ = value;
                renewGuid();
            }
        }

        /// <summary>
        /// Tests the guid, not the vectors: zero vectors from the two-argument constructor are not
        /// default, and the default instance stops being default once loc or glo is set.
        /// </summary>
        public bool isDefault()
        {
            return guid_ == defaultGuid();
        }

        public void addTo(priletix.Model priletix_model)
        {
            // The native constructor takes the global components first, then the local ones.
            priletix.Eccentricity ecce = new priletix.Eccentricity(glo.X, glo.Y, glo.Z, loc.X, loc.Y, loc.Z);
            ecce.swigCMemOwn = false;
            fe_ind_ = priletix_model.add(ecce);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ElementEccentricity;
            if (other == null) return false;
            // The guid and fe_ind are ignored, so a default and a non-default instance with equal
            // vectors compare equal.
            return loc == other.loc && glo == other.glo;
        }

        public override int GetHashCode()
        {
            // Uses the same two vectors as Equals, so equal instances hash alike.
            return 31 * loc.GetHashCode() + glo.GetHashCode();
        }

        protected virtual Guid defaultGuid()
        {
            return new Guid("997628D9-5E41-4D1F-BC73-E6EF2F83A79A");
        }
        protected void renewGuid()
        {
            guid_ = Guid.NewGuid();
        }
        /// <summary>
        /// A shallow copy that keeps the guid and fe_ind of the source.
        /// </summary>
        public virtual object Clone()
        {
            return this.MemberwiseClone();
        }

        //-- FIELDS
        [System.Runtime.Serialization.DataMember]
        protected Guid guid_ = Guid.NewGuid();

        [System.Runtime.Serialization.DataMember]
        protected int fe_ind_ = 0;
        [System.Runtime.Serialization.DataMember]
        private Vector3 loc_;
        [System.Runtime.Serialization.DataMember]
        private Vector3 glo_;
        private static ElementEccentricity default_instance = null;
    }

} // end of namespace Quadaria.Elements
