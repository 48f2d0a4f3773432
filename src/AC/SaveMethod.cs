namespace AC
{
	/** Specifies which loading and saving technique should be used. */
	public enum SaveMethod {
		/// <summary>
		/// Order matters if the value is stored as an integer.
		/// </summary>
		Binary,
		XML,
		Json
	}
}
