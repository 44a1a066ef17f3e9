/*
 * Defines a delegate type that returns nothing and carries text, a row index and a color given as
 * a string.
 */
namespace App
{
    public delegate void updateDataGridViewMacAddressColumnDelegate(string text, int row, string color);
}
