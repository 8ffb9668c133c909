using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// UI effect: colours a Text (or any Graphic) from bottomColor at its lowest vertex to topColor at its highest.
/// In the global namespace so that it, not UnityEngine.Gradient, is what goodiesScroller's GetComponent<Gradient>() finds.
/// </summary>
[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseVertexEffect
{
	[SerializeField]
	private Color m_topColor = Color.white;
	[SerializeField]
	private Color m_bottomColor = Color.black;

	public Color topColor { get { return m_topColor; } set { m_topColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }
	public Color bottomColor { get { return m_bottomColor; } set { m_bottomColor = value; if (graphic != null) graphic.SetVerticesDirty(); } }

	public override void ModifyVertices(List<UIVertex> verts)
	{
		if (!IsActive() || verts.Count == 0)
			return;
		float bottomY = verts[0].position.y;
		float topY = bottomY;
		for (int i = 1; i < verts.Count; i++)
		{
			bottomY = Mathf.Min(bottomY, verts[i].position.y);
			topY = Mathf.Max(topY, verts[i].position.y);
		}
		float height = topY - bottomY;
		for (int i = 0; i < verts.Count; i++)
		{
			UIVertex v = verts[i];
			v.color = Color.Lerp(m_bottomColor, m_topColor, height > 0 ? (v.position.y - bottomY) / height : 1f);
			verts[i] = v;
		}
	}
}
