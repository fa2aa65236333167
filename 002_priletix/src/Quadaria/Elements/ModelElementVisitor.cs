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

namespace Quadaria.Elements {
  /// <summary>
  /// Visitor with an argument: ModelElement.Accept(v, arg) calls the Visit method for the
  /// element's type. An interface, so implementers handle every element type.
  /// </summary>
  public interface ModelElementVisitor<T> {
    void VisitBeam(ModelBeam beam, T arg);
    void VisitTruss(ModelTruss truss, T arg);
    void VisitSpring(ModelSpring spring, T arg);
    void VisitShell(ModelShell shell, T arg);
  }

  /// <summary>
  /// Visitor with an argument and a result: ModelElement.Accept(v, arg) returns what the Visit
  /// method for the element's type returns.
  /// </summary>
  public interface ModelElementVisitor<R, T> {
    R VisitBeam(ModelBeam beam, T arg);
    R VisitTruss(ModelTruss truss, T arg);
    R VisitSpring(ModelSpring spring, T arg);
    R VisitShell(ModelShell shell, T arg);
  }
}
