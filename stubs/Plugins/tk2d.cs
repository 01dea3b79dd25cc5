// Stand-in of the 2D Toolkit package (not the package itself): tk2dSprite, tk2dAnimatedSprite and tk2dTextMesh
// keep the state the scripts set; nothing is drawn.
using UnityEngine;

public class tk2dSpriteDefinition
{
}

public class tk2dSprite : MonoBehaviour
{
	public Vector3 scale = Vector3.one;
	public Color color = Color.white;
	[SerializeField] int currentSprite;
	public int spriteId { get { return currentSprite; } }
	public void SetSprite(int id) { currentSprite = id; }
	public tk2dSpriteDefinition GetCurrentSpriteDef() { return new tk2dSpriteDefinition(); }
}

public class tk2dAnimatedSprite : tk2dSprite
{
	public void Play() { }
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
	public bool formatting;
	/// <summary>The real one rebuilds the mesh from text and color; here there is no mesh.</summary>
	public void Commit() { }
}
