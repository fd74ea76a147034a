/*
 * Starts DataTest.exe under Mono with HOME set inside the test root. It waits for a new top-level
 * window titled exactly DataTest and sends it the window manager's delete request through Xlib.
 * The test passes if the process then exits within ten seconds. It needs an X display, libX11 and
 * the xdotool command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

namespace DataTest.Tests
{
    public class CloseTests
    {
        /// <summary>
        /// The size is padded to 192 bytes, the size of the XEvent union on 64-bit systems, because
        /// XSendEvent reads a whole XEvent from this pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            /// <summary>
            /// With format 32, the message data is five longs; data0 carries the protocol atom.
            /// </summary>
            public IntPtr data0, data1, data2, data3, data4;
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);

        static string[] MainWindows()
        {
            // The anchored pattern matches only windows whose name is exactly DataTest. Output is
            // one window id per line.
            Process xdotool = Process.Start(new ProcessStartInfo("xdotool", "search --name ^DataTest$") { UseShellExecute = false, RedirectStandardOutput = true });
            string output = xdotool.StandardOutput.ReadToEnd();
            xdotool.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Asks the window to close, as a window manager's close button does.</summary>
        static void Close(string window)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XClientMessageEvent e = new XClientMessageEvent();
            // 33 is the X11 ClientMessage event type.
            e.type = 33;
            e.display = display;
            e.window = new IntPtr(long.Parse(window));
            e.message_type = XInternAtom(display, "WM_PROTOCOLS", false);
            e.format = 32;
            e.data0 = XInternAtom(display, "WM_DELETE_WINDOW", false);
            // With an empty event mask and no propagation, the event goes to the client that
            // created the window, which is the program under test.
            XSendEvent(display, e.window, false, IntPtr.Zero, ref e);
            XCloseDisplay(display);
        }

        [Fact]
        public void ClosingTheMainWindowEndsTheProcess()
        {
            string[] before = MainWindows();
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataTest.exe")) { UseShellExecute = false };
            // MONO_IOMAP=all makes Mono ignore case and backslashes in paths.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["HOME"] = Path.Combine(Ui.Root, "home");
            Process program = Process.Start(start);
            try
            {
                string window = null;
                // Polls up to 200 times at 100 ms, so the window has about 20 seconds to appear.
                // Windows present before the start are excluded.
                for (int i = 0; i < 200 && window == null; i++)
                {
                    Thread.Sleep(100);
                    window = MainWindows().Except(before).FirstOrDefault();
                }
                Assert.NotNull(window);
                Thread.Sleep(1000);
                Close(window);
                Assert.True(program.WaitForExit(10000));
            }
            finally
            {
                // Kills the program if it did not exit, so a failing run does not leave it
                // running.
                if (!program.HasExited) program.Kill();
            }
        }
    }
}
