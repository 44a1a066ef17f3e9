/*
 * Runs setup once per process through its static constructor: two ResolveEventHandler delegates,
 * one wrapping OnAssemblyResolve and one wrapping OnResourceResolve, are passed with the value of
 * DomainAccessor.Call() to SharedHolder13.Apply and SlotHolder03.Apply. Then the name of the
 * assembly from AssemblyAccessor.Call() is looked up and passed to SingletonHolder016.Call. Every
 * other method only forwards its arguments to an Instance.Invoke delegate and returns its result.
 */
namespace App
{
    internal sealed class EmbeddedAssemblyLoader
    {
        /// <summary>
        /// Assigned once, in the static constructor, and read by no shown member.
        /// </summary>
        private static readonly global::System.Reflection.Assembly loadedAssembly;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        static EmbeddedAssemblyLoader()
        {
            // The handlers are handed over before the assembly name is looked up.
            SharedHolder13.Apply(DomainAccessor.Call(), new global::System.ResolveEventHandler(OnAssemblyResolve));
            SlotHolder03.Apply(DomainAccessor.Call(), new global::System.ResolveEventHandler(OnResourceResolve));
            var assembly = AssemblyAccessor.Call();
            var assemblyName = GetAssemblyName(assembly);
            loadedAssembly = SingletonHolder016.Call(assemblyName);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public EmbeddedAssemblyLoader()
        {
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        internal static void Startup()
        {
            // The first call to Startup triggers the static constructor, so the handlers are
            // already handed over when this delegate runs.
            SingletonHolder19.Instance.Invoke();
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static global::System.Reflection.Assembly OnResourceResolve(object sender, global::System.ResolveEventArgs args)
        {
            // Whatever the delegate returns, null included, goes back unchanged to whoever raised
            // the event.
            return ResolveHolder.Instance.Invoke(sender, args);
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private static string GetAssemblyName(global::System.Reflection.Assembly assembly)
        {
            return NameHolder.Instance.Invoke(assembly);
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private static global::System.Reflection.Assembly OnAssemblyResolve(object sender, global::System.ResolveEventArgs args)
        {
            return ComponentHolder89.Instance.Invoke(sender, args);
        }
    }
}
