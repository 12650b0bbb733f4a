/* Stand-in for the Windows system beep (MessageBeep in user32.dll), which Mono doesn't have:
   built as libuser32.so, where Mono looks for "user32.dll". It writes a BEL to stderr. */
#include <stdio.h>

int MessageBeep(unsigned int type)
{
	(void)type;
	fputc('\a', stderr);
	fflush(stderr);
	return 1;
}
