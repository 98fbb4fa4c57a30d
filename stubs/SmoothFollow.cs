// Stand-in for SmoothFollow, the engine's standard-assets camera script: only target and height are
// used. Each LateUpdate the camera moves smoothly towards a point behind and above the target and
// looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float height = 5.0f;
	public float distance = 10.0f;
	public float damping = 3.0f;

	void LateUpdate()
	{
		if (target == null) return;
		Vector3 wanted = target.position + new Vector3(0, height, -distance);
		transform.position = Vector3.Lerp(transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt(target);
	}
}
