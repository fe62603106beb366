using UnityEngine;

public class Sniper3DGameplayTutorialManager : MonoBehaviour
{
	public static int ZoomShootTutorialNum = 1;

	public static int ZoomInShootTutorialNum = 2;

	public static int SlowMoTutorialNum = 3;

	public bool TutorialIsSlowMoPressed;

	public bool TutorialZoomPressed;

	public GameObject dragHint;

	public GameObject zoomButtonHint;

	public GameObject zoomScopeHint;

	public GameObject fireButtonHint;

	public GameObject eliminationHint;

	public GameObject slowMoHint;

	public void ForceDrag()
	{
		showHint(dragHint);
	}

	public void ForceZoomButton()
	{
		showHint(zoomButtonHint);
	}

	public void ForceZoomScope()
	{
		showHint(zoomScopeHint);
	}

	public void ForceFireButton()
	{
		showHint(fireButtonHint);
	}

	public void ForceElimination()
	{
		showHint(eliminationHint);
	}

	public void ReInforceZoom()
	{
		showHint(zoomButtonHint);
	}

	public void slowMo()
	{
		showHint(slowMoHint);
	}

	public void DisableAll()
	{
		dragHint.SetActive(false);
		zoomButtonHint.SetActive(false);
		zoomScopeHint.SetActive(false);
		fireButtonHint.SetActive(false);
		eliminationHint.SetActive(false);
		slowMoHint.SetActive(false);
	}

	private void showHint(GameObject hint)
	{
		DisableAll();
		hint.SetActive(true);
		Debug.Log("Tutorial hint: " + hint.name);
	}
}
