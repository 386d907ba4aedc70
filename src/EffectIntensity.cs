/*
 * Three ordered levels; Low is first, so it is the default value.
 */
using UnityEngine;

public enum EffectIntensity
{
        Low,
        Medium,
        High

}
