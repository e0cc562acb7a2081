// Stand-in for MvvmCross 3's Cirrious.CrossCore: the Mvx statics, the IoC container, tracing, main-thread dispatch and converters.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore.Core;
using Cirrious.CrossCore.Exceptions;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;

namespace Cirrious.CrossCore
{
    public static class Mvx
    {
        static IMvxIoCProvider Ioc { get { return MvxSimpleIoCContainer.Instance ?? MvxSimpleIoCContainer.Initialize(); } }

        public static T Resolve<T>() where T : class { return (T)Ioc.Resolve(typeof(T)); }
        public static bool CanResolve<T>() where T : class { return Ioc.CanResolve(typeof(T)); }
        public static bool TryResolve<T>(out T service) where T : class
        {
            service = CanResolve<T>() ? Resolve<T>() : null;
            return service != null;
        }
        public static void RegisterSingleton<T>(T service) where T : class { Ioc.RegisterSingleton(typeof(T), () => service); }
        public static void RegisterSingleton<T>(Func<T> factory) where T : class { Ioc.RegisterLazySingleton(typeof(T), () => factory()); }
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            Ioc.RegisterLazySingleton(typeof(TInterface), () => Ioc.IoCConstruct(typeof(TType)));
        }
        public static T IocConstruct<T>() where T : class { return (T)Ioc.IoCConstruct(typeof(T)); }

        public static void Trace(string message, params object[] args) { MvxTrace.Write(MvxTraceLevel.Diagnostic, message, args); }
        public static void Warning(string message, params object[] args) { MvxTrace.Write(MvxTraceLevel.Warning, message, args); }
        public static void Error(string message, params object[] args) { MvxTrace.Write(MvxTraceLevel.Error, message, args); }
    }
}

namespace Cirrious.CrossCore.Platform
{
    public enum MvxTraceLevel { Diagnostic, Warning, Error }

    /// <summary>Writes trace lines to standard error; a message without arguments is written as it is.</summary>
    public static class MvxTrace
    {
        public static void Write(MvxTraceLevel level, string message, params object[] args)
        {
            var text = args == null || args.Length == 0 ? message : string.Format(message, args);
            Console.Error.WriteLine("mvx:" + level + ": " + text);
        }
    }
}

namespace Cirrious.CrossCore.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException(string message) : base(message) { }
        public MvxException(Exception inner, string message) : base(message, inner) { }
    }
}

namespace Cirrious.CrossCore.IoC
{
    public interface IMvxIoCProvider
    {
        bool CanResolve(Type type);
        object Resolve(Type type);
        object IoCConstruct(Type type);
        void RegisterSingleton(Type type, Func<object> instance);
        void RegisterLazySingleton(Type type, Func<object> factory);
    }

    /// <summary>Singletons, lazy singletons and constructor injection of registered interfaces.</summary>
    public class MvxSimpleIoCContainer : IMvxIoCProvider
    {
        readonly Dictionary<Type, Func<object>> _resolvers = new Dictionary<Type, Func<object>>();
        readonly object _lock = new object();

        public static IMvxIoCProvider Instance { get; private set; }

        /// <summary>Creates the container once; later calls keep the one that holds the registrations.</summary>
        public static IMvxIoCProvider Initialize()
        {
            if (Instance == null)
                Instance = new MvxSimpleIoCContainer();
            return Instance;
        }

        public bool CanResolve(Type type)
        {
            lock (_lock) return _resolvers.ContainsKey(type);
        }

        public object Resolve(Type type)
        {
            Func<object> resolver;
            lock (_lock)
                if (!_resolvers.TryGetValue(type, out resolver))
                    throw new MvxException("Failed to resolve type " + type.FullName);
            return resolver();
        }

        public void RegisterSingleton(Type type, Func<object> instance)
        {
            // This stub calls the factory at registration. MvvmCross's RegisterSingleton with a
            // Func waits until the first Resolve to construct.
            var value = instance();
            lock (_lock) _resolvers[type] = () => value;
        }

        public void RegisterLazySingleton(Type type, Func<object> factory)
        {
            var lazy = new Lazy<object>(factory);
            lock (_lock) _resolvers[type] = () => lazy.Value;
        }

        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault(c => c.GetParameters().All(p => CanResolve(p.ParameterType)));
            if (constructor == null)
                throw new MvxException("No constructor of " + type.FullName + " can be filled from the container");
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    public class ServiceTypeAndImplementationTypePair
    {
        public ServiceTypeAndImplementationTypePair(List<Type> serviceTypes, Type implementationType)
        {
            ServiceTypes = serviceTypes;
            ImplementationType = implementationType;
        }
        public List<Type> ServiceTypes { get; private set; }
        public Type ImplementationType { get; private set; }
    }

    public static class MvxTypeExtensions
    {
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
        {
            return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters
                && t.GetConstructors().Any());
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string suffix)
        {
            return types.Where(t => t.Name.EndsWith(suffix));
        }

        public static IEnumerable<ServiceTypeAndImplementationTypePair> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => new ServiceTypeAndImplementationTypePair(t.GetInterfaces().ToList(), t));
        }

        public static void RegisterAsLazySingleton(this IEnumerable<ServiceTypeAndImplementationTypePair> pairs)
        {
            var ioc = MvxSimpleIoCContainer.Initialize();
            foreach (var pair in pairs)
            {
                var implementation = pair.ImplementationType;
                var lazy = new Lazy<object>(() => ioc.IoCConstruct(implementation));
                foreach (var service in pair.ServiceTypes)
                    ioc.RegisterLazySingleton(service, () => lazy.Value);
            }
        }
    }
}

namespace Cirrious.CrossCore.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action);
    }

    public abstract class MvxSingleton<TInterface> where TInterface : class
    {
        public static TInterface Instance { get; protected set; }

        protected MvxSingleton()
        {
            // A second instance replaces Instance in this stub. MvvmCross throws when a second
            // MvxSingleton of the same interface is created.
            Instance = this as TInterface;
        }
    }

    /// <summary>Runs actions through the platform's main-thread dispatcher, or at once when there is none.</summary>
    public abstract class MvxMainThreadDispatchingObject
    {
        protected void InvokeOnMainThread(Action action)
        {
            var dispatcher = MvxSingleton<IMvxMainThreadDispatcher>.Instance;
            if (dispatcher == null)
                action();
            else
                dispatcher.RequestMainThreadAction(action);
        }
    }
}

namespace Cirrious.CrossCore.Converters
{
    public interface IMvxValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }

    public abstract class MvxValueConverter<TFrom, TTo> : IMvxValueConverter
    {
        protected virtual TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        protected virtual TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert((TFrom)value, targetType, parameter, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConvertBack((TTo)value, targetType, parameter, culture);
        }
    }
}

namespace Cirrious.CrossCore.Plugins
{
    /// <summary>A plug-in registers its services when the setup loads it.</summary>
    public interface IMvxPlugin
    {
        void Load();
    }
}
