using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Quavono")]
[assembly: AssemblyDescription("Quavono Utilities: Diff, Merge, Version Stamping, etc.")]
[assembly: AssemblyConfiguration("Release")]

[assembly: AssemblyCompany("Valderex Technologies, Inc.")]
[assembly: AssemblyProduct("Quavono")]
[assembly: AssemblyCopyright("(c) 2001-2003, Valderex Technologies, Inc.")]

[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		

[assembly: AssemblyVersion("1.0.0.1")]

[assembly: AssemblyDelaySign(false)]
[assembly: AssemblyKeyFile("")]
[assembly: AssemblyKeyName("")]
