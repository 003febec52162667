using System.Runtime.CompilerServices;

// The value mappers are internal; the tests reach them directly.
[assembly: InternalsVisibleTo("RadioTools.Tests")]
