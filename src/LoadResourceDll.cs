using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace LoadResourceDll
{
    /// <summary>
    /// 加载嵌入的DLL: the build embeds the DLLs the exe needs as resources named after them.
    /// </summary>
    public static class LoadResourceDll
    {
        private static readonly Dictionary<string, Assembly> Loaded = new Dictionary<string, Assembly>();

        /// <summary>
        /// Also runs as the exe loads: Mono loads the types of Login's fields when it compiles
        /// Program.Main, before Main's first line can call this.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void RegistDLL()
        {
            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name).Name + ".dll";
            lock (Loaded)
            {
                if (!Loaded.TryGetValue(name, out var assembly))
                {
                    using (var stream = typeof(LoadResourceDll).Assembly.GetManifestResourceStream(name))
                    {
                        if (stream == null) return null;
                        var bytes = new BinaryReader(stream).ReadBytes((int)stream.Length);
                        assembly = Loaded[name] = Assembly.Load(bytes);
                    }
                }
                return assembly;
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
