/*
 * Slides its object left at speed units per second each frame and destroys it once x passes the
 * mirror of its starting x.
 */
using UnityEngine;

public class CommentMovement : MonoBehaviour
{
    public float speed = 200f;
    private RectTransform rectTransform;
    private float endX;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
        // The position must already be set when the first frame runs, since the end point is read
        // only here.
        endX = -rectTransform.anchoredPosition.x; // Левый край зеркален точке спавна
    }

    void Update()
    {
        Vector2 position = rectTransform.anchoredPosition;
        position.x -= speed * Time.deltaTime;
        rectTransform.anchoredPosition = position;

        if (position.x < endX)
        {
            Destroy(gameObject);
        }
    }
}
