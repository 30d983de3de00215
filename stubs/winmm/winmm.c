/*
 * STAND-IN: this file stands in for winmm.dll's PlaySound. There is no sound device here, so it
 * plays nothing: it writes one line naming the sound to standard error. Built as libwinmm.so.
 */
#include <stdio.h>

int PlaySound(const char *name, int hmod, int flags)
{
	fprintf(stderr, "PlaySound: %s\n", name ? name : "(none)");
	return 1;
}
