/* Stand-in for user32.dll's ShowScrollBar (ScrollLessMDIclient) under Mono on Linux.
   Mono's MDI client draws its own scroll bars; there is no native scroll bar to hide, so the call
   reports success and changes nothing. */
int ShowScrollBar(void *hWnd, int wBar, int bShow)
{
    (void)hWnd; (void)wBar; (void)bShow;
    return 1;
}
