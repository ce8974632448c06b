using Freebase4net.Operators;
using System;

namespace Freebase4net.Operators.Fakes
{
    /// <summary>Shim type of Freebase4net.Operators.LikeOperator</summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Diagnostics.DebuggerDisplay("Shim of LikeOperator")]
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClass(typeof(Freebase4net.Operators.LikeOperator))]
    public class ShimLikeOperator : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase<Freebase4net.Operators.LikeOperator>
    {
        /// <summary>Initializes a shim instance of type <see cref="Freebase4net.Operators.LikeOperator" />. </summary>
        public ShimLikeOperator()
        {
        }
        
        /// <summary>Initializes a shim instance of type <see cref="Freebase4net.Operators.LikeOperator" />. </summary>
        /// <param name="instance">An existing instance to wrap.</param>
        public ShimLikeOperator(Freebase4net.Operators.LikeOperator instance) : 
                base(instance)
        {
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsCurrent()
        {
            // Applies to every LikeOperator instance, not just bound ones. The last Behavior
            // assignment wins.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsNotImplemented()
        {
            // After this, calling any LikeOperator member that has no shim throws.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the instance shim behavior.</summary>
        /// <param name="target">The instance to bind.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="target" /> is <b>null</b>.</exception>
        public ShimLikeOperator Bind(Freebase4net.Interfaces.IOperator target)
        {
            // Null is rejected before ShimRuntime.Bind runs, so a failed call binds nothing.
            if ((target == null))
            {
                throw new System.ArgumentNullException("target");
            }
            else
            {
                // Routes IOperator members of this instance to this shim. Returning this allows
                // chained calls.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.Bind<Freebase4net.Operators.LikeOperator, ShimLikeOperator, Freebase4net.Interfaces.IOperator>(this, target);
            }
            return this;
        }
        
        /// <summary>Sets the shim behavior.</summary>
        /// <param name="value">The shim behavior.</param>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Attached to the type rather than to an instance, so it also affects LikeOperator
                // objects created later.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Freebase4net.Operators.LikeOperator), value);
            }
        }
        
        /// <summary>Shims constructor(s) of type <see cref="Freebase4net.Operators.LikeOperator" />.</summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<Freebase4net.Operators.LikeOperator, string> ConstructorString
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod(".ctor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)]
            set
            {
                // The null instance argument makes this apply to every LikeOperator(string)
                // construction. The delegate replaces the constructor body and receives the new
                // object and the string, so any state the real constructor sets stays at its
                // default unless the delegate sets it.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicInstance(value, typeof(Freebase4net.Operators.LikeOperator), null, ".ctor", typeof(void), new System.Type[] {
                        typeof(string)});
            }
        }
    }
}
