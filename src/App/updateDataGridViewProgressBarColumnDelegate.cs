/*
 * Delegate type passing a progress value as a string and the row it belongs to.
 */
namespace App
{
	public delegate void updateDataGridViewProgressBarColumnDelegate(string progress, int row);
}
