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
