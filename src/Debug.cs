/*
 * Chrono measures wall-clock seconds from DateTime.Now ticks. DeltaTime returns the time since the
 * last mark and moves the mark to now, while Lap reads the time without moving the mark.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;

namespace MyDuneVideo
{
    public class Chrono
    {
        private long Start;
        public Chrono()
        {
            Start = DateTime.Now.Ticks;
        }

        public float DeltaTime
        {
            get
            {
                long now = DateTime.Now.Ticks;
                long delta = now - Start;
                Start = now;
                // A tick is 100 ns, so 5,000,000 ticks gives 0.5 seconds.
                return (float)delta / (float)TimeSpan.TicksPerSecond;
            }
        }

        public void Reset()
        {
            Start = DateTime.Now.Ticks;
        }

        public float Lap
        {
            get
            {
                long now = DateTime.Now.Ticks;
                long delta = now - Start;
                return (float)delta / (float)TimeSpan.TicksPerSecond;
            }
        }
    }


    public class Debug
    {
        public static void SaveImage(Image Image, string Name="test.png")
        {
        }
    }
}
