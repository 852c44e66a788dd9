using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("RaldeRa.Tests")]
