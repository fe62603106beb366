using UnityEngine;
using UnityEngine.UI;

public class GetMoreEnergyScript : MonoBehaviour
{
    public Text EnergyText;

    public void SetEnergyText()
    {
        EnergyText.text = EnergyManager.EnergyValue.ToString();
    }
}
