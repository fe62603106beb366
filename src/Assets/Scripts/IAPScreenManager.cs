using UnityEngine;

public class IAPScreenManager : MonoBehaviour
{
    public AnimateTweenUsingPositionArray CoinsPanel;
    public AnimateTweenUsingPositionArray CoinsButton;
    public AnimateTweenUsingPositionArray CashPanel;
    public AnimateTweenUsingPositionArray CashButton;

    void Start()
    {
        InAppHandler.RestorePurchases();
    }
}
