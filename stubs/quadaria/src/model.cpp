// Replacement of the native FEM kernel (libquadaria): the model container, its deep copy, nodes
// and result states.
#include "model.h"

#include "shell.h"

#include <stdexcept>

namespace qx {

namespace {
template <class T>
T& at(const std::vector<T*>& v, int i, const char* what) {
  if (i < 0 || i >= static_cast<int>(v.size()))
    throw std::out_of_range(std::string(what) + " index " + std::to_string(i) + " out of range");
  return *v[i];
}
template <class T>
void deleteAll(std::vector<T*>& v) {
  for (T* p : v) delete p;
  v.clear();
}
}  // namespace

// ---------------------------------------------------------------- nodes, states

Node::Node(const Node& o) : Vertex(o), mass(o.mass), loads(o.loads.size()) {
  for (size_t lc = 0; lc < o.loads.size(); ++lc)
    for (const auto& l : o.loads[lc]) loads[lc].emplace_back(new LoadPoint(*l));
}

void Node::addLoad(int lc, LoadPoint* l) {
  if (lc < 0) throw std::out_of_range("negative load case index");
  if (lc >= static_cast<int>(loads.size())) loads.resize(lc + 1);
  loads[lc].emplace_back(l);
}

void Element::addLoad(int lc, Load* l) {
  if (lc < 0) throw std::out_of_range("negative load case index");
  if (lc >= static_cast<int>(loads.size())) loads.resize(lc + 1);
  loads[lc].emplace_back(l);
}

Element::Element(const Element& o)
    : DeepCloneable(o), ind(o.ind), id_num(o.id_num), active(o.active),
      soft_killed(o.soft_killed), nII(o.nII), split_next(o.split_next), nodes(o.nodes),
      loads(o.loads.size()) {
  for (size_t lc = 0; lc < o.loads.size(); ++lc)
    for (const auto& l : o.loads[lc]) loads[lc].emplace_back(l->clone());
}

void Element::remapNodes(Element& e, Model& target) const {
  for (size_t i = 0; i < nodes.size(); ++i) e.nodes[i] = &target.node(nodes[i]->ind);
}

ModelState::ModelState(const ModelState& o) : DeepCloneable(o) {
  for (const auto& n : o.nodes) nodes.emplace_back(new NodeState(*n));
  for (const auto& e : o.elems) elems.emplace_back(new ElementState(*e));
}

void ModelState::resize(size_t n_nodes, size_t n_elems) {
  while (nodes.size() < n_nodes) nodes.emplace_back(new NodeState);
  nodes.resize(n_nodes);
  while (elems.size() < n_elems) elems.emplace_back(new ElementState);
  elems.resize(n_elems);
}

NodeState& ModelState::node(int i) {
  if (i < 0 || i >= static_cast<int>(nodes.size()))
    throw std::out_of_range("node state index " + std::to_string(i) + " out of range");
  return *nodes[i];
}

ElementState& ModelState::elem(int i) {
  if (i < 0 || i >= static_cast<int>(elems.size()))
    throw std::out_of_range("element state index " + std::to_string(i) + " out of range");
  return *elems[i];
}

void PointState::scale(double fac) {
  scaleDisp(fac);
  for (double& v : f) v *= fac;
}

void PointState::add(const PointState& o) {
  ut += o.ut;
  ur += o.ur;
  for (int i = 0; i < 6; ++i) f[i] += o.f[i];
}

// ---------------------------------------------------------------- the model

Model::Model(int lc_num) : nlc(lc_num > 0 ? lc_num : 1), gravity(nlc) {
  add(new Eccentricity);  // index 0: no offset
}

Model::~Model() {
  deleteAll(shell_meshes);
  deleteAll(elements);
  deleteAll(nodes);
  deleteAll(crosecs);
  deleteAll(materials);
  deleteAll(bcs);
  deleteAll(eccs);
}

void Model::lcNum(int n) {
  if (n < 1) n = 1;
  nlc = n;
  gravity.resize(n);
  for (Node* nd : nodes) nd->loads.resize(n);
  for (Element* e : elements) e->loads.resize(n);
  touch();
}

void Model::touch() {
  displacements_ready = false;
  forces_ready = false;
}

int Model::add(Node* n) {
  if (!n) throw std::invalid_argument("node is null");
  n->ind = static_cast<int>(nodes.size());
  if (static_cast<int>(n->loads.size()) < nlc) n->loads.resize(nlc);
  nodes.push_back(n);
  touch();
  return n->ind;
}

int Model::add(Element* e) {
  if (!e) throw std::invalid_argument("element is null");
  e->ind = static_cast<int>(elements.size());
  if (static_cast<int>(e->loads.size()) < nlc) e->loads.resize(nlc);
  elements.push_back(e);
  touch();
  return e->ind;
}

int Model::add(ElementCroSec* c) {
  if (!c) throw std::invalid_argument("cross section is null");
  c->ind = static_cast<int>(crosecs.size());
  crosecs.push_back(c);
  return c->ind;
}

int Model::add(Material* m) {
  if (!m) throw std::invalid_argument("material is null");
  m->ind = static_cast<int>(materials.size());
  materials.push_back(m);
  return m->ind;
}

int Model::add(BoundaryCondition* bc) {
  if (!bc) throw std::invalid_argument("boundary condition is null");
  bcs.push_back(bc);
  touch();
  return static_cast<int>(bcs.size()) - 1;
}

int Model::add(Eccentricity* e) {
  if (!e) throw std::invalid_argument("eccentricity is null");
  e->ind = static_cast<int>(eccs.size());
  eccs.push_back(e);
  return e->ind;
}

Node& Model::node(int i) const { return at(nodes, i, "node"); }
Element& Model::element(int i) const { return at(elements, i, "element"); }
ElementCroSec& Model::crosec(int i) const { return at(crosecs, i, "cross section"); }
Material& Model::material(int i) const { return at(materials, i, "material"); }
BoundaryCondition& Model::bc(int i) const { return at(bcs, i, "boundary condition"); }
Eccentricity& Model::eccentricity(int i) const { return at(eccs, i, "eccentricity"); }

ModelState& Model::state(int lc) {
  if (lc < 0 || lc >= nlc)
    throw std::out_of_range("load case index " + std::to_string(lc) + " out of range");
  if (static_cast<int>(states.lc.size()) < nlc) initState();
  ModelState& s = *states.lc[lc];
  s.resize(nodes.size(), elements.size());
  return s;
}

const ModelState& Model::state(int lc) const { return const_cast<Model*>(this)->state(lc); }

void Model::initState() {
  states.lc.clear();
  for (int lc = 0; lc < nlc; ++lc) {
    states.lc.emplace_back(new ModelState);
    states.lc.back()->resize(nodes.size(), elements.size());
  }
  touch();
}

void Model::updatePosition(const Model& other, double factor, int lc) {
  const ModelState& s = other.state(lc);
  for (size_t i = 0; i < nodes.size() && i < s.nodes.size(); ++i)
    nodes[i]->p += s.nodes[i]->trans() * factor;
}

Model* Model::deepclone() const {
  std::unique_ptr<Model> m(new Model(nlc));
  deleteAll(m->eccs);
  for (const Eccentricity* e : eccs) m->eccs.push_back(new Eccentricity(*e));
  for (const Material* mat : materials) m->materials.push_back(mat->clone());
  for (const ElementCroSec* c : crosecs) {
    ElementCroSec* cc = c->clone();
    if (c->mat) cc->mat = &m->material(c->mat->ind);
    m->crosecs.push_back(cc);
  }
  for (const Node* n : nodes) m->nodes.push_back(new Node(*n));
  for (const Element* e : elements) m->elements.push_back(e->cloneFor(*m));
  for (const ShellMesh* s : shell_meshes) m->shell_meshes.push_back(s->cloneFor(*m));
  for (const BoundaryCondition* bc : bcs) m->bcs.push_back(new BoundaryCondition(*bc));
  m->gravity = gravity;
  m->acc_gravity = acc_gravity;
  m->soft_kill_factor = soft_kill_factor;
  for (const auto& s : states.lc) m->states.lc.emplace_back(new ModelState(*s));
  m->displacements_ready = displacements_ready;
  m->forces_ready = forces_ready;
  return m.release();
}

}  // namespace qx
