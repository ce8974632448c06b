using System;

namespace Freebase4net
{
    /// <summary>
    /// A switch on the runtime type of a value: the first case whose type the value has runs,
    /// else the Default case.
    /// </summary>
    public static class TypeSwitch
    {
        public class CaseInfo
        {
            public Type Target { get; set; }
            public Action Action { get; set; }
        }

        public static void Do(object source, params CaseInfo[] cases)
        {
            foreach (CaseInfo entry in cases)
            {
                if (entry.Target == null || entry.Target.IsInstanceOfType(source))
                {
                    entry.Action();
                    return;
                }
            }
        }

        public static CaseInfo Case<T>(Action action)
        {
            return new CaseInfo { Target = typeof(T), Action = action };
        }

        public static CaseInfo Default(Action action)
        {
            return new CaseInfo { Action = action };
        }
    }
}
