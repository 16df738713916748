/* Stand-in for Windows' winmm.dll, the sound device's API, used by Musicplay: PlaySound
   writes the name of the sound it is asked to play on a line of standard output. */
#include <stdio.h>

int PlaySound(const char *name, void *module, int flags)
{
    printf("%s\n", name);
    fflush(stdout);
    return 1;
}
