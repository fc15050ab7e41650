/*
 * Stand-in for Windows' user32.dll, for running QRun under Mono off Windows.
 * Built into libuser32.so next to QRun.exe, where Mono looks for "user32".
 * It exports the three functions that QRun imports, with their Windows
 * signatures, and does nothing but answer success (1): no hot key is really
 * registered, and no window is animated.
 */

int RegisterHotKey(void *hWnd, int id, unsigned int modifiers, unsigned int key)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}

int AnimateWindow(void *hWnd, unsigned int time, unsigned int flags)
{
    return 1;
}
