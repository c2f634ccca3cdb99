/* Stand-in for Windows' user32.dll, which Mono does not have: the four system-menu calls that
 * MenuBuilderDialog and DataEventDialog make in their Load handlers. It answers as a desktop whose
 * windows have no system menu: no menu, no items, nothing removed, no menu bar drawn.
 * Built with gcc as libuser32.dll.so, a name Mono probes for "user32.dll". */

void *GetSystemMenu(void *hWnd, int bRevert)
{
    return 0;
}

int GetMenuItemCount(void *hMenu)
{
    return 0;
}

int RemoveMenu(void *hMenu, int nPosition, int wFlags)
{
    return 0;
}

int DrawMenuBar(void *hWnd)
{
    return 0;
}
