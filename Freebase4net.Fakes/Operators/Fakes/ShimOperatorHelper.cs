/*
 * Replaces static methods of Freebase4net.JsonGenerationHelpers in tests, and sets a type-wide
 * shim behavior. Each delegate property's setter registers the given delegate against one target
 * method. The method is found by name, visibility, return type and ordered parameter types, so the
 * delegate's parameters must line up with that type array. HandleLikeOperator and HandlePrimitive
 * are non-public static void methods, while HandleOperator is public and returns a string.
 */
using Freebase4net.Operators;
using System;

namespace Freebase4net.Operators.Fakes
{
    /// <summary>Shim type of Freebase4net.Operators.OperatorHelper</summary>
    [Microsoft.QualityTools.Testing.Fakes.Shims.ShimClass(typeof(Freebase4net.JsonGenerationHelpers))]
    [System.Diagnostics.DebuggerDisplay("Shim of OperatorHelper")]
    [System.Diagnostics.DebuggerNonUserCode]
    public sealed class ShimOperatorHelper : Microsoft.QualityTools.Testing.Fakes.Shims.ShimBase
    {
        /// <summary>
        /// The constructor is private, so the class is used only through its static members; it
        /// passes JsonGenerationHelpers as the shimmed type.
        /// </summary>
        private ShimOperatorHelper() : 
                base(typeof(Freebase4net.JsonGenerationHelpers))
        {
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsCurrent()
        {
            // Applies the current-proxy behavior type-wide through the Behavior setter.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.CurrentProxy;
        }
        
        /// <summary>Sets the default shim behavior for all instances of the target type.</summary>
        public static void BehaveAsNotImplemented()
        {
            // Applies the not-implemented behavior type-wide through the Behavior setter.
            Behavior = Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.NotImplemented;
        }
        
        /// <summary>Sets the shim behavior.</summary>
        /// <param name="value">The shim behavior.</param>
        public static Microsoft.QualityTools.Testing.Fakes.Shims.IShimBehavior Behavior
        {
            set
            {
                // Attaches the behavior to JsonGenerationHelpers as a whole, not to any single
                // method.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimBehaviors.AttachToType(typeof(Freebase4net.JsonGenerationHelpers), value);
            }
        }
        
        /// <summary>Shims method(s) <c>Freebase4net.Operators.OperatorHelper.HandleLikeOperator(System.String,Freebase4net.IOperator,System.Text.StringBuilder)</c>. </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string, Freebase4net.Interfaces.IOperator, System.Text.StringBuilder> HandleLikeOperatorStringIOperatorStringBuilder
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("HandleLikeOperator", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)]
            set
            {
                // The delegate's arguments arrive in the order string, IOperator, StringBuilder,
                // matching this type array.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(Freebase4net.JsonGenerationHelpers), "HandleLikeOperator", typeof(void), new System.Type[] {
                        typeof(string),
                        typeof(Freebase4net.Interfaces.IOperator),
                        typeof(System.Text.StringBuilder)});
            }
        }
        
        /// <summary>Shims method(s) <see cref="Freebase4net.Operators.OperatorHelper.HandleOperator(System.String,System.Object)" />. </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Func<string, object, string> HandleOperatorStringObject
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("HandleOperator", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public)]
            set
            {
                // The replacement receives the string and object arguments and must return the
                // string result.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimPublicStatic(value, typeof(Freebase4net.JsonGenerationHelpers), "HandleOperator", typeof(string), new System.Type[] {
                        typeof(string),
                        typeof(object)});
            }
        }
        
        /// <summary>Shims method(s) <c>Freebase4net.Operators.OperatorHelper.HandlePrimitive(System.String,System.String,System.Boolean,System.Text.StringBuilder)</c>. </summary>
        public static Microsoft.QualityTools.Testing.Fakes.FakesDelegates.Action<string, string, bool, System.Text.StringBuilder> HandlePrimitiveStringStringBooleanStringBuilder
        {
            [Microsoft.QualityTools.Testing.Fakes.Shims.ShimMethod("HandlePrimitive", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)]
            set
            {
                // Parameter order is string, string, bool, StringBuilder, and must match the
                // delegate's arguments.
                Microsoft.QualityTools.Testing.Fakes.Shims.ShimRuntime.SetShimNonPublicStatic(value, typeof(Freebase4net.JsonGenerationHelpers), "HandlePrimitive", typeof(void), new System.Type[] {
                        typeof(string),
                        typeof(string),
                        typeof(bool),
                        typeof(System.Text.StringBuilder)});
            }
        }
    }
}
