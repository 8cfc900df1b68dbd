// Stand-in for MvvmCross 6's IoC container (Mvx.IoCProvider): registration, lazy singletons,
// resolution and construction with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross
{
    using MvvmCross.IoC;

    public static class Mvx
    {
        public static IMvxIoCProvider IoCProvider { get; } = new MvxIoCProvider();
    }
}

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class;
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        TInterface Resolve<TInterface>() where TInterface : class;
        object IoCConstruct(Type type);
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
        {
            _factories[typeof(TInterface)] = () => instance;
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var instance = new Lazy<object>(() => IoCConstruct(typeof(TType)));
            _factories[typeof(TInterface)] = () => instance.Value;
        }

        public void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            _factories[typeof(TInterface)] = () => IoCConstruct(typeof(TType));
        }

        public TInterface Resolve<TInterface>() where TInterface : class
        {
            return (TInterface)Resolve(typeof(TInterface));
        }

        private object Resolve(Type type)
        {
            // Throws InvalidOperationException for an unregistered type, where MvvmCross throws
            // its own MvxIoCResolveException.
            if (!_factories.TryGetValue(type, out var factory))
                throw new InvalidOperationException($"Nothing is registered for {type.FullName}");
            return factory();
        }

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }
}
