// Stand-in for the .NET Framework's installutil.exe, the host that runs the Installer classes of an
// assembly. Mono's installutil (6.8) gives an Installer no Context, takes no /name=value parameters and
// calls Install for /u, and Mono's Installer base methods are empty; so this host does what the
// Framework's does for each [RunInstaller(true)] Installer of the assemblies named:
//   InstallUtil.exe [/u] [/name=value ...] assembly.dll ...
// The /name=value options (and assemblypath) make the installers' Context.Parameters. Install runs
// OnBeforeInstall, Install, OnAfterInstall, then Commit; a failure runs Rollback instead and exits 1.
// The saved state is kept in <assembly>.InstallState for Uninstall, which runs OnBeforeUninstall,
// Uninstall, OnAfterUninstall and deletes it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace InstallUtil
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            bool uninstall = false;
            List<string> options = new List<string>();
            List<string> assemblies = new List<string>();
            foreach (string arg in args)
            {
                // A Unix path starts with '/' too: an argument naming an existing file is an assembly.
                string name = arg.TrimStart('/', '-').ToLowerInvariant();
                if (File.Exists(arg))
                    assemblies.Add(arg);
                else if (name == "u" || name == "uninstall")
                    uninstall = true;
                else
                    options.Add(arg);
            }
            if (assemblies.Count == 0)
            {
                Console.Error.WriteLine("Usage: InstallUtil.exe [/u] [/name=value ...] assembly.dll ...");
                return 2;
            }

            int result = 0;
            foreach (string file in assemblies)
            {
                Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(file));
                // Parsed as the Framework parses them (Mono's InstallContext keeps the '/' in the name
                // and lower-cases the value): name without its '/' or '-', value as given.
                InstallContext context = new InstallContext();
                foreach (string option in options)
                {
                    string text = option.Substring(1);
                    int equals = text.IndexOf('=');
                    context.Parameters[equals < 0 ? text : text.Substring(0, equals)] = equals < 0 ? "" : text.Substring(equals + 1);
                }
                context.Parameters["assemblypath"] = assembly.Location;
                string statePath = Path.ChangeExtension(assembly.Location, ".InstallState");

                List<Installer> installers = new List<Installer>();
                foreach (Type type in assembly.GetTypes())
                {
                    RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                    if (type.IsSubclassOf(typeof(Installer)) && !type.IsAbstract && run != null && run.RunInstaller)
                    {
                        Installer installer = (Installer)Activator.CreateInstance(type);
                        installer.Context = context;
                        installers.Add(installer);
                    }
                }

                Hashtable state = new Hashtable();
                if (uninstall && File.Exists(statePath))
                {
                    using (FileStream stream = File.OpenRead(statePath))
                        state = (Hashtable)new BinaryFormatter().Deserialize(stream);
                }
                try
                {
                    foreach (Installer installer in installers)
                    {
                        IDictionary saved = State(state, installer);
                        Console.WriteLine((uninstall ? "Uninstalling " : "Installing ") + installer.GetType().FullName + " from " + assembly.Location);
                        if (uninstall)
                        {
                            Call(installer, "OnBeforeUninstall", saved);
                            installer.Uninstall(saved);
                            Call(installer, "OnAfterUninstall", saved);
                        }
                        else
                        {
                            Call(installer, "OnBeforeInstall", saved);
                            installer.Install(saved);
                            Call(installer, "OnAfterInstall", saved);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    Console.Error.WriteLine((uninstall ? "Uninstall" : "Install") + " failed: " + inner.GetType().Name + ": " + inner.Message);
                    if (!uninstall)
                    {
                        Console.Error.WriteLine("Rolling back.");
                        foreach (Installer installer in installers)
                        {
                            IDictionary saved = State(state, installer);
                            Call(installer, "OnBeforeRollback", saved);
                            installer.Rollback(saved);
                            Call(installer, "OnAfterRollback", saved);
                        }
                    }
                    result = 1;
                    continue;
                }

                if (uninstall)
                {
                    File.Delete(statePath);
                    Console.WriteLine("Uninstall completed.");
                    continue;
                }
                foreach (Installer installer in installers)
                {
                    IDictionary saved = State(state, installer);
                    Call(installer, "OnCommitting", saved);
                    installer.Commit(saved);
                    Call(installer, "OnCommitted", saved);
                }
                using (FileStream stream = File.Create(statePath))
                    new BinaryFormatter().Serialize(stream, state);
                Console.WriteLine("Install completed.");
            }
            return result;
        }

        /// <summary>The saved state of one installer, kept under its type name.</summary>
        private static IDictionary State(Hashtable state, Installer installer)
        {
            string key = installer.GetType().FullName;
            if (!(state[key] is Hashtable))
                state[key] = new Hashtable();
            return (IDictionary)state[key];
        }

        /// <summary>Runs one of the protected OnBefore*/OnAfter* steps of an installer.</summary>
        private static void Call(Installer installer, string method, IDictionary saved)
        {
            typeof(Installer).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { saved });
        }
    }
}
