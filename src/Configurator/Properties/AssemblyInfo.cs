using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Configurator")]
[assembly: AssemblyDescription("Configures the pager alarm system: consoles, pagers, places and users.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("The Configurator developers")]
[assembly: AssemblyProduct("Configurator")]
[assembly: AssemblyCopyright("Copyright © The Configurator developers 2026")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Configurator.Tests")]
