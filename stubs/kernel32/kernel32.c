/*
 * Stand-in for the Windows system library kernel32 (not the real one), for Mono: only
 * GetPrivateProfileInt, which TELRINIA's serial page calls to read TELRINIA.opt. Built by the
 * TELRINIA project into libkernel32stub.so; BradeVel.Drivers.TELRINIA.dll.config maps "kernel32"
 * to it. The INI file is read for real: "[section]" headers and "key=value" lines, names compared
 * without case, lines starting with ';' are comments.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
	char *end;

	while (isspace((unsigned char)*s))
		s++;
	end = s + strlen(s);
	while (end > s && isspace((unsigned char)end[-1]))
		*--end = '\0';
	return s;
}

/*
 * The value of key in section of the INI file as an unsigned integer: nDefault when the file,
 * the section or the key is missing; 0 when the value is no number or less than zero.
 */
unsigned int GetPrivateProfileInt(const char *lpAppName, const char *lpKeyName, int nDefault,
	const char *lpFileName)
{
	FILE *fp;
	char line[1024];
	int bSection = 0;
	int bFirst = 1;

	if (lpAppName == NULL || lpKeyName == NULL || lpFileName == NULL)
		return (unsigned int)nDefault;
	fp = fopen(lpFileName, "r");
	if (fp == NULL)
		return (unsigned int)nDefault;
	while (fgets(line, sizeof(line), fp) != NULL) {
		char *p = line;
		char *eq;

		/* UTF-8 byte order mark of the first line */
		if (bFirst && strncmp(p, "\xEF\xBB\xBF", 3) == 0)
			p += 3;
		bFirst = 0;
		p = trim(p);
		if (*p == '[') {
			char *end = strchr(p, ']');

			if (end != NULL) {
				*end = '\0';
				bSection = strcasecmp(trim(p + 1), lpAppName) == 0;
			}
			continue;
		}
		if (!bSection || *p == ';' || (eq = strchr(p, '=')) == NULL)
			continue;
		*eq = '\0';
		if (strcasecmp(trim(p), lpKeyName) == 0) {
			long value = strtol(trim(eq + 1), NULL, 10);

			fclose(fp);
			return value < 0 ? 0 : (unsigned int)value;
		}
	}
	fclose(fp);
	return (unsigned int)nDefault;
}
