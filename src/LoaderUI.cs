/*
 * Animates a loading spinner. The Image fill drains to 0 and then refills to 1 in an endless loop,
 * flipping the fill direction at each half-cycle. Meanwhile the object rotates every frame by
 * rotationAxis in degrees per second.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LoaderUI : MonoBehaviour
{
    public Vector3 rotationAxis;

    public float cycleDuration = 1.5f;

    private Image graphics;

    private void Awake()
    {
        graphics = base.gameObject.GetComponent<Image>();
        graphics.fillClockwise = false;
        CircleOn();
    }

    private void CircleOn()
    {
        graphics.fillClockwise = !graphics.fillClockwise;
        graphics.DOFillAmount(0f, cycleDuration).SetEase(Ease.Linear).OnComplete(CircleOff);
    }

    private void CircleOff()
    {
        graphics.fillClockwise = !graphics.fillClockwise;
        graphics.DOFillAmount(1f, cycleDuration).SetEase(Ease.Linear).OnComplete(CircleOn);
    }

    private void Update()
    {
        base.transform.Rotate(rotationAxis * Time.deltaTime);
    }
}
