/*
 * Recolours a UI graphic with a vertical two-colour gradient. ModifyMesh copies the mesh out of
 * the VertexHelper as a flat triangle stream and passes it to ModifyVertices. ModifyVertices finds
 * the lowest and highest vertex y and blends each vertex colour from bottomColor to topColor by
 * its relative height. ModifyMesh then writes the recoloured stream back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Product
{
    [AddComponentMenu("UI/Effects/Gradient")]
    public class Gradient : BaseMeshEffect
    {
        [SerializeField]
        private Color32 topColor = Color.white;
        [SerializeField]
        private Color32 bottomColor = Color.black;

        public override void ModifyMesh (VertexHelper vh)
        {
            List<UIVertex> vertexList = new List<UIVertex>();
            vh.GetUIVertexStream(vertexList);

            ModifyVertices(vertexList);

            // The helper is cleared first so the recoloured triangles replace the old geometry
            // rather than being appended to it.
            vh.Clear();
            vh.AddUIVertexTriangleStream(vertexList);
        }

        public void ModifyVertices (List<UIVertex> vertexList)
        {
            if (!IsActive() || vertexList.Count == 0) {
                return;
            }

            int count = vertexList.Count;
            float bottomY = vertexList[0].position.y;
            float topY = vertexList[0].position.y;

            // Starts at index 1 because element 0 already seeded both bounds.
            for (int i = 1; i < count; i++)
            {
                float y = vertexList[i].position.y;
                if (y > topY) {
                    topY = y;
                }
                else if (y < bottomY) {
                    bottomY = y;
                }
            }

            float uiElementHeight = topY - bottomY;

            for (int i = 0; i < count; i++)
            {
                UIVertex uiVertex = vertexList[i];
                // Example: with bottomY 0 and topY 100, a vertex at y 25 gets a blend factor of
                // 0.25, a quarter of the way from bottomColor to topColor.
                uiVertex.color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - bottomY) / uiElementHeight);
                vertexList[i] = uiVertex;
            }
        }
    }
}
