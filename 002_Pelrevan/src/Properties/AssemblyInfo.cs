using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("Pelrevan CONEX-CC Applet")]
[assembly: AssemblyDescription("Two-axis applet for CONEX-CC motion controllers: homing, moves, cyclic motion, mouse tracking, memorized positions, diagnostics and configuration.")]
[assembly: AssemblyCompany("Pelrevan")]
[assembly: AssemblyProduct("Pelrevan CONEX-CC Applet")]
[assembly: AssemblyCopyright("Copyright © Pelrevan 2026")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
