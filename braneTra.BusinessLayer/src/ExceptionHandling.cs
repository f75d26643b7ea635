namespace braneTra.BusinessLayer {
	/// <summary>
	/// Where the GException aspects of the business layer record the exceptions they catch.
	/// </summary>
	public static class ExceptionHandling {
		public const string Channel = "braneTra.BusinessLayer";
	}
}
