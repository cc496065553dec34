/*
 * Stand-in for Windows' user32, for running EyesRelax under Mono off Windows.
 * Only the functions FullscreenForm calls are here. There is no taskbar to hide, no window to
 * raise and no keyboard to hook, so each answers as if it had worked.
 */

static int next_hook = 0;

int FindWindow(const char *class_name, const char *window_name)
{
    return 0;
}

int ShowWindow(int hwnd, int cmd_show)
{
    return 0;
}

int SetForegroundWindow(void *hwnd)
{
    return 1;
}

/* Hands out a new nonzero handle for each hook, as Windows does. */
int SetWindowsHookExA(int id_hook, void *proc, int module, int thread_id)
{
    return ++next_hook;
}

int UnhookWindowsHookEx(int hook)
{
    return 1;
}

int CallNextHookEx(int hook, int code, int wparam, void *lparam)
{
    return 0;
}
