// Replacement of the native FEM kernel (libquadaria): the SWIG glue.
// Every entry point is `extern "C"` and named CSharp_priletix_<name>, as quadariaPINVOKE.cs
// declares it. A C++ exception never crosses the boundary: QX_TRY/QX_CATCH turn it into a pending
// managed exception through the callbacks that the C# side registers at start-up, and strings go
// back through the registered string callback, as SWIG does.
#pragma once
#include <stdexcept>
#include <string>

#define QX_EXPORT extern "C" __attribute__((visibility("default")))
#define QX_FN(ret, name) QX_EXPORT ret CSharp_priletix_##name

// Upcast of a proxy pointer to the proxy's base class, and deletion of an owned object.
#define QX_UPCAST(D, B) \
  QX_FN(void*, D##_SWIGUpcast)(void* p) { return static_cast<B*>(static_cast<D*>(p)); }
#define QX_DELETE(T) \
  QX_FN(void, delete_##T)(void* p) { delete static_cast<T*>(p); }

// std::vector proxies (V: the vector type). QX_VECTOR: deletion and size; QX_VECTOR_GET: getitem,
// which returns OUT(element) as R; QX_VECTOR_ADD: construction and Add, which stores IN(argument
// of type A); QX_VECTOR_RESERVE: construction with a capacity. An empty OUT or IN passes the
// value as it is; `new T` hands out a copy the caller owns; ref<T> copies the referenced value in;
// static_cast<T*> stores a pointer that the vector does not own.
#define QX_VECTOR(Name, V)                                                                      \
  QX_FN(void, delete_##Name)(void* p) { delete static_cast<V*>(p); }                           \
  QX_FN(int, Name##_size)(void* self) { return static_cast<int>(static_cast<V*>(self)->size()); }
#define QX_VECTOR_GET(Name, V, R, OUT)                                                          \
  QX_FN(R, Name##_getitem)(void* self, int i) { QX_TRY return OUT(qx::ref<V>(self).at(i)); QX_CATCH({}) }
#define QX_VECTOR_ADD(Name, V, A, IN)                                                           \
  QX_FN(void*, new_##Name##__SWIG_0)() { return new V(); }                                     \
  QX_FN(void, Name##_Add)(void* self, A x) { QX_TRY qx::ref<V>(self).push_back(IN(x)); QX_CATCH() }
#define QX_VECTOR_RESERVE(Name, V)                                                              \
  QX_FN(void*, new_##Name##__SWIG_2)(int capacity) {                                           \
    QX_TRY if (capacity < 0) throw std::out_of_range("negative capacity");                     \
    V* v = new V();                                                                             \
    v->reserve(capacity);                                                                       \
    return v;                                                                                   \
    QX_CATCH(nullptr)                                                                           \
  }

#define QX_TRY try {
#define QX_CATCH(...)                                                          \
  } catch (const std::exception& e) { qx::setPendingException(e); return __VA_ARGS__; } \
  catch (...) { qx::setPendingException(std::runtime_error("unknown native error")); return __VA_ARGS__; }

namespace qx {

// A null reference argument: reported as ArgumentNullException.
struct NullArgument : std::invalid_argument {
  using std::invalid_argument::invalid_argument;
};

void setPendingException(const std::exception& e);
// Hands a string to the managed side (SWIG's string callback).
char* managedString(const std::string& s);

template <class T>
T& ref(void* p, const char* what = "argument") {
  if (!p) throw NullArgument(std::string(what) + " is null");
  return *static_cast<T*>(p);
}

}  // namespace qx
