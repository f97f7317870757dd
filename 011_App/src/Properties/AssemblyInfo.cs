using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Launcher")]
[assembly: InternalsVisibleTo("Program.Tests")]
