namespace Quadaria.GHopper
{
    /// <summary>
    /// Quadaria components. Quadaria is a finite element structural analysis program. Quadaria is a 3d beam- and shell Finite Element structural engineering program whichs operates within Grasshopper in Rhinoceros 5. It combines the flexibility of a parametric model builder with the speed of a finite element engine. Quadaria allows you to run structural simulations on the fly as you change the geometry of a structural model.
    /// </summary>
    class NamespaceDoc
    {
    }
}
