using UnityEngine;

public class WeaponSway : MonoBehaviour
{
	public Vector3 defaultRotations;

	public float amount = 2f;

	public float maxAmount = 5f;

	public float smooth = 3f;

	private MouseLook mouseLook;

	private void Start()
	{
		mouseLook = GetComponentInParent<MouseLook>();
	}

	private void Update()
	{
		Vector2 drag = mouseLook.GetDragAxis();
		float x = Mathf.Clamp(drag.y * amount, 0f - maxAmount, maxAmount);
		float y = Mathf.Clamp((0f - drag.x) * amount, 0f - maxAmount, maxAmount);
		Quaternion target = Quaternion.Euler(defaultRotations.x + x, defaultRotations.y + y, defaultRotations.z);
		transform.localRotation = Quaternion.Lerp(transform.localRotation, target, Time.deltaTime * smooth);
	}
}
