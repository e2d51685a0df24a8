/*
 * Scrolls the object's material texture sideways at scrollSpeed UV units per second of game time.
 */
using UnityEngine;

[System.Serializable]
public partial class TextOffset : MonoBehaviour
{
    public float scrollSpeed;

    public TextOffset() {
        scrollSpeed = 0.5f;
    }

    // Called once per frame
    public virtual void Update()
    {
        // Absolute rather than per-frame: after 4 seconds at 0.5 the offset is 2.
        float offset = Time.time * scrollSpeed;
        this.renderer.material.mainTextureOffset = new Vector2(offset, 0);
    }

    public virtual void Main()
    {
    }
}
