using UnityEngine;
using UnityEngine.EventSystems;
using Zaltarex.Utils;


public class ScrollingTest : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Transform dragSpeedVisualizer;
    public Transform decisionVisualizer;
    public float scrollSpeed;
    public float gestureSpeed;
    public bool calculateSpeed;
    public float yFactor = 1;
    public float decayFactor = 1;

    private float currentVelocity;


    private void Start()
    {
    }

    private void Update()
    {
        MathsUtils.SetY(dragSpeedVisualizer, Mathf.Abs(scrollSpeed) * yFactor);

        // The last gesture speed and the velocity are kept between frames, so gesture speed jumps
        // up at once and eases down over decayFactor.
        gestureSpeed = Mathf.Max(Mathf.Abs(scrollSpeed), Mathf.SmoothDamp(gestureSpeed, Mathf.Abs(scrollSpeed), ref currentVelocity, decayFactor));

        MathsUtils.SetY(decisionVisualizer, gestureSpeed* yFactor);

        // Cleared every frame, so it reflects only frames that had a drag event.
        scrollSpeed = 0;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Horizontal drag speed in pixels per second.
        scrollSpeed = eventData.delta.x / Time.deltaTime;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        scrollSpeed = eventData.delta.x / Time.deltaTime;
    }
}
