/*
 * Defines the steps that ExportDirector calls, each an empty virtual method, so a concrete
 * exporter overrides only the steps it needs; it also keeps a numbered error log shared by all
 * steps.
 */
using System.Text;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.Loads;
using Quadaria.Nodes;
using Quadaria.Supports;
using Quadaria.CrossSections;

namespace Quadaria.Exporters
{
    abstract public class ExportBuilder
    {
        private StringBuilder _logger = new StringBuilder();
        /// <summary>
        /// Numbering starts at 1 and rises with each message, so the first entry reads "[1]: "
        /// followed by the text.
        /// </summary>
        private int _error_count = 1;

        public void logErrorMsg(string msg)
        {
            _logger.AppendLine("[" + (_error_count++) + "]: " + msg);
        }
        public StringBuilder getLog()
        {
            // Returns the builder's own StringBuilder, so messages logged later also show up in
            // it.
            return _logger;
        }

        virtual public void newProduct() { }
        virtual public void buildMaterial(FemMaterial m, int ind) { }
        virtual public void finishProduct() { }
        virtual public void buildVertex(Node v) { }

        virtual public void buildElement(ModelElement e, Model m) { }
        virtual public void buildSupport(Support s) { }
        virtual public void buildCroSec(CroSec c) { }

        virtual public void buildLoadCase(int lc_ind, Model model) { }

        virtual public void buildPointLoad(PointLoad p) { }
        virtual public void buildElementLoad(ModelElement elem, Model model) { }
        virtual public void buildMeshLoad(MeshLoad m) { }
    }
}
