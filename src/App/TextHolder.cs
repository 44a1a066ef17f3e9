/*
 * Holds one static string shared across the assembly, null until first assigned.
 */
namespace App
{
    internal sealed class TextHolder
    {
        internal static string Value;
    }
}
