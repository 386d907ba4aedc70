using UnityEngine;
using System;

/// <summary>
/// Indicates the axis of a constraint in 3D Space.
/// </summary>
[Serializable()]
public enum ConstraintAxis
{
    /// <summary>
    /// Indicates the X axis of constraint.
    /// </summary>
    X,

    /// <summary>
    /// Indicates the Y axis of constraint.
    /// </summary>
    Y,

    /// <summary>
    /// Indicates the Z axis of constraint.
    /// </summary>
    Z
}
