/*
 * Loads, installs and unloads plugins and add-ins from DLLs in a folder tree, and places plugin
 * buttons on the main form's bars or Plug-ins menu. LoadPlugins walks the folders, sending each
 * *.plugin.dll through a PluginInfo descriptor to LoadPlugin and a file named aldavio.addins.dll
 * to LoadPluginInfo. Both load the assembly by reflection, create its IPluginCore types and call
 * their Load(IWorkspace). Successes are recorded in the workspace's LoadedPlugins, command table
 * and assembly registry, or in LoadedAddins. UnloadPlugins and UnloadPlugin reverse this, moving
 * descriptors into UnLoadedPlugins and taking away the command and button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Runtime.CompilerServices;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using AldaVio.Plugins;
using AldaVio.Translation;

namespace AldaVio.PluginIntegration
{
	public class PluginIntegration
	{
		Exception le = null;
		/// <summary>
		/// Message of the latest caught load failure; a successful load does not clear it, so it
		/// can still describe an earlier plugin.
		/// </summary>
		string les = null;
		/// <summary>
		/// Workspace used for all load and unload bookkeeping; the workspace passed to LoadPlugins
		/// serves only its viewer check and its recursion.
		/// </summary>
		Workspace ws;
		public Exception LastLoadException { get { return le; } }
		public string LastLoadExceptionString { get { return les; } }
		/// <summary>
		/// Initializes a new instance of the PluginIntegration class.
		/// </summary>
		public PluginIntegration(Workspace ws)
		{
			Use();
			this.ws = ws;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PluginIntegration()
		{
			Use();
			// Use runs first, so a constructor called off the main thread throws before any
			// workspace is bound.
			ws = Workspace.Current;
		}

		public void LoadPlugins(string Path, Workspace ws)
		{
			// In viewer mode nothing is scanned, not even subfolders.
			if (ws.AppMode == AppModes.Viewer) return;
			DirectoryInfo di = new DirectoryInfo(Path);
			// Subfolders are handled depth-first, before this folder's own files.
			foreach (DirectoryInfo dri in di.GetDirectories())
			{
				LoadPlugins(dri.FullName, ws);
			}
			FileInfo[] fis = di.GetFiles("*.dll");
			for (int i = 0; i < fis.Length; i++)
			{
				FileInfo fi = fis[i];
				string s = System.IO.Path.GetFileName(fi.FullName);
				// The match ignores case: "Foo.Plugin.DLL" becomes "foo.plugin.dll" and is read as
				// a plugin descriptor; other DLLs are ignored unless named aldavio.addins.dll.
				if (s.ToLower().EndsWith(".plugin.dll"))
				{
					Plugins.PluginInfo pi = (Plugins.PluginInfo)PluginSerializer.LoadFromFile(fi.FullName);
					// Only a Failed result is recorded and reported; NoMethod and
					// NotPermittedToRun results are passed over silently.
					if (LoadPlugin(pi) == PluginLoadReturnValues.Failed)
					{
						this.ws.UnLoadedPlugins.Add(pi, null);
						XtraMessageBox.Show(string.Format(xlate.TR("Error loading plugin: {0} ] Exception: {1}"), pi.Name, LastLoadExceptionString));
					}
				}
				else if (s.ToLower().EndsWith(".dll") && s.ToLower() == "aldavio.addins.dll")
				{
					// Its result is ignored; a failed add-in scan only leaves its message in les.
					LoadPluginInfo(fi);
				}
			}
		}

		private PluginLoadReturnValues LoadPluginInfo(FileInfo fi)
		{
			// The add-in list is created on first use, so UnloadPlugins must allow it to be null.
			if (ws.LoadedAddins == null)
			{
				ws.LoadedAddins = new List<AldaVio.Interfaces.IPluginCore>();
			}

			try
			{
				string s = fi.FullName;
				Assembly a;
				try
				{
					// LoadFile is the fallback when LoadFrom throws.
					a = Assembly.LoadFrom(s);
				}
				catch
				{
					a = Assembly.LoadFile(s);
				}
				// Every type with a public parameterless constructor is instantiated, whether or
				// not it implements IPluginCore. An exception outside the Load call ends the scan
				// with Failed, and add-ins already registered stay registered.
				foreach (Type t in a.GetTypes())
				{
					ConstructorInfo ci = t.GetConstructor(Type.EmptyTypes);
					if (ci != null)
					{
						Object o = Activator.CreateInstance(t);
						if (o is AldaVio.Interfaces.IPluginCore)
						{
							AldaVio.Interfaces.IPluginCore ipc = o as AldaVio.Interfaces.IPluginCore;
							if (ipc != null && ipc.HasPermissionToRun(ws, ws.Identity))
							{
								Type tx = o.GetType();
								// Load is looked up by signature taking an IWorkspace; a type
								// without it gives null here, and the failed Invoke is swallowed
								// below.
								MethodInfo mi = tx.GetMethod("Load", new Type[] { typeof(AldaVio.Interfaces.IWorkspace) });
								// Each add-in type is registered only if its Load call succeeds; a
								// throwing Load skips that type silently and the scan goes on.
								try
								{ mi.Invoke(o, new object[] { ws }); ws.LoadedAddins.Add(ipc); } catch { }
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				les = ex.Message.ToString();
				return PluginLoadReturnValues.Failed;
			}
			return PluginLoadReturnValues.Loaded;
		}

		internal PluginLoadReturnValues LoadPlugin(Plugins.PluginInfo b)
		{
			// Unlike LoadPlugins, this check uses the instance's workspace.
			if (ws.AppMode == AppModes.Viewer)
				return PluginLoadReturnValues.NotPermittedToRun;
			// A descriptor without an assembly path gives NoMethod before any file is touched.
			if (string.IsNullOrEmpty(b.AssemblyNameAndPath))
				return PluginLoadReturnValues.NoMethod;
			// A descriptor already loaded (a project's open scans the folder again) is not loaded twice.
			if (ws.LoadedPlugins.Keys.Any(p => p.Name == b.Name))
				return PluginLoadReturnValues.Loaded;
			try
			{
				// The path is taken relative to the program folder; an absolute
				// AssemblyNameAndPath is used as it stands, as Path.Combine returns it unchanged.
				string s = Path.Combine(ws.GetApplicationPath(), b.AssemblyNameAndPath);
				Assembly a;
				try
				{
					a = Assembly.LoadFrom(s);
					// The simple name is the text before the first comma of the full name, so the
					// assembly can be found by either key. If this registration throws, the
					// assembly is loaded again through LoadFile and is not registered.
					string shortName = a.FullName.Split(new char[] { ',' })[0];
					if (!ws.DynamicallyLoadedAssemblies.Contains(shortName))
						ws.DynamicallyLoadedAssemblies.Add(shortName, a);
					if (!ws.DynamicallyLoadedAssemblies.Contains(a.FullName))
						ws.DynamicallyLoadedAssemblies.Add(a.FullName, a);
				}
				catch
				{
					a = Assembly.LoadFile(s);
				}
				foreach (Type t in a.GetTypes())
				{
					ConstructorInfo ci = t.GetConstructor(Type.EmptyTypes);
					// Open generic types cannot be created, so they are skipped with the others
					// lacking a default constructor.
					if (ci == null || t.ContainsGenericParameters)
						continue;
					Object o = Activator.CreateInstance(t);
					AldaVio.Interfaces.IPluginCore ipc = o as AldaVio.Interfaces.IPluginCore;
					if (ipc == null)
						continue;
					// The first plugin type that refuses permission ends the whole load; later
					// types are not tried.
					if (!ipc.HasPermissionToRun(ws, ws.Identity))
						return PluginLoadReturnValues.NotPermittedToRun;
					// A type without Load(IWorkspace) gives null, and the Invoke below then throws
					// into the catch, which moves on to the next type.
					MethodInfo mi = o.GetType().GetMethod("Load", new Type[] { typeof(AldaVio.Interfaces.IWorkspace) });
					try
					{
						mi.Invoke(o, new object[] { ws });
						if (!ws.LoadedPlugins.ContainsKey(b))
							ws.LoadedPlugins.Add(b, ipc);
						ws.WriteApplicationLogEntry(string.Format("Loaded plugin {0}", b.Name));
						// Invoke runs LoadPluginInfo on the plugin host's own thread and waits for
						// it to finish.
						if (b.ButtonBitmap != null && !ws.PluginHost.IsDisposed)
							ws.PluginHost.Invoke(new LoadPluginInfoHandler(ws.PluginHost.LoadPluginInfo), new object[] { b });
						CommandInfo command = ws.Commands.RegisterCommand(b);
						ws.WriteApplicationLogEntry(string.Format("Registered command {0}", command.CommandLongName));
						AddPluginButton(b, command);
						ws.WriteApplicationLogEntry("Plugin button added");
						// Only the first type whose Load succeeds becomes the plugin; later types
						// in the assembly are never instantiated.
						return PluginLoadReturnValues.Loaded;
					}
					catch (Exception ex)
					{
						// A type whose Load fails is passed over for the next one. A failure once the
						// plugin is registered (placing its button) takes it out again and fails the
						// load with that error.
						les = ex.Message.ToString();
						AldaVio.Interfaces.IPluginCore registered;
						// Only a registration made by this instance is rolled back; a failure
						// before registration leaves nothing to undo.
						if (!ws.LoadedPlugins.TryGetValue(b, out registered) || registered != ipc)
							continue;
						ws.LoadedPlugins.Remove(b);
						ws.Commands.UnRegisterCommand(new CommandInfo { NameSpaceAndClass = b.Type, MethodName = b.StaticMethodName });
						// If Unload throws, the outer catch replaces les with that error and still
						// returns Failed.
						ipc.Unload(ws);
						return PluginLoadReturnValues.Failed;
					}
				}
			}
			catch (Exception ex)
			{
				les = ex.Message.ToString();
				return PluginLoadReturnValues.Failed;
			}
			// Reached when no type loads; les then holds the last Load error, or whatever an
			// earlier call left there.
			return PluginLoadReturnValues.Failed;
		}

		private void AddPluginButton(Plugins.PluginInfo b, CommandInfo c)
		{
			// Without a caption no button is placed, though the plugin's command is already
			// registered.
			if (string.IsNullOrEmpty(b.Caption))
				return;
			BarButtonItem bi = new BarButtonItem();
			bi.Caption = b.Caption;
			if (b.ButtonBitmap != null)
			{
				bi.Glyph = b.ButtonBitmap;
			}
			// The tag holds the command so RemovePluginButton can find this item again.
			bi.Tag = c;
			bi.SuperTip = new DevExpress.Utils.SuperToolTip();
			bi.SuperTip.Items.AddTitle(b.ToolTip);
			// The first segment names a bar and each later one a nested submenu: "Tools\Export"
			// puts the button in submenu Export on bar Tools.
			string[] CPath = b.ButtonPath.Split('\\');
			BarManager mgr = null;
			Plugins.ButtonSites pb = b.ButtonSite;
			switch (pb)
			{
				case ButtonSites.StandardToolStrips:
				case ButtonSites.ExtraToolStrips:
				case ButtonSites.PlantLoopMgrToolStrips:
				case ButtonSites.CustomToolStrips:
					mgr = ws.MainForm.TheBarManager;
					break;
				case ButtonSites.EntityToolStrips:
					mgr = ws.MainForm.TheBarManager;
					break;
				case ButtonSites.MainMenu:
					// Main-menu buttons go on the Plug-ins menu only, on no bar.
					ws.MainForm.PluginsMenuItem.AddItem(bi);
					return;
			}
			// A site that no case handles leaves mgr null, so AddButtonToBars throws and
			// LoadPlugin rolls the plugin back.
			AddButtonToBars(bi, CPath, mgr, b);
		}

		private void AddButtonToBars(BarButtonItem bi, string[] CPath, BarManager mgr, Plugins.PluginInfo b)
		{
			if (mgr == null)
			{
				throw new NullReferenceException("mgr cannot be null");
			}
			Bar bar = null;
			BarSubItem pItem = null;
			// bar is null only on the first segment, so that segment alone picks or creates the
			// bar.
			for (int i = 0; i <= CPath.Length - 1; i++)
			{
				string MenuPath = CPath[i];
				if (bar == null)
				{
					mgr.ForceLinkCreate();
					foreach (Bar bb in mgr.Bars)
					{
						// Bar names are compared without regard to case.
						if (bb.BarName.ToLower() == MenuPath.ToLower())
						{
							bar = bb;
							break;
						}
					}
					if (bar != null)
					{
						bar.Manager = mgr;
						bar.Manager.BeginUpdate();
						bar.Visible = true;
						bar.Manager.ForceInitialize();
						bar.Manager.ForceLinkCreate();
						bar.Manager.EndUpdate();
						switch (b.ButtonSite)
						{
							case ButtonSites.StandardToolStrips:
								if (!ws.MainForm.StandardToolStrips.Contains(bar))
									ws.MainForm.StandardToolStrips.Add(bar);
								break;
							case ButtonSites.ExtraToolStrips:
								if (!ws.MainForm.ExtraToolStrips.Contains(bar))
									ws.MainForm.ExtraToolStrips.Add(bar);
								break;
							case ButtonSites.PlantLoopMgrToolStrips:
								if (!ws.MainForm.PlantLoopMgrToolStrips.Contains(bar))
									ws.MainForm.PlantLoopMgrToolStrips.Add(bar);
								break;
							case ButtonSites.CustomToolStrips:
								if (!ws.MainForm._customBars.Contains(bar))
									ws.MainForm._customBars.Add(bar);
								break;
						}
						// A bar that now holds a plugin button is taken out of the hidden list so
						// it stays shown.
						if (ws.MainForm.HiddenToolStrips.Contains(bar))
							ws.MainForm.HiddenToolStrips.Remove(bar);
					}
					else
					{
						mgr.BeginUpdate();
						// A new bar is docked on top in row 1; as it is new, it goes into the
						// site's list without a duplicate check.
						int index = mgr.Bars.Add(new Bar(mgr, MenuPath));
						bar = mgr.Bars[index];
						bar.DockRow = 1;
						bar.DockStyle = BarDockStyle.Top;
						mgr.EndUpdate();
						mgr.ForceInitialize();
						mgr.ForceLinkCreate();
						switch (b.ButtonSite)
						{
							case ButtonSites.StandardToolStrips:
								ws.MainForm.StandardToolStrips.Add(bar);
								break;
							case ButtonSites.ExtraToolStrips:
								ws.MainForm.ExtraToolStrips.Add(bar);
								break;
							case ButtonSites.PlantLoopMgrToolStrips:
								ws.MainForm.PlantLoopMgrToolStrips.Add(bar);
								break;
							case ButtonSites.CustomToolStrips:
								ws.MainForm._customBars.Add(bar);
								break;
						}
					}
					continue;
				}
				if (pItem == null)
				{
					foreach (BarItemLink link in bar.ItemLinks)
					{
						// Submenus match by case-insensitive substring of the caption, so segment
						// "Ex" reuses an existing "Export"; the first match wins.
						if (link.Item is BarSubItem && link.Caption.ToLower().Contains(MenuPath.ToLower()))
						{
							pItem = (BarSubItem)link.Item;
							break;
						}
					}
					if (pItem == null)
					{
						pItem = new BarSubItem(bar.Manager, MenuPath);
						bar.AddItem(pItem);
					}
				}
				else
				{
					// Later segments descend one level each, searching and creating below the
					// previous submenu.
					BarSubItem parent = pItem;
					pItem = null;
					foreach (BarItemLink link in parent.ItemLinks)
					{
						if (link.Item is BarSubItem && link.Caption.ToLower().Contains(MenuPath.ToLower()))
						{
							pItem = (BarSubItem)link.Item;
							break;
						}
					}
					if (pItem == null)
					{
						pItem = new BarSubItem(parent.Manager, MenuPath);
						parent.AddItem(pItem);
					}
				}
			}
			if (mgr.Items.Contains(bi))
				return;
			// The button goes into the deepest submenu, or on the bar itself for a one-segment
			// path.
			if (pItem != null)
			{
				pItem.ItemLinks.Add(bi);
			}
			else if (bar != null)
			{
				bar.ItemLinks.Add(bi);
			}
		}

		/// <summary>
		/// Installs plug-ins from a package: a zip of plug-in folders is unpacked into the program
		/// folder and loaded from there; a folder is loaded as it is.
		/// </summary>
		public void InstallPluginFromPackage(string package, Workspace ws)
		{
			string folder = package;
			if (File.Exists(package))
			{
				// A package file is unpacked into the program folder, and the whole folder tree is
				// then scanned; LoadPlugin skips plugin names already loaded.
				folder = ws.GetApplicationPath();
				new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(package, folder, null);
			}
			LoadPlugins(folder, ws);
		}

		public void UnloadPlugins()
		{
			// The registry is only cleared here; the .NET runtime does not unload assemblies from
			// the AppDomain.
			ws.DynamicallyLoadedAssemblies.Clear();
			if (ws.LoadedAddins != null)
			{
				foreach (AldaVio.Interfaces.IPluginCore ipc in ws.LoadedAddins)
				{
					ipc.Unload(ws);
				}

				ws.LoadedAddins.Clear();
			}
			if (ws.LoadedPlugins == null) return;
			// Keys are copied first because UnloadPlugin removes entries from LoadedPlugins, which
			// would break an enumeration over it.
			List<AldaVio.Plugins.PluginInfo> l1 = new List<Plugins.PluginInfo>();
			foreach (AldaVio.Plugins.PluginInfo pi in ws.LoadedPlugins.Keys)
			{
				l1.Add(pi);
			}
			foreach (AldaVio.Plugins.PluginInfo pi in l1)
			{
				UnloadPlugin(pi);
			}
		}

		public void UnloadPlugin(AldaVio.Plugins.PluginInfo pi)
		{
			AldaVio.Interfaces.IPluginCore unloadme;
			// A descriptor that is not loaded gives null, and only the command and button cleanup
			// runs.
			ws.LoadedPlugins.TryGetValue(pi, out unloadme);
			if (unloadme != null)
			{
				Type t = (unloadme).GetType();
				MethodInfo mi = t.GetMethod("Unload",
				  new Type[] { typeof(AldaVio.Interfaces.IWorkspace) });
				try
				{
					// Exceptions from Unload, including a missing Unload method, are swallowed so
					// cleanup goes on.
					mi.Invoke(unloadme, new object[] { ws });

				}
				catch { }
			}
			if (ws.LoadedPlugins.ContainsKey(pi))
			{
				if (!ws.UnLoadedPlugins.ContainsKey(pi))
				{
					ws.UnLoadedPlugins.Add(pi, null);
				}
				ws.LoadedPlugins.Remove(pi);
			}
			Commands com = ws.Commands;

			// The command is found by the plugin's method name; if none is found, the button is
			// left in place.
			CommandInfo ci = com.GetCommandInfoByNameOrShortCut(pi.StaticMethodName);
			if (ci == null)
			{
				return;
			}
			com.UnRegisterCommand(ci);
			RemovePluginButton(pi, ci);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RemovePluginButton(Plugins.PluginInfo b, CommandInfo c)
		{
			// Mirrors AddPluginButton: no caption means no button was placed.
			if (string.IsNullOrEmpty(b.Caption))
				return;
			string[] CPath = b.ButtonPath.Split('\\');
			BarManager mgr = null;
			Plugins.ButtonSites pb = b.ButtonSite;
			switch (pb)
			{
				case ButtonSites.StandardToolStrips:
				case ButtonSites.ExtraToolStrips:
				case ButtonSites.PlantLoopMgrToolStrips:
				case ButtonSites.CustomToolStrips:
					mgr = ws.MainForm.TheBarManager;
					break;
				case ButtonSites.EntityToolStrips:
					mgr = ws.MainForm.TheBarManager;
					break;
				case ButtonSites.MainMenu:
					// The links are copied to a list before removal so the collection is not
					// changed while it is enumerated; the match relies on CommandInfo.Equals.
					foreach (BarItemLink link in ws.MainForm.PluginsMenuItem.ItemLinks.Cast<BarItemLink>().ToList())
						if (link.Item.Tag != null && link.Item.Tag.Equals(c))
							ws.MainForm.PluginsMenuItem.ItemLinks.Remove(link);
					return;
			}
			BarItem barM = null;
			// If several items carry the command, the last one found is removed.
			foreach (BarItem bii in mgr.Items)
			{
				if (bii.Tag != null && bii.Tag.Equals(c))
				{
					barM = bii;
				}
			}
			RemoveAllOccurrencesOf(barM, CPath, mgr, b);
		}

		private void RemoveAllOccurrencesOf(BarItem b, string[] Path, BarManager mgr, Plugins.PluginInfo pi)
		{
			if (mgr == null)
			{
				throw new NullReferenceException("mgr cannot be null");
			}
			// Only the item leaves the manager; bars and submenus created for its path stay.
			mgr.Items.Remove(b);
		}

		/// <summary>
		/// Lets LoadPlugin marshal LoadPluginInfo onto the plugin host's thread.
		/// </summary>
		private delegate void LoadPluginInfoHandler(Plugins.PluginInfo pi);

		#region protection
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Use()
		{
			// All plugin management must run on the main thread (the name Program gives it); both
			// constructors check this before doing anything else.
			if (Thread.CurrentThread.Name != StringProtection.StringTable.Get(626498)) throw new InvalidOperationException("Plugins can only be managed from the main application thread.");
		}
		#endregion
	}
}
