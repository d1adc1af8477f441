using System.Runtime.CompilerServices;

internal partial class ILLicenseModule
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ILLicenseModule()
	{
		// The runtime guard starts before InitializeInstance runs on this object.
		Initialize();
		InitializeInstance(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void Initialize()
	{
		RuntimeProtection.Bootstrap.Initialize();
	}

	/// <summary>
	/// Proxy of the base (object) constructor call; object's constructor does no work.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InitializeInstance(object b)
	{
	}
}
