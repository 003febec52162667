using System.Runtime.CompilerServices;

// Some forms and helpers are internal; the tests reach them directly.
[assembly: InternalsVisibleTo("RadioTools.Tests")]
