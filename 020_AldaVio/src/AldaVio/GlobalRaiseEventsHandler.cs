/*
 * Calls each subscriber of an event with the same arguments and drops proxy-targeted subscribers
 * whose call throws, returning the shortened delegate for the caller to store back. An exception
 * from any other subscriber propagates, so later subscribers are skipped and nothing is removed.
 */
using System;
using System.Collections.Generic;

namespace AldaVio
{
    internal static class GlobalRaiseEventsHandler
    {
        public static MulticastDelegate InvokeSafely(MulticastDelegate handler, params Object[] args)
        {
            if (handler != null)
            {
                Delegate[] dels = handler.GetInvocationList();
                List<Delegate> failed = new List<Delegate>(dels.Length);
                for (int i = 0; i < dels.Length; i++)
                {
                    MulticastDelegate del = (MulticastDelegate)dels[i];
                    if (del.Target is Microsoft.VisualStudio.Tools.Applications.IProxy)
                    {
                        try
                        {
                            del.DynamicInvoke(args);
                        }
                        catch
                        {
                            failed.Add(del);
                        }
                    }
                    else
                    {
                        del.DynamicInvoke(args);
                    }
                }

                // Removal waits until every call is made; removing the last subscriber yields
                // null.
                foreach (Delegate del in failed)
                {
                    handler = (MulticastDelegate)Delegate.Remove(handler, del);
                }
            }

            return handler;
        }
    }
}
