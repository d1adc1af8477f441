// Stand-in for CS-Script (CSScriptLibrary): compiles C# script text in memory with the C# compiler
// Mono ships, through CodeDom, and binds its static methods. Only what the main program calls.
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Reflection;
using Microsoft.CSharp;

namespace CSScriptLibrary
{
    /// <summary>
    /// A bound script method; the arguments are passed on as they are given.
    /// </summary>
    public delegate object MethodDelegate(params object[] parameters);

    public static class CSScript
    {
        /// <summary>
        /// Compiles the code into an in-memory assembly. References: the given assemblies and every
        /// assembly loaded from a file into the current domain (so a script sees the host's types).
        /// A failed compile throws csscript.CompilerException with the errors in
        /// Data["CompilerErrors"].
        /// </summary>
        public static Assembly LoadCode(string scriptText, params string[] refAssemblies)
        {
            CompilerParameters options = new CompilerParameters { GenerateInMemory = true, GenerateExecutable = false };
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic || string.IsNullOrEmpty(a.Location)) continue;
                if (!options.ReferencedAssemblies.Contains(a.Location)) options.ReferencedAssemblies.Add(a.Location);
            }
            if (refAssemblies != null)
                foreach (string r in refAssemblies)
                    if (!options.ReferencedAssemblies.Contains(r)) options.ReferencedAssemblies.Add(r);
            using (CSharpCodeProvider provider = new CSharpCodeProvider())
            {
                CompilerResults results = provider.CompileAssemblyFromSource(options, scriptText);
                if (results.Errors.HasErrors)
                {
                    csscript.CompilerException ex = new csscript.CompilerException(string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>().Select(e => e.ToString())));
                    ex.Data["CompilerErrors"] = results.Errors;
                    throw ex;
                }
                return results.CompiledAssembly;
            }
        }

        /// <summary>
        /// Compiles the script file and creates an instance of its first public class that has a
        /// parameterless constructor (null when there is none).
        /// </summary>
        public static object Load(string scriptFile)
        {
            Assembly asm = LoadCode(System.IO.File.ReadAllText(scriptFile));
            Type t = asm.GetExportedTypes().FirstOrDefault(x => x.IsClass && !x.IsAbstract && x.GetConstructor(Type.EmptyTypes) != null);
            return t == null ? null : Activator.CreateInstance(t);
        }

        /// <summary>
        /// Binds the public static method of the given name whose parameters fit the sample
        /// arguments' types.
        /// </summary>
        public static MethodDelegate GetStaticMethod(this Assembly asm, string methodName, params object[] sampleArgs)
        {
            Type[] types = (sampleArgs ?? new object[0]).Select(a => a == null ? typeof(object) : a.GetType()).ToArray();
            foreach (Type t in asm.GetTypes())
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static, null, types, null);
                if (m != null)
                    return args => m.Invoke(null, args);
            }
            throw new MissingMethodException(string.Format("No static method {0} taking ({1}) in the script.", methodName, string.Join(", ", types.Select(x => x.Name))));
        }
    }
}

namespace csscript
{
    /// <summary>
    /// Thrown when a script does not compile; the CompilerErrorCollection is in
    /// Data["CompilerErrors"].
    /// </summary>
    public class CompilerException : ApplicationException
    {
        public CompilerException(string message) : base(message) { }
    }
}
