/*
 * Shared base for the interop node classes, with one static flag that starts as true.
 */
namespace ManagedInterop.interop
{
    internal class context_node_base
    {
        public static bool _Needs_Context = true;
    }
}
