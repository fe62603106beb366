/*
 * Guides the missions-screen tutorial by showing an enforcer overlay and moving a hand object to
 * the Endless or Play button position over 2 seconds.
 */
using UnityEngine;

public class MissionsScreenTutorialManager : MonoBehaviour
{
    public GameObject EndlessEnforcer;
    public GameObject HandObject;
    public Transform EndlessButtonPosition;
    public GameObject PlayEnforcer;
    public Transform PlayButtonPosition;

    #region MonobehaviourMethods

    void Start () 
    {
		
	}
	
	void Update () 
    {
		
	}
    #endregion

    /// <summary>
    /// Once the endless tutorial is done, this only hides the overlays.
    /// </summary>
    public void EnforceEndlessTutorial()
    {
        DisableAll();
        if(!Sniper3DTutorialPreferenceManager.GetHasBeenThroughEndlessTutorial())
        {
            EndlessEnforcer.SetActive(true);
            HandObject.SetActive(true);
            LeanTween.move(HandObject, EndlessButtonPosition.position, 2f);
        }
    }

    public void EnforcePlayButton()
    {
        DisableAll();
        PlayEnforcer.SetActive(true);
        HandObject.SetActive(true);
        LeanTween.move(HandObject, PlayButtonPosition.position, 2f);
    }

    /// <summary>
    /// Only the overlays are hidden, and HandObject stays active.
    /// </summary>
    public void DisableAll()
    {
        EndlessEnforcer.SetActive(false);
        PlayEnforcer.SetActive(false);
    }
}
