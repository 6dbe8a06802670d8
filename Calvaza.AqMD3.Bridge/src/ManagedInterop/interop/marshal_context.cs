/*
 * Keeps a list of objects to clean up. On explicit disposal it disposes each entry that implements
 * IDisposable, in list order.
 */
using System;
using System.Collections.Generic;

namespace ManagedInterop.interop
{
    internal class marshal_context : IDisposable
    {
        public class MarshalContextEntry
        {
        }

        public class MarshalContextMarker
        {
        }

        public class MarshalContextToken
        {
        }

        public marshal_context()
        {
        }

        /// <summary>
        /// Only disposing == true does any work. No finalizer is declared here, so entries are
        /// cleaned up only when Dispose is called.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanUp();
                return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void CleanUp()
        {
            foreach (object item in _clean_up_list)
            {
                // Entries that do not implement IDisposable are skipped. The list itself is not
                // emptied by the loop.
                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();
    }
}
