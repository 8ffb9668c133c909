/*
 * Adds adjustable letter spacing to a UI Text component on the same object by moving each
 * character's quad sideways. ModifyVertices splits the text on '\n' and assumes four vertices per
 * character in order. It shifts each character by its index times the offset, minus a per-line
 * shift chosen from the text's alignment. Setting spacing marks the vertices dirty so the effect
 * runs again.
 */
using System.Collections.Generic;
namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Effects/Letter Spacing", 14)]
	public class LetterSpacing : BaseVertexEffect {

		[SerializeField]
		private float m_spacing = 0f;
		protected LetterSpacing() {}

		/// <summary>
		/// Only an actual change of value triggers a vertex rebuild.
		/// </summary>
		public float spacing { get { return m_spacing; } set { if (m_spacing == value) return; m_spacing = value; if (graphic != null) graphic.SetVerticesDirty(); } }

		/// <summary>
		/// Modifies the vertices of the Graphic.
		/// </summary>
		/// <param name="verts">List of vertices.</param>
		public override void ModifyVertices(List<UIVertex> verts) {
			if (!IsActive()) {
				return;
			}
			Text text = GetComponent<Text> ();
			if (text == null) {
				Debug.LogWarning ("LetterSpacing: Missing Text component");
				return;
			}
			string[] lines = text.text.Split ('\n');

			Vector3 pos;
			// Spacing is measured in hundredths of the font size. Example: spacing 10 with font
			// size 40 gives 4 units per character.
			float letterOffset = spacing * (float)text.fontSize / 100f;
			float alignmentFactor = 0;

			int glyphIdx = 0;
			switch (text.alignment) {
			case TextAnchor.LowerLeft:
			case TextAnchor.MiddleLeft:
			case TextAnchor.UpperLeft:
				alignmentFactor = 0f;
				break;
			case TextAnchor.LowerCenter:
			case TextAnchor.MiddleCenter:
			case TextAnchor.UpperCenter:
				alignmentFactor = 0.5f;
				break;
			case TextAnchor.LowerRight:
			case TextAnchor.MiddleRight:
			case TextAnchor.UpperRight:
				alignmentFactor = 1f;
				break;
			}

			for(int lineIdx = 0; lineIdx < lines.Length; lineIdx++) {
				string line = lines [lineIdx];
				// Example: a 5-character centered line with letterOffset 4 gives (5-1)*4*0.5 = 8.
				// Character 0 moves -8 and character 4 moves +8, so the line stays centered.
				float lineOffset = (line.Length - 1) * letterOffset * alignmentFactor;
				for (int charIdx = 0; charIdx < line.Length; charIdx++) {
					int index1 = glyphIdx * 4;
					int index2 = glyphIdx * 4 + 1;
					int index3 = glyphIdx * 4 + 2;
					int index4 = glyphIdx * 4 + 3;
					// Stops as soon as the text holds more characters than there are vertex quads.
					if (index4 > verts.Count - 1)
						return;
					UIVertex uiVertex1 = verts [index1];
					UIVertex uiVertex2 = verts [index2];
					UIVertex uiVertex3 = verts [index3];
					UIVertex uiVertex4 = verts [index4];

					pos = Vector3.right * (letterOffset * charIdx - lineOffset);
					uiVertex1.position += pos;
					uiVertex2.position += pos;
					uiVertex3.position += pos;
					uiVertex4.position += pos;

					verts [index1] = uiVertex1;
					verts [index2] = uiVertex2;
					verts [index3] = uiVertex3;
					verts [index4] = uiVertex4;
					glyphIdx++;
				}
				// This extra step skips the quad that belongs to the newline character between
				// lines.
				glyphIdx++;
			}
		}
	}
}
