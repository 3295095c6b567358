/*
 * Integer range and current position of a progress display, all settable.
 */
namespace ElviMex.Utils
{
	public interface IProgressBar
	{
		int MinimumValue { get; set; }
		int MaximumValue { get; set; }
		int Value { get; set; }
	}
}
