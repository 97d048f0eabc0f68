// Stand-in for the outside hot-key library the program was built against (namespace HotKey).
// RegisterHotKey does not exist under Mono, so this small replacement grabs the combination
// system-wide on X11: XGrabKey on the root window of its own libX11 display connection, polled
// from a WinForms timer, so HotKeyPressed is raised on the UI thread. Only the members the
// program calls are here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HotKey
{
    /// <summary>
    /// Modifier values as Win32 gives them; the settings' modifier list maps item N-1 to value N.
    /// </summary>
    [Flags]
    public enum KeyModifiers
    {
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    public struct HotKeyBlend
    {
        public KeyModifiers ModifierKey;
        public Keys Key;
    }

    public class HotKey : IDisposable
    {
        private const int KeyPress = 2;
        private const int GrabModeAsync = 1;
        private const uint LockMask = 2, Mod2Mask = 16;
        private const uint ModifierMasks = 1 | 4 | 8 | 64;
        // The same combination is grabbed with Caps Lock and Num Lock on or off.
        private static readonly uint[] LockStates = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };

        private static IntPtr display = IntPtr.Zero;
        private static IntPtr root;
        private static Timer pollTimer;
        private static readonly List<HotKey> registered = new List<HotKey>();

        private KeyModifiers keyModifier = KeyModifiers.None;
        private Keys key = Keys.None;
        private int keyCode;
        private uint modifierMask;

        public event KeyEventHandler HotKeyPressed;

        public KeyModifiers KeyModifier
        {
            get { return keyModifier; }
            set { keyModifier = value; Register(); }
        }

        public Keys Key
        {
            get { return key; }
            set { key = value; Register(); }
        }

        private void Register()
        {
            Unregister();
            if (key == Keys.None || !OpenDisplay())
                return;
            keyCode = XKeysymToKeycode(display, (IntPtr)char.ToLowerInvariant((char)key));
            if (keyCode == 0)
                return;
            modifierMask = ToX11Mask(keyModifier);
            foreach (uint locks in LockStates)
                XGrabKey(display, keyCode, modifierMask | locks, root, false, GrabModeAsync, GrabModeAsync);
            XFlush(display);
            registered.Add(this);
        }

        private void Unregister()
        {
            if (!registered.Remove(this))
                return;
            foreach (uint locks in LockStates)
                XUngrabKey(display, keyCode, modifierMask | locks, root);
            XFlush(display);
        }

        public void Dispose()
        {
            Unregister();
        }

        private static uint ToX11Mask(KeyModifiers modifiers)
        {
            uint mask = 0;
            if ((modifiers & KeyModifiers.Shift) != 0) mask |= 1;
            if ((modifiers & KeyModifiers.Control) != 0) mask |= 4;
            if ((modifiers & KeyModifiers.Alt) != 0) mask |= 8;
            if ((modifiers & KeyModifiers.Windows) != 0) mask |= 64;
            return mask;
        }

        private static bool OpenDisplay()
        {
            if (display != IntPtr.Zero)
                return true;
            display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return false;
            root = XDefaultRootWindow(display);
            pollTimer = new Timer();
            pollTimer.Interval = 50;
            pollTimer.Tick += PollTimer_Tick;
            pollTimer.Start();
            return true;
        }

        private static void PollTimer_Tick(object sender, EventArgs e)
        {
            // XEvent is a union of 24 longs; for a key event, state and keycode follow the type,
            // serial, send_event, display, three windows, time and four ints.
            IntPtr xevent = Marshal.AllocHGlobal(24 * IntPtr.Size);
            try
            {
                while (XPending(display) > 0)
                {
                    XNextEvent(display, xevent);
                    if (Marshal.ReadInt32(xevent) != KeyPress)
                        continue;
                    uint state = (uint)Marshal.ReadInt32(xevent, 8 * IntPtr.Size + 16) & ModifierMasks;
                    int code = Marshal.ReadInt32(xevent, 8 * IntPtr.Size + 20);
                    foreach (HotKey hotKey in registered.ToArray())
                    {
                        if (hotKey.keyCode == code && hotKey.modifierMask == state && hotKey.HotKeyPressed != null)
                            hotKey.HotKeyPressed(hotKey, new KeyEventArgs(hotKey.key));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(xevent);
            }
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr displayName);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")]
        private static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport("libX11.so.6")]
        private static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow);
        [DllImport("libX11.so.6")]
        private static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern int XPending(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern int XNextEvent(IntPtr display, IntPtr xevent);
    }
}
