/*
 * Exposes vbausbio.dll functions to managed code through P/Invoke; creating an instance calls
 * uio_find and IDispose calls uio_free, while the static externs can also be called without an
 * instance.
 */
using System.Runtime.InteropServices;

namespace com.bridenia.IO.USBIO
{
    public class USBIO
    {
        public enum PORT { PORT1 = 1 }

        public enum UIOMODE { UIO_NORMAL = 0 }

        [DllImport("vbausbio.dll", EntryPoint = "uio_out")]
        public static extern int uio_out(int Port, int OutDat, int Mode);

        [DllImport("vbausbio.dll", EntryPoint = "uio_inp")]
        public static extern int uio_inp(ref byte InpDat, int Port, int Mode);

        [DllImport("vbausbio.dll", EntryPoint = "uio_find")]
        public static extern int uio_find();

        [DllImport("vbausbio.dll", EntryPoint = "uio_free")]
        public static extern int uio_free();

        [DllImport("vbausbio.dll", EntryPoint = "uio_getdevs")]
        public static extern int uio_getdevs();

        [DllImport("vbausbio.dll", EntryPoint = "uio_seldev")]
        public static extern int uio_seldev(int p1);

        public USBIO()
        {
            uio_find();
        }

        /// <summary>
        /// The class does not implement IDisposable, so this method must be called explicitly.
        /// </summary>
        public void IDispose()
        {
            uio_free();
        }
    }
}
