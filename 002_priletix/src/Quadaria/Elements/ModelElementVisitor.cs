using Quadaria.Utilities;
using System.Collections.Generic;

namespace Quadaria.Elements {
  using Models;
  public class ModelElementVisitor {
    private Model model_;
    protected Model model { get { return model_; } }

    protected ModelElementVisitor(Model model) {
      model_ = model;
    }

    public virtual void VisitBeam(ModelBeam beam) {}
    public virtual void VisitTruss(ModelTruss truss) {}
    public virtual void VisitSpring(ModelSpring spring) {}
    public virtual void VisitShell(ModelShell shell) {}

    /// <summary>
    /// A null or empty id list visits every element; otherwise only the elements chosen by the
    /// selector, in the order it returns them.
    /// </summary>
    public virtual void VisitElements(List<string> ids = null) {
      if (ids == null || ids.Count == 0) {
        foreach (ModelElement me in model.elems) me.Accept(this);
      } else {
        List<int> elem_inds = model.element_selector.select(ids);
        // Accept dispatches to the Visit method for the element's type; the base methods do
        // nothing, so subclasses override only the types they handle.
        foreach (int index in elem_inds)
          model.elems[index].Accept(this);
      }
    }
  }
}
