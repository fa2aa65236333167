using System;
using System.Collections.Generic;

namespace Quadaria.Utilities.Mappings
{
    public static class Mapper
    {
        /// <summary>
        /// creates a new mapped Model based on the in_model and the passed mappings 
        /// </summary>
        /// <param name="in_model">the model</param>
        /// <param name="in_mappings">a list of mapping, which should be applied</param>
        /// <param name="in_pars">a list of the parameters, which drive the mappings</param>
        /// <returns>The mapped Model</returns>
        public static Quadaria.Models.Model mappedModel(Quadaria.Models.Model in_model,
            IReadOnlyList<Mapping> in_mappings, IReadOnlyList<double> in_pars)
        {
            // duplicate Model
            Quadaria.Models.Model model = in_model.Clone();
            // The mapper starts from febmodel, so the clone needs a built finite-element model
            // before any mapping is created.
            if (model.febmodel == null) model.buildFEModel();

            // create the gemapper
            priletix.GeMapper mapper = new priletix.GeMapper();
            // Each mapping is turned into a native mapping against the clone, so in_model itself
            // is never remapped.
            foreach (var mapping in in_mappings)
            {
                priletix.GeMapping gemapping = mapping.mapping(model);
                mapper.add(gemapping);
            }

            // put the parameter values into a suitable data container

            priletix.VectReal pars = new priletix.VectReal();

            // Parameter values go into the native vector in the same order as in_pars.
            foreach (var par in in_pars)
            {
                pars.Add(par);
            }

            // execute the mapping with the help of the gemapper
            // starting from the model found at febmodel.

            priletix.GeModel gemod = new priletix.GeModel(model.febmodel); // an upcast, shallow copy

            mapper.map(gemod, pars);

            // handle over the updated FE model to the Quadaria model 
            model.febmodel = gemod.handOverFEModel();
            // After the hand-over this wrapper owns the native model and releases it when it is
            // collected.
            model.febmodel.swigCMemOwn = true;

            // tell the model that it was mapped 
            model.femodelWasMapped();

            // keep the allocated resources alive until here
            // to prevent dangling pointers
            System.GC.KeepAlive(pars);
            // These calls keep the wrappers reachable past map() and the hand-over, so their
            // native memory is not released while it is still in use.
            System.GC.KeepAlive(mapper);
            System.GC.KeepAlive(gemod);
            return model;
        }
    }
}
