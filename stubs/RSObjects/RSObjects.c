/*
 * Plain stand-in for the native RSObjects.dll of the VB6 upgrade engine (VBU.exe), which is not in the
 * repository. 061_RSObjects calls into it through P/Invoke; this library exports only the entry points that
 * the product's jobs reach on this machine, and does no translation work.
 * Built by build.sh as build/product/libRSObjects.so (Mono maps "RSObjects.dll" to it).
 */
#include <stdio.h>

/* LogMessage(msg, level): the engine's log; here each message goes to standard error. */
void Kab145(const char *msg, int level)
{
    fprintf(stderr, "[RSObjects %d] %s\n", level, msg ? msg : "");
}
