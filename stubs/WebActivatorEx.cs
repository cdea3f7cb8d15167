// Stand-in for the WebActivatorEx package, which no registry serves here: runs the methods
// that the attributes name, before the application starts and when its domain unloads.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Method = type.GetMethod(methodName);
        }

        public MethodInfo Method { get; private set; }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }

    public static class ActivationManager
    {
        public static void Run()
        {
            var assembly = typeof(ActivationManager).Assembly;
            // This stub reads attributes only from the assembly holding this class, unlike
            // WebActivatorEx, which also scans the application's other assemblies.
            foreach (var start in assembly.GetCustomAttributes<PreApplicationStartMethodAttribute>())
            {
                if (start is ApplicationShutdownMethodAttribute)
                {
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => start.Method.Invoke(null, null);
                }
                else
                {
                    start.Method.Invoke(null, null);
                }
            }
        }
    }
}
