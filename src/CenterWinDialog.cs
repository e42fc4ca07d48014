/*
 * Moves a message box shown while an instance is alive so that it sits centred over the owner
 * form. The constructor posts FindDialog onto the owner's message queue, and FindDialog runs once
 * the box's modal loop pumps messages. Each run searches for the dialog, as a managed modal form
 * under Mono or as a native window of the current thread otherwise, and posts itself again until
 * it finds one or gives up. Dispose sets the try counter to -1, so any call still queued returns
 * without doing anything.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>
    /// Centres the message box shown inside its using block over the owner form. Windows shows a
    /// native dialog window of class "#32770"; Mono shows a managed modal form instead.
    /// </summary>
    internal sealed class CenterWinDialog : IDisposable
    {
        /// <summary>
        /// Mono is recognised by the presence of its Mono.Runtime type, and that choice sends the
        /// search to open managed forms instead of the Win32 window enumeration.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private readonly Form owner;
        /// <summary>
        /// Counts FindDialog runs; -1 after Dispose marks the instance as finished.
        /// </summary>
        private int tries;

        /// <summary>
        /// If the owner has no handle yet, nothing is posted and the dialog keeps the position the
        /// system gives it.
        /// </summary>
        public CenterWinDialog(Form owner)
        {
            this.owner = owner;
            // The posted call runs once the message box's own message loop has started.
            if (owner.IsHandleCreated)
                owner.BeginInvoke(new MethodInvoker(this.FindDialog));
        }

        public void Dispose()
        {
            this.tries = -1;
        }

        private void FindDialog()
        {
            // Gives up after ten tries, or once the message box has closed.
            if (this.tries < 0 || ++this.tries > 10 || this.owner.IsDisposed)
                return;

            // A failed search posts itself again behind the messages already queued, which gives
            // the dialog time to appear; the eleventh run returns without searching.
            if (!(IsMono ? this.CenterManagedDialog() : this.CenterNativeDialog()))
                this.owner.BeginInvoke(new MethodInvoker(this.FindDialog));
        }

        /// <summary>
        /// Centres on the owner's outer bounds in screen coordinates: an owner at (100,100) sized
        /// 800×600 and a 300×150 dialog give (100+250, 100+225) = (350,325); a dialog larger than
        /// the owner gets a negative offset and overhangs both sides.
        /// </summary>
        private Point GetCentredLocation(Size dialogSize)
        {
            var ownerBounds = this.owner.Bounds;
            return new Point(
                ownerBounds.Left + (ownerBounds.Width - dialogSize.Width) / 2,
                ownerBounds.Top + (ownerBounds.Height - dialogSize.Height) / 2);
        }

        private bool CenterManagedDialog()
        {
            // The first visible modal form other than the owner is taken as the message box.
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != this.owner && f.Modal && f.Visible);
            if (dialog == null)
                return false;

            dialog.Location = this.GetCentredLocation(dialog.Size);
            return true;
        }

        private bool CenterNativeDialog()
        {
            var found = false;
            // Only top-level windows of the calling UI thread are visited, and returning false
            // from the callback stops the walk at the first dialog moved.
            EnumThreadWindows(GetCurrentThreadId(), (hWnd, lParam) =>
            {
                var className = new StringBuilder(260);
                GetClassName(hWnd, className, className.Capacity);
                if (className.ToString() != "#32770")
                    return true;

                GetWindowRect(hWnd, out var rect);
                // Rect holds edges, not a size, so width and height are differences of opposite
                // edges.
                var size = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
                var location = this.GetCentredLocation(size);
                MoveWindow(hWnd, location.X, location.Y, size.Width, size.Height, true);
                found = true;
                return false;
            }, IntPtr.Zero);
            return found;
        }

        private delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();

        [DllImport("user32.dll")]
        private static extern bool EnumThreadWindows(int threadId, EnumThreadWindowsCallback callback, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder className, int maxCount);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out Rect rect);

        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);
    }
}
