using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;

namespace Freebase4net.Fakes
{
    /// <summary>Shim type for <see cref="T:Freebase4net.Freebase4net.OperatorArgumentException" />.</summary>
    [ShimClass(typeof(OperatorArgumentException))]
    [DebuggerDisplay("Shim of OperatorArgumentException")]
    [DebuggerNonUserCode]
    public class ShimOperatorArgumentException : ShimBase<OperatorArgumentException>
    {
        /// <summary>Initializes a new instance of the <see cref="T:Freebase4net.Fakes.ShimOperatorArgumentException" /> class.</summary>
        public ShimOperatorArgumentException()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="T:Freebase4net.Fakes.ShimOperatorArgumentException" /> class.</summary>
        /// <param name="instance">The initial instance.</param>
        public ShimOperatorArgumentException(OperatorArgumentException instance)
          : base(instance)
        {
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.OperatorArgumentException" />.</summary>
        public static void BehaveAsCurrent()
        {
            // Members with no hook run their real code, so a test can replace Message alone and
            // keep the rest of the exception.
            ShimOperatorArgumentException.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.OperatorArgumentException" />.</summary>
        public static void BehaveAsNotImplemented()
        {
            // Any member left without a hook throws instead of running.
            ShimOperatorArgumentException.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.OperatorArgumentException" />.</summary>
        public static IShimBehavior Behavior
        {
            set
            {
                // Attaching to the type covers every instance, including exceptions created after
                // this call.
                ShimBehaviors.AttachToType(typeof(OperatorArgumentException), value);
            }
        }

        /// <summary>Binds the members of the interface to this shim.</summary>
        /// <param name="target">The interface implementation to bind.</param>
        /// <returns>This shim.</returns>
        public ShimOperatorArgumentException Bind(ISerializable target)
        {
            // A null target is rejected before any binding starts, so the shim is never left half
            // bound.
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            // Routes the ISerializable members of the shimmed instance to target, so serialization
            // calls reach the supplied implementation.
            ShimRuntime.Bind<OperatorArgumentException, ShimOperatorArgumentException, ISerializable>(this, target);
            // Returning this lets a test chain further hook assignments after Bind.
            return this;
        }

        /// <summary>Sets the .ctor(System.String) method implementation hook for all instances.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept instance creation to allow replacing the default constructor behavior.</remarks>
        public static FakesDelegates.Action<OperatorArgumentException, string> ConstructorString
        {
            // Hooked statically because no instance exists before construction; the hook replaces
            // the constructor taking one string for every new instance.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                ShimRuntime.SetShimPublicInstance(value, typeof(OperatorArgumentException), null, ".ctor", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the Message() method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This Func will intercept calls to get_Message.</remarks>
        public FakesDelegates.Func<string> MessageGet
        {
            [ShimMethod("get_Message", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Affects only what this one instance reports through Message; the string passed
                // to the constructor is left as it was.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<OperatorArgumentException, string>(), typeof(OperatorArgumentException), this.Instance, "get_Message", typeof(string));
            }
        }

        /// <summary>All instances behavior on type <see cref="T:Freebase4net.Freebase4net.OperatorArgumentException" />.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the Message() method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This Func will intercept calls to get_Message for all instances.</remarks>
            public static FakesDelegates.Func<OperatorArgumentException, string> MessageGet
            {
                [ShimMethod("get_Message", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // The null instance applies the hook to every instance, including ones raised
                    // inside library code the test does not create.
                    ShimRuntime.SetShimPublicInstance(value, typeof(OperatorArgumentException), null, "get_Message", typeof(string));
                }
            }
        }
    }
}
