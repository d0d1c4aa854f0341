/* Stand-in for Windows' uxtheme.dll, which Mono lacks. The program only calls SetWindowTheme to
   give its list views the Explorer look; here it does nothing and reports success. */
int SetWindowTheme(void *hWnd, void *textSubAppName, void *textSubIdList)
{
    return 0;
}
