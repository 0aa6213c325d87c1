/*
 * Keeps a map marker over its target each frame, copying the target's x, z and rotation but
 * keeping its own height.
 */
using UnityEngine;

public class mapDotFollow : MonoBehaviour {
	public Transform target;

	void Start () {
	
	}

	void Update () {
		transform.position=new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
		transform.rotation=target.transform.rotation;
	}
}
