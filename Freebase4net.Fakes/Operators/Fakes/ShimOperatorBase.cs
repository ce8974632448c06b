using Freebase4net.Operators;
using System;

namespace Freebase4net.Operators.Fakes
{
    /// <summary>Shim type of Freebase4net.Operators.OperatorBase</summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClass(typeof(Freebase4net.Operators.OperatorBase))]
    [System.Diagnostics.DebuggerDisplay("Shim of OperatorBase")]
    public class ShimOperatorBase : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<Freebase4net.Operators.OperatorBase>
    {
        /// <summary>Initializes a shim instance of type <see cref="Freebase4net.Operators.OperatorBase" />. </summary>
        public ShimOperatorBase()
        {
        }
        
        /// <summary>Initializes a shim instance of type <see cref="Freebase4net.Operators.OperatorBase" />. </summary>
        /// <param name="instance">An existing instance to wrap.</param>
        public ShimOperatorBase(Freebase4net.Operators.OperatorBase instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsCurrent()
        {
            // Applies to every OperatorBase instance, not just bound ones. The last Behavior
            // assignment wins.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsNotImplemented()
        {
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the instance shim behavior.</summary>
        /// <returns>Type <see cref="ShimOperatorBase" /> instance.</returns>
        /// <param name="target">The instance to bind.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="target" /> is <b>null</b>.</exception>
        public ShimOperatorBase Bind(Freebase4net.Interfaces.IOperator target)
        {
            // Null is rejected before ShimRuntime.Bind runs, so a failed call binds nothing.
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Freebase4net.Operators.OperatorBase, ShimOperatorBase, Freebase4net.Interfaces.IOperator>(this, target);
            }
            return this;
        }
        
        /// <summary>Sets the shim behavior.</summary>
        /// <param name="value">The shim behavior.</param>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Freebase4net.Operators.OperatorBase), value);
            }
        }
        
        /// <summary>Shims constructor(s) of type <see cref="Freebase4net.Operators.OperatorBase" />.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Freebase4net.Operators.OperatorBase, object> ConstructorObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)]
            set
            {
                // Matched by the single object parameter. The null instance argument applies it to
                // every OperatorBase(object) construction, and the delegate replaces the
                // constructor body.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Freebase4net.Operators.OperatorBase), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(object)});
            }
        }
        
        /// <summary>Shims instance members for all instances of the type <see cref="Freebase4net.Operators.OperatorBase" />.</summary>
        public static class AllInstances
        {
            /// <summary>Shims method(s) <see cref="Freebase4net.Operators.OperatorBase.Value" />. </summary>
            public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<Freebase4net.Operators.OperatorBase, object> ValueGet
            {
                [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Value", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)]
                set
                {
                    // The null instance argument makes this replace the Value getter on every
                    // OperatorBase. The delegate receives the instance as its first argument. The
                    // empty type array selects the parameterless getter.
                    Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Freebase4net.Operators.OperatorBase), null, "get_Value", typeof(object), new System.Type[0]);
                }
            }
        }
        
        /// <summary>Shims method(s) <see cref="Freebase4net.Operators.OperatorBase.Value" />. </summary>
        public Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<object> ValueGet
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("get_Value", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)]
            set
            {
                // Uncurrify turns the one-argument Func into the instance-taking form, and
                // base.Instance limits the shim to the wrapped object. Other OperatorBase objects
                // keep their own getter.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(Microsoft.QualityTools.Testing.Fakes.FakesExtensions.Uncurrify<Freebase4net.Operators.OperatorBase, object>(value), typeof(Freebase4net.Operators.OperatorBase), base.Instance, "get_Value", typeof(object), new System.Type[0]);
            }
        }
    }
}
