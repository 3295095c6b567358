namespace ElviMex.Utils
{
	/// <summary>
	/// Date dont l'année et le mois peuvent être inconnus
	/// </summary>
	public class NullableDateTime
	{
		public int? Year { get; set; }

		public int? Month { get; set; }
	}
}
