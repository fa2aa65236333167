using System.Collections.Generic;
using priletix;
using Quadaria.Elements;
using Quadaria.Models;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Base for reinforcement optimizer wrappers. priletix_rc_opti_elems may contain null entries for
    /// invalid cross-sections.
    /// </summary>
    public abstract class RCOptiElement
    {
        public abstract int build(priletix.Model febmodel,
            bool as_group, double util_target, double gamma_mc, double gama_ms);

        public abstract void update(Models.Model model);

        public abstract double reinfMass();

        public abstract int nConcreteCrushed();

        public List<priletix.CSOptiElement> priletix_rc_opti_elems = new List<priletix.CSOptiElement>();
    }
}
