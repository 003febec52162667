using System.Runtime.CompilerServices;

// The forms and helpers are internal; the tests reach them directly.
[assembly: InternalsVisibleTo("RadioTools.Tests")]
