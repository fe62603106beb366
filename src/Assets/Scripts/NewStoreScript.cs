using UnityEngine;

public class NewStoreScript : MonoBehaviour
{
    public AnimateTweenUsingPositionArray CategoryScreenUpgrdaesection;
    public AnimateTweenUsingPositionArray GunsModel;
    public AnimateTweenUsingPositionArray ButtonsCategorySection;
    public AnimateTweenUsingPositionArray MachineBottomBar;
    public GameObject MachineGunCategory;
    public int gunMoveCounter;
    public int DiscountedPrice;

    public void OnMachineGun()
    {
        MachineGunCategory.SetActive(true);
    }

    public void OnBuyGun()
    {
        if (Constants.getPlayerCoins() >= DiscountedPrice)
        {
            Constants.decrementPlayerCoins(DiscountedPrice);
            Constants.setIsGunUnLocked(gunMoveCounter + 1, true);
        }
    }

    public void OnSelectGun()
    {
        PreferenceManager.setSelectedGun(gunMoveCounter);
    }
}
