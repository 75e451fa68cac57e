using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DraneVio.Tests")]
