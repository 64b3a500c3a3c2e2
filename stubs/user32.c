/* Stand-in for Windows' user32.dll: the two calls MainForm_MouseDown makes to let Windows drag the
 * borderless window. build.sh makes libuser32.DLL.so of it, found through LD_LIBRARY_PATH. */
#include <stdio.h>

int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int Msg, int wParam, int lParam)
{
    fprintf(stderr, "SendMessage(hWnd=%p, Msg=0x%X, wParam=%d, lParam=%d)\n", hWnd, Msg, wParam, lParam);
    return 0;
}
