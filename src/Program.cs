using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ReleaseBuilder
{
    /// <summary>
    /// Entry point that runs before App so that embedded assemblies can be resolved before WPF
    /// loads any type needing them.
    /// </summary>
    class Program
    {
        [STAThread]
        public static void Main()
        {
            //propagate any assemblies we have embedded as resources
            Dictionary<string, Assembly> assemblies = new Dictionary<string, Assembly>();
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // Only resources whose names end in ".dll" are loaded; the dictionary key is the loaded
            // assembly's simple name plus ".dll", which the resolver below must match.
            foreach (var name in executingAssembly.GetManifestResourceNames().Where(n => n.EndsWith(".dll")))
            {
                using (var stream = executingAssembly.GetManifestResourceStream(name))
                {
                    if (stream == null)
                        continue;
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, buffer.Length);
                    try
                    {
                        // A resource that fails to load is skipped silently, and a duplicate name
                        // would throw inside this try and be dropped too.
                        var assembly = Assembly.Load(buffer);
                        assemblies.Add(assembly.GetName().Name + ".dll", assembly);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Assemblies are resolved by simple name plus ".dll" only, so version and culture in
            // the request are ignored; returning null lets normal probing fail as usual.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var name = new AssemblyName(e.Name).Name;
                var key = string.Format("{0}.dll", name);
                if (assemblies.ContainsKey(key))
                    return assemblies[key];
                return null;
            };

            App.Main();
        }
    }


}
