/*
 * A shell element defined by a mesh. At construction its position is the mesh vertex coordinates
 * and its orientation is derived from the same mesh. Snapping replaces the mesh with a cleaned
 * copy matched against the shared kd-tree and switches the position to the resulting global node
 * indexes, deactivating shells left without faces. Only shell cross sections are accepted, both by
 * accepts and by the crosec setter.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Materials;
using priletix;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Loads;

namespace Quadaria.Elements
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class BuilderShell : BuilderElement
    {
        //--CONSTRUCTION
        protected BuilderShell() { }
        public BuilderShell(IMesh mesh)
        {
            _mesh = mesh;
            _position = new BuilderElementPositionByPoints(_mesh.Vertices);
            _orientation = new BuilderElementShellOrientation(_mesh);
        }
        /// <summary>
        /// MemberwiseClone shares every reference, so the mesh is duplicated to give the clone its
        /// own mesh object; other reference fields stay shared.
        /// </summary>
        public override BuilderElement Clone()
        {
            BuilderShell shell = (BuilderShell)this.MemberwiseClone();
            shell._mesh = shell._mesh.DuplicateMesh();
            return shell;
        }
        public override string ToString()
        {
            var name = "Shell";
            string istr;
            if (is_active) istr = " (active)";
            else istr = " (inactive)";
            string vstr;
            if (is_valid) vstr = " (valid)";
            else vstr = " (invalid)";
            string mstr = " Vertices:" + _mesh.Vertices.Count + " Triangles:" + _mesh.Faces.Count;
            string cstr = "";
            string dstr = " crosec:" + crosec.name;

            return name + " '" + id + "'" + mstr
                + istr + vstr
                + cstr + dstr;
        }
        public override bool accepts(CroSec crosec)
        {
            if (crosec is CroSec_Shell) return true;
            return false;
        }
        /// <summary>
        /// Sums faceArea over all faces; the normal each call returns is discarded.
        /// </summary>
        public double area()
        {
            double ar = 0;
            Vector3 normale;
            for (int i = 0; i < mesh.Faces.Count; i++)
                ar += mesh.faceArea(i, out normale);
            return ar;
        }
        public override bool snapElement(List<Point3> points, priletix.NKDTreeDupli point_tree, MessageLogger logger)
        {
            // The cull distance is a tenth of the squared tree limit distance; a limit of 0.01
            // gives 1e-5.
            double cull_dist = point_tree.limitDist() * point_tree.limitDist() * 0.1;
            List<int> pos;
            _mesh = _mesh.Cleaned(cull_dist, point_tree, points, out pos, logger);
            // A mesh cleaned down to no faces deactivates the shell and returns true before the
            // position is changed.
            if (_mesh.Faces.Count == 0)
            {
                is_active = false;
                return true;
            }
            // The indexes reported by Cleaned become the new position, linking the shell to the
            // shared node list.
            Pos = new BuilderElementPositionByIndexes(pos);

            return false;
        }
        public IMesh mesh { get { return _mesh; } }
        public override CroSec crosec
        {
            get { return crosec_; }
            // Non-shell cross sections throw, keeping crosec_ typed as CroSec_Shell.
            set
            {
                if (value is CroSec_Shell)
                {
                    crosec_ = (CroSec_Shell)value;
                    return;
                }
                else
                    throw new Exception("The provided cross section is not a shell cross section.");
            }
        }

        //--FIELDS
        [System.Runtime.Serialization.DataMember]
        private IMesh _mesh;
        [System.Runtime.Serialization.DataMember]
        protected CroSec_Shell crosec_ = CroSec_Default.Instance().shell;
    }

}// namespace Quadaria.Elements
