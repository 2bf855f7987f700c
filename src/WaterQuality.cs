/*
 * Three water quality levels, where a higher value means higher quality.
 */
using UnityEngine;

public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low= 0,
}
