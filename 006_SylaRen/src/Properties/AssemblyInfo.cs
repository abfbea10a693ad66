using System.Runtime.CompilerServices;

// The presenters, models and connections are internal; the part's tests drive them directly.
[assembly: InternalsVisibleTo("SylaRen.Tests")]
