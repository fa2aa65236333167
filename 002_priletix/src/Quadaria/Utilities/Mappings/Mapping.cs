/*
 * Base mapping whose defaults do nothing: mapping returns null, numberOfParameters is zero, and
 * the name is fixed. Mapper.mappedModel calls mapping(model) once per entry, so subclasses
 * override it.
 */
using Quadaria.Geometry;
using Quadaria.Models;
using System;

namespace Quadaria.Utilities.Mappings
{
    [Serializable]
    public class Mapping : ICloneable
    {
        public Mapping() { }

        public virtual priletix.GeMapping mapping(Model model)
        { 
            return null;
        }

        /// <summary>
        /// the number of parameters, which drive the mapping
        /// </summary>
        /// <returns></returns>
        public virtual int numberOfParameters()
        {
            return 0;
        }

        public virtual object Clone()
        {
            // MemberwiseClone is shallow, so any reference-typed fields are shared between the
            // copy and the original.
            return this.MemberwiseClone();
        }

        public virtual string toString()
        {
            return "Mapping";
        }

        public bool IsValid
        {
            get { return true;  }
        }

        public BoundingBox3 BoundingBox
        {
            get { return new BoundingBox3(0.0, 0.0, 0.0, 5.0, 5.0, 5.0); }
        }
    }
}
