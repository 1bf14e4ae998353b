/*
 * Displays the texture passed to Init in the assigned RawImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveScreenshotUI : MonoBehaviour
{
    public RawImage image;

    public void Init(Texture texture)
    {
        image.texture = texture;
    }
}
