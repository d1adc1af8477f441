/*
 * Static helpers pass a byte array through one shared method under a shared lock, MD5-hash a
 * string fetched from a table, and resolve types from integer tokens. Verify and Transform build a
 * new instance and call the same method with the same resolved type. Verify reports whether that
 * call returned null. Transform returns the static Result field instead.
 */
namespace RuntimeSupport
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Text;
	using System.Threading;

	internal class RuntimeBridge
	{
		/// <summary>
		/// The static constructor replaces this null with an empty array, so the field is non-null
		/// when first read.
		/// </summary>
		internal static byte[] Result = null;
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public static bool Verify(byte[] b)
	    {
	        bool ops;

		        // Verify and Transform lock the same static object, so their calls never overlap.
		        lock (ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE
			        .HENPEJLPPFGCFMDPDFIBNLLPIKIIJLMHACHM)
		        {			  
                    // The last three flags are true, false, false here, and false, false, true in
                    // Transform.
                    if (new ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE()
				        .BMOCKIEGJLENOLBKHMMHELIPHBNNJJHKPOFG(null, 
					        Type.GetTypeFromHandle(ResolveTypeHandle(33554802)), null, true, false, false, false, "", "", 
					        b, false, true, false)  == null) 
			        {
				        ops = false;
			        }
			        else 
			        {
				        ops = true;
			        }
		        }

			        return ops;
	    }

	    [MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] Transform(byte[] b)
		{
		    // Emptied first, so if the call leaves Result untouched, an empty array comes back
		    // rather than earlier output.
		    Result = new byte[0];
		    lock (ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE
			    .HENPEJLPPFGCFMDPDFIBNLLPIKIIJLMHACHM)
		    {
				// The return value is discarded; the output is read from Result.
				new ODKAGBHIHBFNHONDOHHMJADHLDICJCHCMJKC.FALINAFEIJDHJMEBJOJLMFLJGMPGIKKIMFLE()
					.BMOCKIEGJLENOLBKHMMHELIPHBNNJJHKPOFG(
			        null, ToType(ResolveTypeHandle(33554802)), null, true, false, false, false, "", "", b, false, 
					        false, true)
				        ;
		    }
		    return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] ComputeKeyHash()
		{
			// Hashes the string's UTF-16 bytes, giving a 16-byte digest.
			var objArray = 
				new MD5CryptoServiceProvider();
			return objArray.ComputeHash(
				(byte[])GetBytes(
					(object)Encoding
						.Unicode, (object)StringProtection.StringTable.Get(835408)));
		}
		
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    internal static RuntimeTypeHandle ResolveTypeHandle(int token)
	    {
		    return KOLHEJEHGBGBLLGNCOCKDHCFPFLLMIIJHBFF
			    .DCBAEKDMPIHBEBAMOFAFGKBAGPHGOGPLHOFD.e53w34m968awCm9P85taUZe(token);
	    }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeBridge ()
		{
			// The static constructor has already called this, so each new instance runs the
			// bootstrap again.
			Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			RuntimeProtection.Bootstrap.Initialize();
		}
		
	    internal static bool AlwaysTrue()
	    {
            return true;
	    }
	    
	    
	    internal static bool AlwaysFalse()
	    {
            return false;
	    }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeBridge()
        {
            Initialize();
            Result = new byte[0];
        }
		  [MethodImpl(MethodImplOptions.NoInlining)]
		    internal static void EnterLock(object b)
		    {
		         // The caller owns the lock and must release it with Monitor.Exit on the same
		         // thread.
		         Monitor.Enter(b);
		    }
		    
		    		   [MethodImpl(MethodImplOptions.NoInlining)]
	    internal static Type ToType(RuntimeTypeHandle b)
	    {
	        return Type.GetTypeFromHandle(b);
	    }
	    
	    /// <summary>
	    /// Throws InvalidCastException unless b is an Encoding and c is a string.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    internal static object GetBytes(object b, object c)
		    => ((Encoding)b).GetBytes((string)c);
	}
}
