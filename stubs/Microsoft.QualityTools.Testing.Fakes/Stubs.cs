// Stands in for the stub side of the Microsoft Fakes framework (Microsoft.QualityTools.Testing.Fakes)
// that ships with Visual Studio: what the generated Stub* types in Freebase4net.Fakes call to
// find their behavior and observer, bind property accessors and back a property with a value.
using System;
using System.Reflection;

namespace Microsoft.QualityTools.Testing.Fakes.Stubs
{
    /// <summary>Marks a class as the stub of the given type.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StubClassAttribute : Attribute
    {
        public StubClassAttribute(Type stubbedType)
        {
        }
    }

    /// <summary>A stub, with the behavior it uses for members that have no delegate.</summary>
    public interface IStub
    {
        /// <summary>The behavior used for members that have no delegate.</summary>
        IStubBehavior InstanceBehavior { get; }
    }

    /// <summary>A stub of <typeparamref name="T" />.</summary>
    public interface IStub<T> : IStub
    {
    }

    /// <summary>A stub that reports calls to an observer.</summary>
    public interface IStubObservable
    {
        /// <summary>The observer told of each call, or null for none.</summary>
        IStubObserver InstanceObserver { get; }
    }

    /// <summary>A stub that can send members with no delegate to the base class.</summary>
    public interface IPartialStub
    {
    }

    /// <summary>What a stub does for members that have no delegate.</summary>
    public interface IStubBehavior
    {
        /// <summary>Gives the value a property of <paramref name="target" /> starts with, if the behavior has one.</summary>
        bool TryGetValue<TValue>(object target, out TValue value);

        /// <summary>Answers a call to member <paramref name="name" /> that returns a value.</summary>
        TResult Result<TStub, TResult>(TStub target, string name);

        /// <summary>Answers a call to member <paramref name="name" /> that returns nothing.</summary>
        void VoidResult<TStub>(TStub target, string name);
    }

    /// <summary>The stub behaviors.</summary>
    public static class StubBehaviors
    {
        private static readonly IStubBehavior _current = new NotImplementedStubBehavior();

        /// <summary>Returns <paramref name="behavior" />, or the current behavior when it is null.</summary>
        public static IStubBehavior GetValueOrCurrent(IStubBehavior behavior)
        {
            return behavior ?? _current;
        }

        /// <summary>Has no stored values and throws for any call.</summary>
        private sealed class NotImplementedStubBehavior : IStubBehavior
        {
            public bool TryGetValue<TValue>(object target, out TValue value)
            {
                value = default(TValue);
                return false;
            }

            public TResult Result<TStub, TResult>(TStub target, string name)
            {
                throw NotImplemented<TStub>(name);
            }

            public void VoidResult<TStub>(TStub target, string name)
            {
                throw NotImplemented<TStub>(name);
            }

            private static NotImplementedException NotImplemented<TStub>(string name)
            {
                return new NotImplementedException(typeof(TStub).FullName + "." + name + " has no delegate set on the stub.");
            }
        }
    }

    /// <summary>Is told of each call made on a stub.</summary>
    public interface IStubObserver
    {
        /// <summary>Tells of a call to a member of <paramref name="stubbedType" />: a delegate that makes it, and its arguments.</summary>
        void Enter(Type stubbedType, Delegate stubCall, params object[] arguments);
    }

    /// <summary>The stub observers.</summary>
    public static class StubObservers
    {
        /// <summary>
        /// Returns <paramref name="observer" />. There is no current observer, so null stays null
        /// and the stub tells no one.
        /// </summary>
        public static IStubObserver GetValueOrCurrent(IStubObserver observer)
        {
            return observer;
        }
    }

    /// <summary>Helpers the stubs call at run time.</summary>
    public static class StubRuntime
    {
        /// <summary>
        /// Makes a delegate of type <paramref name="delegateType" /> that calls the getter (or the
        /// setter) of property <paramref name="propertyName" />, declared on <paramref name="type" />,
        /// on <paramref name="target" />. A virtual accessor is called as overridden by target.
        /// </summary>
        public static Delegate BindProperty(Type delegateType, object target, Type type, string propertyName, bool getter, Type propertyType)
        {
            PropertyInfo property = type.GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, propertyType, Type.EmptyTypes, null);
            MethodInfo accessor = null;
            if (property != null)
            {
                accessor = getter ? property.GetGetMethod(true) : property.GetSetMethod(true);
            }
            if (accessor == null)
            {
                throw new MissingMethodException(type.FullName, (getter ? "get_" : "set_") + propertyName);
            }
            return Delegate.CreateDelegate(delegateType, target, accessor);
        }
    }

    /// <summary>Holds the value of a stubbed property, shared by its getter and setter.</summary>
    public class StubValueHolder<T>
    {
        private T _value;

        public StubValueHolder(T value)
        {
            _value = value;
        }

        /// <summary>Returns a getter that reads the held value.</summary>
        public FakesDelegates.Func<T> GetGetter()
        {
            return () => _value;
        }

        /// <summary>Returns a setter that replaces the held value.</summary>
        public FakesDelegates.Action<T> GetSetter()
        {
            return value => _value = value;
        }
    }
}
