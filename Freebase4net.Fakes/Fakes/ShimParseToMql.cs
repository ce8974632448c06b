using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using ParseToMql = Freebase4net.MqlParser;
using Microsoft.QualityTools.Testing.Fakes;
using Microsoft.QualityTools.Testing.Fakes.Shims;

namespace Freebase4net.Fakes
{
    /// <summary>Shim type for <see cref="T:Freebase4net.Freebase4net.ParseToMql" />.</summary>
    [ShimClass(typeof(ParseToMql))]
    [DebuggerNonUserCode]
    [DebuggerDisplay("Shim of ParseToMql")]
    public class ShimParseToMql : ShimBase<ParseToMql>
    {
        /// <summary>Initializes a new instance of the <see cref="T:Freebase4net.Fakes.ShimParseToMql" /> class.</summary>
        public ShimParseToMql()
        {
        }

        /// <summary>Initializes a new instance of the <see cref="T:Freebase4net.Fakes.ShimParseToMql" /> class.</summary>
        /// <param name="instance">The initial instance.</param>
        public ShimParseToMql(ParseToMql instance)
          : base(instance)
        {
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.ParseToMql" />.</summary>
        public static void BehaveAsCurrent()
        {
            // Members with no hook run their real code under this behavior, so a test can replace
            // one helper and keep the rest of the conversion.
            ShimParseToMql.Behavior = ShimBehaviors.CurrentProxy;
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.ParseToMql" />.</summary>
        public static void BehaveAsNotImplemented()
        {
            // Any member left without a hook throws instead of running, which shows when a test
            // reaches code it did not set up.
            ShimParseToMql.Behavior = ShimBehaviors.NotImplemented;
        }

        /// <summary>All behavior on type <see cref="T:Freebase4net.Freebase4net.ParseToMql" />.</summary>
        public static IShimBehavior Behavior
        {
            // Set-only: the behavior is attached to the type and cannot be read back through this
            // property.
            set
            {
                // Attaching to the type covers every instance, including ones created after this
                // call.
                ShimBehaviors.AttachToType(typeof(ParseToMql), value);
            }
        }

        /// <summary>Sets the .ctor(System.Object) method implementation hook for all instances.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept instance creation to allow replacing the default constructor behavior.</remarks>
        public static FakesDelegates.Action<ParseToMql, object> ConstructorObject
        {
            // Constructors are hooked statically because no instance exists before construction;
            // the null instance below makes the hook apply to every new object.
            [ShimMethod(".ctor", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // The type list is the return type followed by the parameters: void and one object
                // select the constructor taking a single object.
                ShimRuntime.SetShimPublicInstance(value, typeof(ParseToMql), null, ".ctor", typeof(void), typeof(object));
            }
        }

        /// <summary>Sets the HandleArray(System.Object[]) method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to HandleArray.</remarks>
        public FakesDelegates.Action<object[]> HandleArrayObjectArray
        {
            // NonPublic must match the helper's real visibility, otherwise the method cannot be
            // found to attach the hook.
            [ShimMethod("HandleArray", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // Uncurrify adapts the delegate to take the instance as its first argument, and
                // passing this.Instance limits the hook to that one object. MakeArrayType builds
                // object[] so the array parameter is matched.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql, object[]>(), typeof(ParseToMql), this.Instance, "HandleArray", typeof(void), typeof(object).MakeArrayType());
            }
        }

        /// <summary>Sets the HandleDictionary(System.Object, System.Object) method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to HandleDictionary.</remarks>
        public FakesDelegates.Action<object, object> HandleDictionaryObjectObject
        {
            [ShimMethod("HandleDictionary", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // Both parameters are matched as object, so a hook receives both arguments untyped
                // and must cast them itself.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql, object, object>(), typeof(ParseToMql), this.Instance, "HandleDictionary", typeof(void), typeof(object), typeof(object));
            }
        }

        /// <summary>Sets the HandleEnumerable(System.Collections.Generic.IEnumerable`1[System.Object]) method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to HandleEnumerable.</remarks>
        public FakesDelegates.Action<IEnumerable<object>> HandleEnumerableIEnumerableOfObject
        {
            [ShimMethod("HandleEnumerable", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // The closed generic IEnumerable<object> is what identifies this overload in the
                // lookup.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql, IEnumerable<object>>(), typeof(ParseToMql), this.Instance, "HandleEnumerable", typeof(void), typeof(IEnumerable<object>));
            }
        }

        /// <summary>Sets the HandlePrimitive(System.String, System.Object, System.Boolean) method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to HandlePrimitive.</remarks>
        public FakesDelegates.Action<string, object, bool> HandlePrimitiveStringObjectBoolean
        {
            [ShimMethod("HandlePrimitive", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // The order string, object, bool must match the delegate's parameters after the
                // instance argument, or the hook will not line up with the method.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql, string, object, bool>(), typeof(ParseToMql), this.Instance, "HandlePrimitive", typeof(void), typeof(string), typeof(object), typeof(bool));
            }
        }

        /// <summary>Sets the JsonString() method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This Func will intercept calls to get_JsonString.</remarks>
        public FakesDelegates.Func<string> JsonStringGet
        {
            [ShimMethod("get_JsonString", BindingFlags.Instance | BindingFlags.Public)]
            set
            {
                // Hooking the getter changes what callers read from JsonString without changing
                // the stored value.
                ShimRuntime.SetShimPublicInstance(value.Uncurrify<ParseToMql, string>(), typeof(ParseToMql), this.Instance, "get_JsonString", typeof(string));
            }
        }

        /// <summary>Sets the JsonString(System.String) method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to set_JsonString.</remarks>
        public FakesDelegates.Action<string> JsonStringSetString
        {
            // The setter is matched as non-public while the getter is public; each accessor needs
            // the flags of its own visibility.
            [ShimMethod("set_JsonString", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql, string>(), typeof(ParseToMql), this.Instance, "set_JsonString", typeof(void), typeof(string));
            }
        }

        /// <summary>Sets the ToMqlString() method implementation hook.</summary>
        /// <value>The method hook.</value>
        /// <remarks>This FakesDelegates.Action will intercept calls to ToMqlString.</remarks>
        public FakesDelegates.Action ToMqlString
        {
            [ShimMethod("ToMqlString", BindingFlags.Instance | BindingFlags.NonPublic)]
            set
            {
                // No parameter types follow void, so only the parameterless ToMqlString is
                // matched.
                ShimRuntime.SetShimNonPublicInstance(value.Uncurrify<ParseToMql>(), typeof(ParseToMql), this.Instance, "ToMqlString", typeof(void));
            }
        }

        /// <summary>All instances behavior on type <see cref="T:Freebase4net.Freebase4net.ParseToMql" />.</summary>
        public static class AllInstances
        {
            /// <summary>Sets the HandleArray(System.Object[]) method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to HandleArray for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql, object[]> HandleArrayObjectArray
            {
                [ShimMethod("HandleArray", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    // The delegate already takes the instance first, so no Uncurrify is needed;
                    // the null instance applies the hook to every instance, not one object.
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "HandleArray", typeof(void), typeof(object).MakeArrayType());
                }
            }

            /// <summary>Sets the HandleDictionary(System.Object, System.Object) method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to HandleDictionary for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql, object, object> HandleDictionaryObjectObject
            {
                [ShimMethod("HandleDictionary", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "HandleDictionary", typeof(void), typeof(object), typeof(object));
                }
            }

            /// <summary>Sets the HandleEnumerable(System.Collections.Generic.IEnumerable`1[System.Object]) method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to HandleEnumerable for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql, IEnumerable<object>> HandleEnumerableIEnumerableOfObject
            {
                [ShimMethod("HandleEnumerable", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "HandleEnumerable", typeof(void), typeof(IEnumerable<object>));
                }
            }

            /// <summary>Sets the HandlePrimitive(System.String, System.Object, System.Boolean) method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to HandlePrimitive for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql, string, object, bool> HandlePrimitiveStringObjectBoolean
            {
                [ShimMethod("HandlePrimitive", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "HandlePrimitive", typeof(void), typeof(string), typeof(object), typeof(bool));
                }
            }

            /// <summary>Sets the JsonString() method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This Func will intercept calls to get_JsonString for all instances.</remarks>
            public static FakesDelegates.Func<ParseToMql, string> JsonStringGet
            {
                [ShimMethod("get_JsonString", BindingFlags.Instance | BindingFlags.Public)]
                set
                {
                    // This hook applies to every instance; a hook set through a per-instance shim
                    // on the same getter targets only that object.
                    ShimRuntime.SetShimPublicInstance(value, typeof(ParseToMql), null, "get_JsonString", typeof(string));
                }
            }

            /// <summary>Sets the JsonString(System.String) method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to set_JsonString for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql, string> JsonStringSetString
            {
                [ShimMethod("set_JsonString", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "set_JsonString", typeof(void), typeof(string));
                }
            }

            /// <summary>Sets the ToMqlString() method implementation hook for all instances.</summary>
            /// <value>The method hook.</value>
            /// <remarks>This FakesDelegates.Action will intercept calls to ToMqlString for all instances.</remarks>
            public static FakesDelegates.Action<ParseToMql> ToMqlString
            {
                [ShimMethod("ToMqlString", BindingFlags.Instance | BindingFlags.NonPublic)]
                set
                {
                    ShimRuntime.SetShimNonPublicInstance(value, typeof(ParseToMql), null, "ToMqlString", typeof(void));
                }
            }
        }
    }
}
