// Stand-in for the logger's firmware updater (HIDBootLoader.exe), which talks to the device and
// cannot run here. It only says what it is and exits.
using System;

namespace HIDBootLoader
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("HIDBootLoader stand-in: no firmware update is done here.");
        }
    }
}
