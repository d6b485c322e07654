/*
 * Declares two parameterless, void-returning delegate types for car events in a zone and on
 * collisions with world objects.
 */
using UnityEngine;

namespace Framework.CarMechanics
{
	public delegate void CarStoppedInZone();
	public delegate void CarCollidedWithWorldObject();
}
