/*
 * Receives command text through IAddinCommandMessages and hands it to the current workspace's
 * command router. ExecuteCommandMessage finds a method on its own runtime type by a looked-up
 * name, taking one string, and calls it through reflection. Static helpers wrap the reflection
 * call, workspace access and the message box.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AldaVio.Interfaces;

namespace AddinMessaging
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets callers in another application domain reach this
	/// instance through a proxy.
	/// </summary>
	internal class AddinCommandMessageHandler : MarshalByRefObject, IAddinCommandMessages
	{
		private System.Windows.Forms.Timer timer;

		private string commandText;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ExecuteCommandMessage(string b)
		{
			Type type = GetType();
			MethodInfo method = type.GetMethod(StringProtection.StringTable.Get(824096), new Type[1] { typeof(string) });
			// Any exception from the invoked method or a failed lookup is swallowed, so the caller
			// never sees an error.
			try
			{
				_ = InvokeMethod(method, this, new object[1] { b });
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void HKNJNCNKCPNHDPGGOCHFNPMMAJCDNJFFGAHM(string b)
		{
			((AldaVio.Commands)GetCommands(GetWorkspace())).CommandRouter(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckMainThread()
		{
			// A message box appears when the current thread's name differs from the expected one.
			if (Thread.CurrentThread.Name != StringProtection.StringTable.Get(824108))
			{
				ShowMessage(StringProtection.StringTable.Get(824138));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AddinCommandMessageHandler()
		{
			RuntimeProtection.Bootstrap.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object InvokeMethod(object b, object c, object e)
		{
			return ((MethodBase)b).Invoke(c, (object[])e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetWorkspace()
		{
			return AldaVio.Workspace.Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCommands(object b)
		{
			return ((AldaVio.Workspace)b).Commands;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object b)
		{
			return MessageBox.Show((string)b);
		}
	}
}
