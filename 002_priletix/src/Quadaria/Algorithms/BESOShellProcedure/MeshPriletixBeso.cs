/*
 * Mirrors a priletix.ShellMesh as a Mesh so the shell elements can be used in the smoothing and
 * selection steps. Data flows in three directions. syncElementSensitivity pulls elastic energies
 * from the solved model into the faces. syncElementActivation pushes each face's solid flag back
 * to the elements as soft-kill state. syncQuadariaModel writes the killed thickness into the shell
 * cross sections of a Quadaria model. All of these rely on face i and element i of tri_mesh_
 * referring to the same triangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Utilities.KMesh;
using priletix;
using Mesh = Quadaria.Utilities.KMesh.Mesh;
using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Model = Quadaria.Models.Model;

namespace Quadaria.Algorithms.BESOShellProcedure
{
  /// <summary>
  /// A Mesh over a priletix.ShellMesh in which face i mirrors element i.
  /// </summary>
  public class MeshPriletixBeso: Mesh
  {
    protected priletix.ShellMesh tri_mesh_;
    protected double killed_thick_;

    /// <summary>
    /// Holds the soft-kill flag each element had when this mesh was built, one entry per element in
    /// element order.
    /// </summary>
    protected List<bool> old_softkill_status_ = new List<bool>();

    public MeshPriletixBeso(priletix.Model model, priletix.ShellMesh shell_mesh, double kill_thick)
    {
      init(shell_mesh.mesh());
      killed_thick_ = kill_thick;
      tri_mesh_ = shell_mesh;
      // Clears the wrapper's memory-ownership flag. This is the flag the wrappers' Dispose methods
      // check before deleting the native object.
      tri_mesh_.swigCMemOwn = false;

      // initialize the status of the elements
      for (int ind=0; ind < shell_mesh.numberOfElems(); ++ind)
      {
        TriShell3D ele = shell_mesh.elem(ind);
        Face fac = faces_[ind];
        bool softkilled = ele.softKilled();
        old_softkill_status_.Add(softkilled);
        // Faces start as solid exactly when their element is not soft-killed. Each face also takes
        // its height from the element's surface cross section.
        fac.solid = !softkilled;
        Surface3DCroSec scroec = ele.crosec() as Surface3DCroSec;

        fac.height = scroec.h();
      }
    }

    /// <summary>
    /// Sums each element's elastic energy over the listed load cases and stores the total as the
    /// face's characteristic value. An empty lcase_inds list sets every face's value to 0.
    /// </summary>
    public virtual void syncElementSensitivity(priletix.Model priletix_model, List<int> lcase_inds)
    {
      List<double> element_sensitivity = new List<double>(faces_.Count);
      for (int i = 0; i < faces_.Count; ++i) element_sensitivity.Add(0.0);

      foreach (int lc_ind in lcase_inds)
      {
        EnergyVisitor ecomp = new EnergyVisitor(priletix_model, priletix_model.state(lc_ind), lc_ind);
        ecomp.visit(priletix_model);

        for (int i = 0; i < faces_.Count; ++i)
        {
          TriShell3D ele = tri_mesh_.elem(i);
          element_sensitivity[i] += ecomp.elasticEnergy(ele.ind());
        }
      }

      for (int i = 0; i < faces_.Count; ++i)
        faces_[i].updateCharacteristicValue(element_sensitivity[i]);
    }

    /// <summary>
    /// Copies the faces' solid flags onto the elements: a face that is not solid soft-kills its
    /// element. Call this after faces have been switched on or off, so that the next analysis sees
    /// the change.
    /// </summary>
    public virtual void syncElementActivation()
    {
      for (int i = 0; i < faces_.Count; ++i)
      {
        TriShell3D ele = tri_mesh_.elem(i);
        ele.softKilled(!faces_[i].solid);
      }
    }


    /// <summary>
    /// Mutates and returns the passed model. The crosecs list is replaced by a new list and the
    /// elements are cloned. Each listed shell then gets a cloned cross section reset by
    /// clearAndSetDefault. The faces whose element in the shell's own feMesh is soft-killed get the
    /// killed thickness; the other faces keep the default heights.
    /// </summary>
    public Model  syncQuadariaModel(Model model, List<int> shells_inds)
    {
      model.crosecs = new List<CroSec>(model.crosecs);
      model.cloneElements();
      
      foreach (int ind in shells_inds)
      {
        ModelShell m_shell = model.elems[ind] as ModelShell;
        CroSec_Shell crosec =  (CroSec_Shell) m_shell.crosec.Clone();
        crosec.clearAndSetDefault();
        m_shell.crosec = crosec;

        ShellMesh priletix_mesh = m_shell.feMesh(model);
        for (int face_ind=0; face_ind< priletix_mesh.numberOfElems(); ++face_ind)
        {
          TriShell3D tri = priletix_mesh.elem(face_ind);
          if (tri.softKilled())
          {
            crosec.setHeight(face_ind, killed_thick_);
          }
        }
      }
      return model;
    }
  }
}
