/*
 * Stand-in for the Windows system library user32 (not the real one), for Mono: only MessageBeep,
 * which BRAVOLIN's device page calls on every refused entry. Built by the BRAVOLIN project into
 * libuser32stub.so; BradeVel.Drivers.BRAVOLIN.dll.config maps "user32.dll" to it. The beep is the
 * terminal bell (when standard error is a terminal); when the environment variable
 * BRADEVEL_BEEP_LOG names a file, each beep also appends a line "MessageBeep <type>" to it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

/* Sounds the beep of type uType (0: the standard beep); nonzero (TRUE) when it was given. */
int MessageBeep(unsigned int uType)
{
	const char *pszLog = getenv("BRADEVEL_BEEP_LOG");
	int bDone = 0;

	if (isatty(STDERR_FILENO)) {
		bDone = write(STDERR_FILENO, "\a", 1) == 1;
	}
	if (pszLog != NULL && *pszLog != '\0') {
		FILE *fp = fopen(pszLog, "a");

		if (fp != NULL) {
			fprintf(fp, "MessageBeep %u\n", uType);
			bDone = fclose(fp) == 0 || bDone;
		}
	}
	return bDone;
}
