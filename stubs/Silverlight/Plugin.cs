// Stand-in for the Silverlight plug-in in the web page: starts an application with its init
// parameters, and is the page's side of the browser bridge.
using System;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;

namespace Silverlight
{
    public static class Plugin
    {
        /// <summary>Starts the application type with an initParams string such as "culture=en-US,model=SNP-5200".</summary>
        public static Application Start(Type applicationType, string initParams)
        {
            Application application = (Application)Activator.CreateInstance(applicationType);
            foreach (string pair in initParams.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                application.Host.InitParams[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
            }
            application.RaiseStartup();
            return application;
        }

        /// <summary>Registers one of the page's global functions, which HtmlPage.Window.Invoke calls.</summary>
        public static void RegisterFunction(string name, Func<object[], object> function)
        {
            HtmlPage.Window.Functions[name] = function;
        }

        /// <summary>The object the application registered under the key, as the page's script sees it.</summary>
        public static ScriptableObject Content(string scriptKey)
        {
            return new ScriptableObject(HtmlPage.ScriptableObjects[scriptKey]);
        }
    }

    /// <summary>A registered object seen from the page: only its [ScriptableMember] members.</summary>
    public sealed class ScriptableObject
    {
        private readonly object instance;

        internal ScriptableObject(object instance)
        {
            this.instance = instance;
        }

        public object GetProperty(string name)
        {
            return Scriptable(instance.GetType().GetProperty(name), name).GetValue(instance);
        }

        public void SetProperty(string name, object value)
        {
            Scriptable(instance.GetType().GetProperty(name), name).SetValue(instance, value);
        }

        public object Invoke(string name, params object[] args)
        {
            MethodInfo method = Scriptable(instance.GetType().GetMethod(name), name);
            ParameterInfo[] parameters = method.GetParameters();
            object[] converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                converted[i] = Convert.ChangeType(args[i], parameters[i].ParameterType, CultureInfo.InvariantCulture);
            return method.Invoke(instance, BindingFlags.DoNotWrapExceptions, null, converted, null);
        }

        private T Scriptable<T>(T member, string name) where T : MemberInfo
        {
            if (member == null || !member.IsDefined(typeof(ScriptableMemberAttribute)))
                throw new MissingMemberException(instance.GetType().Name, name);
            return member;
        }
    }
}
