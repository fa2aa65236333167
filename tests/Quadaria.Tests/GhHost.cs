using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;

namespace Quadaria.Tests
{
    /// <summary>
    /// Drives a component as the host does: hands it input data, solves it, reads its outputs.
    /// </summary>
    static class GhHost
    {
        /// <summary>
        /// Sets the inputs by position (null leaves an input to its default or its sources; a list goes
        /// in as one branch) and solves the component.
        /// </summary>
        public static T Solve<T>(T component, params object[] inputs) where T : GH_Component
        {
            for (int i = 0; i < inputs.Length; i++)
            {
                if (inputs[i] == null)
                    continue;
                IGH_Param param = component.Params.Input[i];
                param.ClearData();
                if (inputs[i] is IEnumerable list && !(inputs[i] is string))
                    param.AddVolatileDataList(new GH_Path(0), list);
                else
                    param.AddVolatileData(new GH_Path(0), 0, inputs[i]);
            }
            component.ComputeData();
            return component;
        }

        /// <summary>
        /// The values of output i, unwrapped from their goo.
        /// </summary>
        public static List<object> Out(GH_Component component, int i)
        {
            return component.Params.Output[i].VolatileData.AllData(true).Select(g => g.ScriptVariable()).ToList();
        }

        public static TV Out<TV>(GH_Component component, int i)
        {
            return (TV)Out(component, i).Single();
        }

        public static string Messages(GH_Component component, GH_RuntimeMessageLevel level)
        {
            return string.Join("\n", component.RuntimeMessages(level));
        }
    }
}
