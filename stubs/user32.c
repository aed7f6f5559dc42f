/* Stand-in for the Windows desktop's user32.dll (no Windows desktop here): each call the
   program makes is printed and answered with TRUE. */
#include <stdio.h>

int SystemParametersInfo(int action, int param, const char *value, int winIni)
{
    if (action == 20) /* SPI_SETDESKWALLPAPER */
        printf("user32: wallpaper set to %s\n", value ? value : "");
    else
        printf("user32: SystemParametersInfo(%d, %d, %d)\n", action, param, winIni);
    fflush(stdout);
    return 1;
}

int ShowWindowAsync(void *window, int command)
{
    printf("user32: ShowWindowAsync(%p, %d)\n", window, command);
    fflush(stdout);
    return 1;
}

int SetForegroundWindow(void *window)
{
    printf("user32: SetForegroundWindow(%p)\n", window);
    fflush(stdout);
    return 1;
}
