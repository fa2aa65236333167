// Replacement of the native FEM kernel (libquadaria): registration of SWIG's managed callbacks.
#include "swig_glue.h"

#include <cstdlib>
#include <cstring>

namespace {
typedef void (*ExceptionCallback)(const char*);
typedef void (*ExceptionArgumentCallback)(const char*, const char*);
typedef char* (*StringCallback)(const char*);

enum { Application, Arithmetic, DivideByZero, IndexOutOfRange, InvalidCast, InvalidOperation, IO,
       NullReference, OutOfMemory, Overflow, System, NumExceptionCallbacks };
enum { Argument, ArgumentNull, ArgumentOutOfRange, NumArgumentCallbacks };

ExceptionCallback exception_callbacks[NumExceptionCallbacks] = {};
ExceptionArgumentCallback argument_callbacks[NumArgumentCallbacks] = {};
StringCallback string_callback = nullptr;
}  // namespace

QX_EXPORT void SWIGRegisterExceptionCallbacks_quadaria(
    ExceptionCallback application, ExceptionCallback arithmetic, ExceptionCallback divideByZero,
    ExceptionCallback indexOutOfRange, ExceptionCallback invalidCast,
    ExceptionCallback invalidOperation, ExceptionCallback io, ExceptionCallback nullReference,
    ExceptionCallback outOfMemory, ExceptionCallback overflow, ExceptionCallback system) {
  ExceptionCallback cbs[NumExceptionCallbacks] = {application, arithmetic, divideByZero,
                                                  indexOutOfRange, invalidCast, invalidOperation,
                                                  io, nullReference, outOfMemory, overflow, system};
  for (int i = 0; i < NumExceptionCallbacks; ++i) exception_callbacks[i] = cbs[i];
}

QX_EXPORT void SWIGRegisterExceptionArgumentCallbacks_quadaria(
    ExceptionArgumentCallback argument, ExceptionArgumentCallback argumentNull,
    ExceptionArgumentCallback argumentOutOfRange) {
  argument_callbacks[Argument] = argument;
  argument_callbacks[ArgumentNull] = argumentNull;
  argument_callbacks[ArgumentOutOfRange] = argumentOutOfRange;
}

QX_EXPORT void SWIGRegisterStringCallback_quadaria(StringCallback cb) { string_callback = cb; }

namespace qx {

void setPendingException(const std::exception& e) {
  const char* msg = e.what();
  if (dynamic_cast<const NullArgument*>(&e)) {
    if (argument_callbacks[ArgumentNull]) return argument_callbacks[ArgumentNull](msg, "");
  } else if (dynamic_cast<const std::out_of_range*>(&e)) {
    if (argument_callbacks[ArgumentOutOfRange]) return argument_callbacks[ArgumentOutOfRange](msg, "");
  } else if (dynamic_cast<const std::invalid_argument*>(&e)) {
    if (argument_callbacks[Argument]) return argument_callbacks[Argument](msg, "");
  } else if (dynamic_cast<const std::bad_alloc*>(&e)) {
    if (exception_callbacks[OutOfMemory]) return exception_callbacks[OutOfMemory](msg);
  }
  if (exception_callbacks[Application]) exception_callbacks[Application](msg);
}

char* managedString(const std::string& s) {
  if (!string_callback) {  // no managed side (native tests): hand out a malloc'ed copy
    char* copy = static_cast<char*>(std::malloc(s.size() + 1));
    std::memcpy(copy, s.c_str(), s.size() + 1);
    return copy;
  }
  return string_callback(s.c_str());
}

}  // namespace qx
