/*
 * Static helpers that test whether a value's text parses as a number, test evenness, and read,
 * write or invoke an object's member found by name through reflection.
 */
using System;
using System.Reflection;
using System.Globalization;

namespace AldaVio
{
    class vbReplacementFunctions
    {
        public static bool IsNumeric(object value)
        {
            double myvalue = 0.0;
            // NumberStyles.Any with invariant format accepts input such as "1,000.5" or "-1e3"; a
            // null value throws.
            return (double.TryParse(value.ToString(), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out myvalue));
        }

        public static bool IsEven(int number)
        {
            // Negative input works too: -4 % 2 is 0, while -3 % 2 is -1.
            return (number % 2 == 0);
        }

        public static Object CallByName(Object target, string methodName, CallType callType, params object[] args)
        {
            PropertyInfo p;
            switch (callType)
            {
                case CallType.Get:
                    p = target.GetType().GetProperty(methodName);
                    return (p.GetValue(target, args));
                case CallType.Let:
                case CallType.Set:
                    p = target.GetType().GetProperty(methodName);
                    // args[0] is the new value and any later arguments become indexer indices, so
                    // args {v, 2} sets index 2.
                    object[] i = null;
                    if (args.Length > 1)
                    {
                        i = new object[args.Length - 1];
                        Array.Copy(args, 1, i, 0, args.Length - 1);
                    }
                    p.SetValue(target, args[0], i);
                    return null;
                case CallType.Method:
                    // The lookup is by name only, so an overloaded name is ambiguous.
                    MethodInfo m = target.GetType().GetMethod(methodName);
                    return (m.Invoke(target, args));
                default:
                    return null;

            }
        }

        public enum CallType
        {
            Get = 0,
            Let = 1,
            Method = 2,
            Set = 3,
        }
    }
}
