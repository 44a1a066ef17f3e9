using System.Reflection;
using RemoteRebootX;

namespace RemoteRebootX.Tests
{
    /// <summary>Reaches the main window's private fields, constants and handlers, as the designer wires them.</summary>
    static class Reach
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string field) => (T)target.GetType().GetField(field, All).GetValue(target);

        public static void Set(object target, string field, object value) => target.GetType().GetField(field, All).SetValue(target, value);

        public static int Const(string name) => (int)typeof(Form_Main).GetField(name, All).GetValue(null);

        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, All).Invoke(target, args);
    }
}
