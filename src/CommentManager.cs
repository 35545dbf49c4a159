/*
 * Each second after a one-second delay, spawns one to three text comments past the canvas's right
 * edge and hands them to a movement component. SpawnComments picks a count, builds candidate rows,
 * and draws rows without replacement. SpawnSingleComment then fills and places each prefab copy.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;

public class CommentManager : MonoBehaviour
{
    public GameObject commentPrefab;
    public RectTransform canvasTransform;
    private CommentLoader commentLoader;

    void Start()
    {
        commentLoader = GetComponent<CommentLoader>();
        // Repeats by method name, so renaming SpawnComments silently stops spawning.
        InvokeRepeating("SpawnComments", 1f, 1f);
    }
    void SpawnComments()
    {
        int commentsToSpawn = DetermineNumberOfComments();
        float canvasWidth = canvasTransform.rect.width;
        float canvasHeight = canvasTransform.rect.height;

        // Определение диапазона по Y
        float minY = -canvasHeight / 2 + 100; // Отступ снизу
        float maxY = canvasHeight / 2 - 20;  // Отступ сверху

        // Автоматическая генерация списка yPositions
        List<float> yPositions = GenerateYPositionList(minY, maxY, 100);

        for (int i = 0; i < commentsToSpawn; i++)
        {
            // Canvases shorter than 120 make maxY below minY, so the list is empty and nothing
            // spawns.
            if (yPositions.Count == 0)
            {
                break;
            }

            // Выбираем случайную позицию из списка
            int index = Random.Range(0, yPositions.Count);
            float yPos = yPositions[index];
            yPositions.RemoveAt(index); // Удаляем занятую позицию, чтобы избежать наложения

            SpawnSingleComment(yPos, canvasWidth);
        }
    }

    void SpawnSingleComment(float yPosition, float canvasWidth)
    {
        string comment = commentLoader.GetRandomComment();

        // Создаем копию префаба
        GameObject newComment = Instantiate(commentPrefab, canvasTransform);
        // The prefab must carry a TextMeshProUGUI component, or this is null and the next line
        // throws.
        TMP_Text tmpText = newComment.GetComponent<TextMeshProUGUI>();
        tmpText.text = comment;

        // Устанавливаем позицию
        RectTransform rectTransform = newComment.GetComponent<RectTransform>();
        float spawnX = canvasWidth; // Спавн за краем экрана
        // Integer overload, so the offset is -50 to 49.
        float xOffset = Random.Range(-50, 50); // Добавляем небольшой случайный сдвиг
        rectTransform.anchoredPosition = new Vector2(spawnX + xOffset, yPosition);

        // Добавляем компонент движения
        newComment.AddComponent<CommentMovement>();
    }

    List<float> GenerateYPositionList(float minY, float maxY, float step)
    {
        List<float> positions = new List<float>();
        // y is float-accumulated, so rounding can drop the last row near maxY.
        for (float y = minY; y <= maxY; y += step)
        {
            positions.Add(y);
        }
        return positions;
    }

    int DetermineNumberOfComments()
    {
        int randomValue = Random.Range(0, 100);

        // Random.Range(0, 100) yields 0–99; e.g. 65 returns 2.
        if (randomValue < 50) return 1;      // 50% шанс на 1 комментарий
        if (randomValue < 80) return 2;     // 30% шанс на 2 комментария
        if (randomValue < 100) return 3;      // 20% шанс на 3 комментария
        return 0;
    }
}
