using System.ComponentModel;

namespace TalviRen.LoggingUtility.Enums
{
	/// <summary>
	/// Enumeracja zawierająca typy messege
	/// </summary>
	public enum LoggingType
	{
		/// <summary>
		/// Pusty element
		/// </summary>
		[Description("EMPTY")]
		Empty = 0,

		/// <summary>
		/// Debug
		/// </summary>
		[Description("DEBUG")]
		Debug = 1,

		/// <summary>
		/// Błąd pojedyńczgo procesu, uśmierca pojedyńczy proces (Personalizacja SmartCardu)
		/// </summary>
		[Description("ERROR")]
		Error = 2,

		/// <summary>
		///Błąd pojedyńczgo procesu, uśmierca pojedyńczy proces (Personalizacja SmartCardu)
		/// </summary>
		[Description("SOFT ERROR")]
		SoftError = 3,

		/// <summary>
		/// Błąd loger musi zabić program, uśmierca całą aplikację
		/// </summary>
		[Description("HARD ERROR")]
		HardError = 4
	}
}
