using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
	/// <summary>
	/// Starts one part's example: <c>Examples.exe &lt;part&gt; [args]</c>. Each example is a static
	/// class with a <c>Part</c> constant (its name on the command line) and <c>int Run(string[] args)</c>.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main( string[] args )
		{
			var examples = typeof( Program ).Assembly.GetTypes( )
				.Select( t => new { Type = t, Part = t.GetField( "Part", BindingFlags.Public | BindingFlags.Static )?.GetValue( null ) as string } )
				.Where( e => e.Part != null )
				.OrderBy( e => e.Part )
				.ToList( );
			var example = args.Length > 0 ? examples.FirstOrDefault( e => e.Part == args[0] ) : null;
			if ( example == null )
			{
				Console.Error.WriteLine( "usage: Examples.exe <part> [args]; parts: " + string.Join( ", ", examples.Select( e => e.Part ) ) );
				return 2;
			}
			var run = example.Type.GetMethod( "Run", BindingFlags.Public | BindingFlags.Static );
			return (int)run.Invoke( null, new object[] { args.Skip( 1 ).ToArray( ) } );
		}
	}
}
