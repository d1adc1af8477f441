using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace OfflineInstaller
{
    /// <summary>
    /// How InvokeCommand calls the method it finds; commands are static methods.
    /// </summary>
    internal enum InvokeMode
    {
        Static
    }

    internal partial class CommandInvoker
    {
        /// <summary>
        /// InvokeCommand looks for a public method by name and by exact argument types, then calls
        /// it with no target object. The method lives either in this assembly's AldaVio.Commands
        /// type or in a type inside a DLL in the app directory. It returns true only after a call
        /// has been made. When the file or method can't be found, it shows a message box and
        /// returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InvokeCommand(string assemblyFile, string className, string methodName, InvokeMode f, params object[] args)
        {
            string typeName = string.Empty;
            Assembly assembly = null;
            MethodInfo method = null;

            // A null or empty assemblyFile selects this assembly's own AldaVio.Commands type, and
            // className is then ignored.
            if (string.IsNullOrEmpty(assemblyFile))
            {
                assembly = (Assembly)GetExecutingAssembly();
                typeName = "AldaVio.Commands";
            }
            else
            {
                string appDir = (string)GetAppDir();
                // The process working directory is switched to the app directory before loading
                // and is left that way after return. Relative paths used later by the loaded
                // command resolve against it.
                SetCurrentDirectory(appDir);
                string path = Path.Combine(appDir, assemblyFile);
                if (!FileExists(path))
                {
                    // The translated text is used as a format string, and the full path it checked
                    // is its only argument.
                    ShowMessage(Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(448222)), path));
                    return false;
                }
                // Loading from bytes is tried first. Any exception from it, including a missing or
                // unreadable file, falls back to Assembly.LoadFile on the same path.
                try
                {
                    assembly = LoadAssemblyWithSymbols(path);
                }
                catch
                {
                    assembly = (Assembly)LoadFile(path);
                }
                typeName = className;
            }

            // Assembly.GetType returns null for an unknown type name, so methods becomes empty and
            // control goes to the not-found message. A null className throws here instead.
            Type type = FindType(assembly, typeName);
            // GetMethods lists only public methods, both static and instance, including inherited
            // ones, in no guaranteed order.
            MethodInfo[] methods = type != null ? type.GetMethods() : new MethodInfo[0];
            for (int a = 0; a < methods.Length; a++)
            {
                MethodInfo candidate = methods[a];
                if (!AreEqual(GetMemberName(candidate), methodName))
                    continue;
                // Candidates are filtered by name first, then by parameter count, then by exact
                // type per position.
                if (((Array)GetParameters(candidate)).Length != args.Length)
                    continue;

                ParameterInfo[] parameters = candidate.GetParameters();
                bool mismatch = false;
                // Types are compared by their full name strings, not by assignability. For
                // example, args ("a", 5) give System.String and System.Int32, so a parameter
                // declared as object or long rejects that candidate. A null element in args throws
                // at GetType.
                for (int i = 0; i <= args.Length - 1; i++)
                {
                    // The runtime type of each argument and the declared parameter type are
                    // written to the console before they are compared.
                    WriteLine(args[i].GetType().ToString());
                    WriteLine(GetParameterType(parameters[i]).ToString());
                    if (AreDifferent(args[i].GetType().ToString(), parameters[i].ParameterType.ToString()))
                    {
                        mismatch = true;
                        break;
                    }
                }
                // The first candidate whose parameter types all match is taken. With no args, that
                // is the first public method of that name that has no parameters.
                if (!mismatch)
                {
                    method = candidate;
                    break;
                }
            }

            if (method == null)
            {
                // The not-found text is formatted with three values: the method name, the
                // assembly's full name, and the type name that was searched.
                string message = (string)Format(Translate(StringProtection.StringTable.Get(448276)), methodName, GetFullName(assembly), typeName);
                System.Windows.Forms.MessageBox.Show(message,
                    AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(448436)));
                return false;
            }

            ParameterInfo[] methodParameters = (ParameterInfo[])GetParameters(method);
            if (methodParameters.Length == args.Length)
            {
                // Passing a null target means the command must be static; a matching instance
                // method makes Invoke throw TargetException. Exceptions thrown inside the command
                // reach the caller wrapped in TargetInvocationException.
                method.Invoke(null, args);
                return true;
            }

            string d = string.Format(AldaVio.Translation.xlate.TR(StringProtection.StringTable.Get(448454)));
            ShowMessage(d, Translate(StringProtection.StringTable.Get(448588)));
            return false;
        }

        /// <summary>
        /// Reads the whole assembly file into a byte array and loads it from memory, so the loaded
        /// assembly is not tied to the file on disk. If a symbols file with the same base name
        /// exists beside it, its bytes are passed along too.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Assembly LoadAssemblyWithSymbols(string path)
        {
            Assembly assembly = default;
            // FileMode.Open throws when the file is missing or locked. That exception reaches the
            // catch in InvokeCommand, which then uses LoadFile.
            System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Open);
            try
            {
                byte[] rawAssembly = new byte[stream.Length];
                stream.Read(rawAssembly, 0, rawAssembly.Length);
                // ChangeExtension replaces only the last extension of path, keeping its directory
                // and base name.
                string symbolsPath = System.IO.Path.ChangeExtension(path, StringProtection.StringTable.Get(448606));
                if (System.IO.File.Exists(symbolsPath))
                {
                    System.IO.FileStream symbolsStream = new System.IO.FileStream(symbolsPath, System.IO.FileMode.Open);
                    try
                    {
                        byte[] rawSymbols = new byte[symbolsStream.Length];
                        ReadStream(symbolsStream, rawSymbols, 0, rawSymbols.Length);
                        assembly = System.Reflection.Assembly.Load(rawAssembly, rawSymbols);
                    }
                    finally
                    {
                        // Both finally blocks close their streams whether or not Assembly.Load
                        // throws, so the DLL and symbols files are not left open.
                        if (symbolsStream != null) DisposeObject(symbolsStream);
                    }
                }
                else
                {
                    assembly = System.Reflection.Assembly.Load(rawAssembly);
                }
            }
            finally
            {
                if (stream != null) DisposeObject(stream);
            }
            return assembly;
        }

        /// <summary>
        /// Creating an instance runs the protection bootstrap. The static InvokeCommand does not go
        /// through this constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CommandInvoker()
        {
            Initialize();
        }

        /// <summary>
        /// Each helper from here down wraps one framework call. They take and return object and
        /// cast inside, so a wrong argument type shows up as an InvalidCastException at that cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExecutingAssembly()
            => Assembly.GetExecutingAssembly();
        /// <summary>
        /// AppDir comes from the shared path helper. It is combined with the relative assemblyFile
        /// and also becomes the working directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAppDir()
            => AldaVio.CommonPaths.Paths.AppDir();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCurrentDirectory(object b)
            => Directory.SetCurrentDirectory((string)b);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object b)
            => File.Exists((string)b);

        /// <summary>
        /// This overload fills a format string with one argument. The four-parameter overload below
        /// fills three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Format(object b, object c)
            => string.Format((string)b, c);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object b)
            => MessageBox.Show((string)b);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadFile(object b)
            => Assembly.LoadFile((string)b);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type FindType(object b, object c)
            => ((Assembly)b).GetType((string)c);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMemberName(object b)
            => ((MemberInfo)b).Name;
        /// <summary>
        /// String == compares ordinally and is case-sensitive, so the requested method name must
        /// match the declared name's case exactly. Two nulls count as equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreEqual(object b, object c)
            => (string)b == (string)c;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParameters(object b)
            => ((MethodBase)b).GetParameters();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLine(object b)
            => Console.WriteLine((string)b);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetParameterType(object b)
            => ((ParameterInfo)b).ParameterType;
        /// <summary>
        /// AreDifferent is the exact negation of AreEqual and is used for the type-name check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreDifferent(object b, object c)
            => (string)b != (string)c;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Translate(object b)
            => AldaVio.Translation.xlate.TR((string)b);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFullName(object b)
            => ((Assembly)b).FullName;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Format(object b, object c, object e, object f)
            => string.Format((string)b, c, e, f);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object b, object c)
            => MessageBox.Show((string)b, (string)c);
        /// <summary>
        /// Returns the count that Stream.Read reports, which may be smaller than the requested
        /// length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadStream(object b, object c, int e, int f)
            { return ((System.IO.Stream)b).Read((byte[])c, e, f); }
        /// <summary>
        /// DisposeObject casts to IDisposable, so passing anything that does not implement it
        /// throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object b)
            => ((System.IDisposable)b).Dispose();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            // Delegates all start-up work to the runtime bootstrap. Its effects are not visible
            // from this class.
            RuntimeProtection.Bootstrap.Initialize();
        }
    }
}
