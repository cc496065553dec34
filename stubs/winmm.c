/*
 * Stand-in for Windows' winmm, for running EyesRelax under Mono off Windows.
 * It plays nothing: each MCI command is written to stderr and answered with success (0).
 */
#include <stdio.h>

int mciSendStringA(const char *command, char *return_string, unsigned int return_length, void *callback)
{
    fprintf(stderr, "winmm: %s\n", command);
    fflush(stderr);
    if (return_string != NULL && return_length > 0)
    {
        return_string[0] = '\0';
    }
    return 0;
}
