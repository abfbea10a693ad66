using System.Runtime.CompilerServices;

// The PTT state machine and call tracking are internal; their tests reach them directly.
[assembly: InternalsVisibleTo("DorneFen.Tests")]
