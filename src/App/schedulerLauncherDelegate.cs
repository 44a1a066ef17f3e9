/*
 * Defines a parameterless delegate type that returns nothing, so callers pass and receive no data.
 */
namespace App
{
    public delegate void schedulerLauncherDelegate();
}
