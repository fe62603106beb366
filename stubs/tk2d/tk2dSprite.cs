// Stand-in for the 2D Toolkit sprite component: keeps which sprite of its collection it shows.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }
}
