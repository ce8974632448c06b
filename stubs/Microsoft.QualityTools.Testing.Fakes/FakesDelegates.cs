// Stands in for part of the Microsoft Fakes framework (Microsoft.QualityTools.Testing.Fakes) that
// ships with Visual Studio: the delegate types and the Uncurrify helper that the generated Stub*
// and Shim* types in Freebase4net.Fakes use.

namespace Microsoft.QualityTools.Testing.Fakes
{
    /// <summary>
    /// Delegate types that the generated stubs and shims use for their hooks.
    /// </summary>
    public static class FakesDelegates
    {
        /// <summary>A hook that takes no argument and returns nothing.</summary>
        public delegate void Action();

        /// <summary>A hook that takes one argument and returns nothing.</summary>
        public delegate void Action<T1>(T1 arg1);

        /// <summary>A hook that takes two arguments and returns nothing.</summary>
        public delegate void Action<T1, T2>(T1 arg1, T2 arg2);

        /// <summary>A hook that takes three arguments and returns nothing.</summary>
        public delegate void Action<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

        /// <summary>A hook that takes four arguments and returns nothing.</summary>
        public delegate void Action<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);

        /// <summary>A hook that takes no argument and returns a value.</summary>
        public delegate TResult Func<TResult>();

        /// <summary>A hook that takes one argument and returns a value.</summary>
        public delegate TResult Func<T1, TResult>(T1 arg1);

        /// <summary>A hook that takes two arguments and returns a value.</summary>
        public delegate TResult Func<T1, T2, TResult>(T1 arg1, T2 arg2);
    }

    /// <summary>
    /// Turns a per-instance hook, which has no instance argument, into one that takes the instance
    /// first and ignores it.
    /// </summary>
    public static class FakesExtensions
    {
        /// <summary>Wraps <paramref name="action" /> to take and ignore the instance; null stays null.</summary>
        public static FakesDelegates.Action<TThis> Uncurrify<TThis>(this FakesDelegates.Action action)
        {
            if (action == null)
            {
                return null;
            }
            return instance => action();
        }

        /// <summary>Wraps <paramref name="action" /> to take and ignore the instance; null stays null.</summary>
        public static FakesDelegates.Action<TThis, T1> Uncurrify<TThis, T1>(this FakesDelegates.Action<T1> action)
        {
            if (action == null)
            {
                return null;
            }
            return (instance, arg1) => action(arg1);
        }

        /// <summary>Wraps <paramref name="action" /> to take and ignore the instance; null stays null.</summary>
        public static FakesDelegates.Action<TThis, T1, T2> Uncurrify<TThis, T1, T2>(this FakesDelegates.Action<T1, T2> action)
        {
            if (action == null)
            {
                return null;
            }
            return (instance, arg1, arg2) => action(arg1, arg2);
        }

        /// <summary>Wraps <paramref name="action" /> to take and ignore the instance; null stays null.</summary>
        public static FakesDelegates.Action<TThis, T1, T2, T3> Uncurrify<TThis, T1, T2, T3>(this FakesDelegates.Action<T1, T2, T3> action)
        {
            if (action == null)
            {
                return null;
            }
            return (instance, arg1, arg2, arg3) => action(arg1, arg2, arg3);
        }

        /// <summary>Wraps <paramref name="func" /> to take and ignore the instance; null stays null.</summary>
        public static FakesDelegates.Func<TThis, TResult> Uncurrify<TThis, TResult>(this FakesDelegates.Func<TResult> func)
        {
            if (func == null)
            {
                return null;
            }
            return instance => func();
        }
    }
}
