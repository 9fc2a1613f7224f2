using System;
using System.Collections;

namespace CW_Decoder.Example
{
	/// <summary>
	/// Plays the caller's part: decodes the status words given on the command line and prints
	/// each key and value, one a line, sorted by key.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			if( args.Length < 3 )
			{
				Console.WriteLine( "usage: example <satellite> <language> <status word>..." );
				return 1;
			}
			Decode decode = new Decode( args[0] );
			decode.lang = args[1];
			string[] status = new string[args.Length - 2];
			Array.Copy( args, 2, status, 0, status.Length );
			
			Hashtable datum = decode.Analyze( status );
			if( datum == null )
			{
				Console.WriteLine( "Satellite \"" + decode.name + "\" is not decoded." );
				return 0;
			}
			string[] keys = new string[datum.Count];
			datum.Keys.CopyTo( keys, 0 );
			Array.Sort( keys, StringComparer.Ordinal );
			foreach( string key in keys )
			{
				Console.WriteLine( key + " = " + datum[key] );
			}
			return 0;
		}
	}
}
