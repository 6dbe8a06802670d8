/*
 * Owns a native block held in _ptr and frees it with NativeMethods.FreeBlock. Destroy and Release
 * do the same thing, so both dispose branches free the block.
 */
using System;

namespace ManagedInterop.interop
{
    internal class NativeBuffer : context_node_base, IDisposable
    {
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Destroy();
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

        private unsafe void Destroy()
        {
            NativeMethods.FreeBlock(_ptr);
        }

        private unsafe void Release()
        {
            NativeMethods.FreeBlock(_ptr);
        }

        private unsafe sbyte* _ptr;
    }
}
