// Small working replacement of SmoothFollow, the follow camera of Unity's standard assets, written
// from its caller (CameraConrol): it moves its camera toward a fixed offset above and behind its
// target. Not Unity's code.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float damping = 3.0f;

	void LateUpdate ()
	{
		if (target == null)
			return;
		Vector3 wanted = target.position + new Vector3 (0, height, -distance);
		transform.position = transform.position + (wanted - transform.position) * Mathf.Lerp (0, 1, damping * Time.deltaTime);
	}
}
