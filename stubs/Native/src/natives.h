/* Stand-in for the engine's native libraries: shared declarations of the C stand-ins. */
#ifndef IXTAREX_NATIVES_H
#define IXTAREX_NATIVES_H
#include <stdint.h>
#include <stdbool.h>
#define EXPORT __attribute__((visibility("default")))
#endif
