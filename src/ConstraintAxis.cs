/*
 * Names the three spatial axes X, Y and Z as integer-backed values.
 */
using System;
using UnityEngine;

[Serializable]
public enum ConstraintAxis : int {
	X,
	Y,
	Z
}
