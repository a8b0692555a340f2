using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Reaches the designer's private controls and the code's private members, as a user's clicks would.
static class Ui
{
    const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    public static T Get<T>(object o, string name)
    {
        var t = o as System.Type ?? o.GetType();
        return (T)t.GetField(name, All).GetValue(o is System.Type ? null : o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        var t = o as System.Type ?? o.GetType();
        return t.GetMethod(name, All).Invoke(o is System.Type ? null : o, args);
    }
}
