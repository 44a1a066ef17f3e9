/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace App
{
    public delegate void autoSizeColumnWidthsDelegate();
}
