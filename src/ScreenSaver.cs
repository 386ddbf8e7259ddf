namespace MyDuneVideo
{
    // On Windows the screen saver is switched with SystemParametersInfo (SPI_GET/SETSCREENSAVEACTIVE).
    // This desktop has no screen saver the program can switch, so the state is only kept in memory.
    public class ScreenSaver
    {
        static bool Active = true;

        public static bool GetScreenSaverActive()
        {
            return Active;
        }

        public static void SetScreenSaverActive(int v)
        {
            Active = v != 0;
        }
    }
}
