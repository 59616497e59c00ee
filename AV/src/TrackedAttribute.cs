/*
 * Marker attribute with no members that carries no data.
 */
using System;

public sealed class TrackedAttribute : Attribute
{
    public TrackedAttribute()
    {
    }
}
