// Stand-in for Ninject and Ninject.Web.Common: a kernel that builds classes through their constructors from its
// bindings, and a bootstrapper that has MVC create controllers through that kernel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();
        object Get(Type type);
    }

    public class Binding<T>
    {
        readonly IKernel kernel;
        readonly Action<Func<object>> bind;

        public Binding(IKernel kernel, Action<Func<object>> bind)
        {
            this.kernel = kernel;
            this.bind = bind;
        }

        public void To<TImpl>() where TImpl : T
        {
            bind(() => kernel.Get(typeof(TImpl)));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bind(() => method(kernel));
        }
    }

    public class StandardKernel : IKernel
    {
        readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public Binding<T> Bind<T>()
        {
            return new Binding<T>(this, method => bindings[typeof(T)] = method);
        }

        public object Get(Type type)
        {
            Func<object> method;
            if (bindings.TryGetValue(type, out method))
            {
                return method();
            }
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            // A type with no binding that is abstract or has no public constructor gives null in
            // this stub, unlike Ninject, which throws an ActivationException.
            if (type.IsAbstract || constructor == null)
            {
                return null;
            }
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            // Lookups for all services of a type always give an empty sequence here, whereas
            // Ninject resolves every matching binding.
            DependencyResolver.SetResolver(kernel.Get, type => Enumerable.Empty<object>());
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule
    {
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
    }
}
