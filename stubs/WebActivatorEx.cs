// Stand-in for WebActivatorEx: calls the methods that this assembly's attributes name, before the application
// starts and when it shuts down.
using System;
using System.Reflection;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.PreApplicationStartMethodAttribute), "Run")]
namespace WebActivatorEx
{
    public class PreApplicationStartMethodAttribute : Attribute
    {
        readonly MethodInfo method;

        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            method = type.GetMethod(methodName);
        }

        public static void Run()
        {
            Invoke(false);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) => Invoke(true);
        }

        static void Invoke(bool shutdown)
        {
            // Only this assembly's attributes are read, in no set order, whereas WebActivatorEx
            // scans the assemblies in the bin folder and runs them sorted by their Order.
            foreach (var attribute in typeof(PreApplicationStartMethodAttribute).Assembly.GetCustomAttributes<PreApplicationStartMethodAttribute>())
            {
                if (attribute is ApplicationShutdownMethodAttribute == shutdown)
                {
                    attribute.method.Invoke(null, null);
                }
            }
        }
    }

    public class ApplicationShutdownMethodAttribute : PreApplicationStartMethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName)
        {
        }
    }
}
