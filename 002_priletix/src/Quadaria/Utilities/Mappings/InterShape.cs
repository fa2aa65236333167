/*
 * Wraps a list of native priletix models in a native priletix.InterShape mapping, adding them in
 * list order; the parameter count and the text summary both equal the length of that list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Materials;
using Quadaria.Loads;
using Quadaria.Utilities;

namespace Quadaria.Utilities.Mappings {
    [Serializable]
    [DataContract]
    public class InterShape : Mapping {
        protected List<priletix.Model> _femodels;

        public InterShape() {
        }

        public InterShape(List<priletix.Model> femodels) {
            _femodels= femodels;
        }

        public override priletix.GeMapping mapping(Model model) {
            priletix.InterShape mapping = new priletix.InterShape(); // pattern sicherer c++ Aufruf aus C#-Code
            // The wrapper is told not to own the native object, so garbage collection of this
            // wrapper does not delete it.
            mapping.swigCMemOwn= false;
            foreach(priletix.Model femodel in _femodels) {
                mapping.add(femodel);
			}
            return mapping;
        }

        public override int numberOfParameters() {
            return _femodels.Count;
		}

        /// <summary>
        /// Shallow copy: the clone shares the same _femodels list.
        /// </summary>
        public override object Clone() {
            return this.MemberwiseClone();
        }

        public override string toString() {
            string mappingText = "InterShape: ";
            mappingText+= _femodels.Count + " shape-dimensions";
            return mappingText;
        }

    }
}
