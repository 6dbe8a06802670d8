/*
 * Copies a managed string into unmanaged memory as UTF-16 and writes its pointer into the caller's
 * char* slot. The handle is kept so that disposal frees the memory.
 */
using System;
using System.Runtime.InteropServices;

namespace ManagedInterop.interop
{
    internal class NativeUnicodeString : context_node_base, IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Release();
            }
            else
            {
                Release();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe NativeUnicodeString(char** _to_object, string _from_object)
        {
            // Marshal.StringToHGlobalUni returns IntPtr.Zero for a null string, so the caller's
            // slot then receives a null pointer.
            IntPtr s = Marshal.StringToHGlobalUni(_from_object);
            _ip = s;
            *_to_object = (char*)_ip.ToPointer();
        }

        private void Destroy()
        {
            Release();
        }

        /// <summary>
        /// Setting _ip to zero makes a second release a no-op. After release, the pointer written
        /// to the caller's slot no longer refers to live memory.
        /// </summary>
        private void Release()
        {
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        private IntPtr _ip;
    }
}
