using UnityEngine;

public class ScopeZoomScript : MonoBehaviour
{
	public float rotTol = 1f;

	public float lowZRot = -100f;

	public float topZRot = 100f;

	public bool ZoomInLogged;

	private MouseLook mouseLook;

	public void UpdateZoomLevelStraight()
	{
		if (mouseLook == null)
		{
			mouseLook = FindObjectOfType<MouseLook>();
		}
		mouseLook.zoomLevel = (topZRot - transform.localPosition.y) / (topZRot - lowZRot);
		if (!ZoomInLogged)
		{
			ZoomInLogged = true;
			SingeltonBase<GAManager>.Instance.LogDesignEvent("Mission" + Constants.Selected_Level + ":Zoom:Slider");
		}
	}
}
