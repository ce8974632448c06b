// Stands in for the shim side of the Microsoft Fakes framework (Microsoft.QualityTools.Testing.Fakes)
// that ships with Visual Studio. The real shims need the Visual Studio runtime that detours methods,
// which is not rebuilt here: every call below accepts what it is given and changes nothing, so a
// hook set through a Shim* type is never run and the shimmed code runs as written.
using System;
using System.Reflection;

namespace Microsoft.QualityTools.Testing.Fakes.Shims
{
    /// <summary>Marks a class as the shim of the given type.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ShimClassAttribute : Attribute
    {
        public ShimClassAttribute(Type shimmedType)
        {
        }
    }

    /// <summary>Marks a hook setter with the name and binding flags of the method it replaces.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ShimMethodAttribute : Attribute
    {
        public ShimMethodAttribute(string name, BindingFlags flags)
        {
        }
    }

    /// <summary>Base of a shim for a type that has only static members.</summary>
    public abstract class ShimBase
    {
        protected ShimBase(Type shimmedType)
        {
        }
    }

    /// <summary>Base of a shim for the instances of <typeparamref name="T" />.</summary>
    public abstract class ShimBase<T> : ShimBase
    {
        private readonly T _instance;

        /// <summary>Makes a shim with no instance: <see cref="Instance" /> is the default of T.</summary>
        protected ShimBase() : base(typeof(T))
        {
        }

        /// <summary>Makes a shim of <paramref name="instance" />.</summary>
        protected ShimBase(T instance) : base(typeof(T))
        {
            _instance = instance;
        }

        /// <summary>The instance this shim was made for.</summary>
        public T Instance
        {
            get
            {
                return _instance;
            }
        }
    }

    /// <summary>What a shimmed type does for members that have no hook.</summary>
    public interface IShimBehavior
    {
    }

    /// <summary>The shim behaviors the generated shims attach to their types.</summary>
    public static class ShimBehaviors
    {
        private static readonly IShimBehavior _currentProxy = new ShimBehavior();
        private static readonly IShimBehavior _notImplemented = new ShimBehavior();

        /// <summary>Members with no hook run their real code.</summary>
        public static IShimBehavior CurrentProxy
        {
            get
            {
                return _currentProxy;
            }
        }

        /// <summary>Members with no hook throw.</summary>
        public static IShimBehavior NotImplemented
        {
            get
            {
                return _notImplemented;
            }
        }

        /// <summary>Attaches <paramref name="behavior" /> to <paramref name="type" />; does nothing here.</summary>
        public static void AttachToType(Type type, IShimBehavior behavior)
        {
        }

        private sealed class ShimBehavior : IShimBehavior
        {
        }
    }

    /// <summary>Sets the hooks of the generated shims; each call does nothing here.</summary>
    public static class ShimRuntime
    {
        /// <summary>Routes the <typeparamref name="TInterface" /> members of the shimmed instance to <paramref name="target" />.</summary>
        public static void Bind<TShimmed, TShim, TInterface>(TShim shim, TInterface target)
        {
        }

        /// <summary>Sets the hook of a public instance method or constructor; a null instance means all instances.</summary>
        public static void SetShimPublicInstance(Delegate hook, Type type, object instance, string name, Type returnType, params Type[] parameterTypes)
        {
        }

        /// <summary>Sets the hook of a non-public instance method; a null instance means all instances.</summary>
        public static void SetShimNonPublicInstance(Delegate hook, Type type, object instance, string name, Type returnType, params Type[] parameterTypes)
        {
        }

        /// <summary>Sets the hook of a public static method.</summary>
        public static void SetShimPublicStatic(Delegate hook, Type type, string name, Type returnType, params Type[] parameterTypes)
        {
        }

        /// <summary>Sets the hook of a non-public static method.</summary>
        public static void SetShimNonPublicStatic(Delegate hook, Type type, string name, Type returnType, params Type[] parameterTypes)
        {
        }
    }
}
