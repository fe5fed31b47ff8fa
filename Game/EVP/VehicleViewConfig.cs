/*
 * Component exposing inspector-editable view settings and two reference transforms; it has no
 * behaviour of its own.
 */
using UnityEngine;

namespace EVP
{
	public class VehicleViewConfig : MonoBehaviour {
		public float viewDistance = 10;
		public float viewHeight = 3.5f;
		public float viewDamping = 3;
		public float viewMinDistance = 3.8f;
		public Transform lookAtPoint;
		public Transform driverView;
		public float viewMinHeight = 0;

	}

}
