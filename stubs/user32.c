/* Stand-in for the two user32.dll functions that OSD_Interface imports, for the tests on machines
   without Windows: there is no window system here to take a hotkey, so both report success. */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}

int UnregisterHotKey(void *hWnd, int id)
{
    return 1;
}
