namespace Dati
{
	/// <summary>
	/// Data of the test in progress, shared with the host program.
	/// </summary>
	public class FileInfo
	{
		public static string Site;
		public static string Name;
		// Hydro level in cm.
		public static int Hydro;
	}

	public class FileSett
	{
		// CSV field separator.
		public static string divchar;
		// Decimal separator that the CSV is written with.
		public static string floating = ".";
	}

	public class DataElab
	{
		// Depth in cm.
		public static int Depth;
	}
}
