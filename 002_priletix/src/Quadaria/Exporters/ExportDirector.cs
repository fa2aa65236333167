/*
 * Drives an ExportBuilder through a model in a fixed order: start of product, materials, cross
 * sections, nodes, elements, load cases, supports, point loads, element loads, mesh loads, then
 * finish. Nodes and load cases are built before supports and loads, which in builders such as the
 * RSTAB one look up node and load-case ids.
 */
using System.Collections.Generic;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.Supports;

namespace Quadaria.Exporters
{
    public class ExportDirector
    {
        public void ConstructExport(Model m, ExportBuilder eb)
        {
            // initialize, could return a product
            eb.newProduct();

            // process components
            int mat_ind = 0;
            // Materials get consecutive indices from 0 in list order.
            foreach (FemMaterial mat in m.materials)
                eb.buildMaterial(mat, mat_ind++);
            // Cross sections are collected from the elements and keyed by guid. A section shared
            // by several elements is built once, and a section used by no element is not built.
            Dictionary<System.Guid, bool> is_exported = new Dictionary<System.Guid, bool>();
            foreach (ModelElement elem in m.elems)
            {
                if (!is_exported.ContainsKey(elem.crosec.guid))
                {
                    eb.buildCroSec(elem.crosec);
                    is_exported[elem.crosec.guid] = true;
                }
            }
            foreach (Quadaria.Nodes.Node v in m.nodes)
                eb.buildVertex(v);
            foreach (ModelElement e in m.elems)
                eb.buildElement(e, m);
            for (int i = 0;i < m.numLC; ++i)
                eb.buildLoadCase(i, m);
            foreach (Support s in m.supports)
                eb.buildSupport(s);
            foreach (Quadaria.Loads.PointLoad p in m.ploads)
                eb.buildPointLoad(p);
            // Element loads are requested once per element, not once per load; the builder
            // receives the element together with the whole model.
            foreach (ModelElement e in m.elems)
                eb.buildElementLoad(e, m);
            foreach (Quadaria.Loads.MeshLoad l in m.mloads)
                eb.buildMeshLoad(l);

            eb.finishProduct();
        }
    }
}
