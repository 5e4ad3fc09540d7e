// Stand-in for Silverlight: the browser bridge of System.Windows.Browser (the plug-in's side).
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    /// <summary>Marks a member the page's script may reach.</summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
    }

    public static class HtmlPage
    {
        internal static readonly Dictionary<string, object> ScriptableObjects = new Dictionary<string, object>();

        public static HtmlWindow Window { get; } = new HtmlWindow();

        /// <summary>Lets the page reach the instance under the key.</summary>
        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            ScriptableObjects[scriptKey] = instance;
        }
    }

    public sealed class HtmlWindow
    {
        internal readonly Dictionary<string, Func<object[], object>> Functions = new Dictionary<string, Func<object[], object>>();

        /// <summary>Calls the page's global function of that name.</summary>
        public object Invoke(string name, params object[] args)
        {
            if (!Functions.TryGetValue(name, out Func<object[], object> function))
                throw new InvalidOperationException("Failed to Invoke: " + name + ".");
            return function(args);
        }
    }
}
