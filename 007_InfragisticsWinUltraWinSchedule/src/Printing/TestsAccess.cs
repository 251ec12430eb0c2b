using System.Runtime.CompilerServices;

// the tests check what each printed page's layout holds through the print manager
[assembly: InternalsVisibleTo( "Tests" )]
