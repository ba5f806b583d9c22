/*
 * Animates a water mesh. Update, when the wave flag is on, rebuilds vertex heights each frame from
 * the original vertices, and LateUpdate scrolls the texture of one material so the surface appears
 * to flow.
 */
using UnityEngine;

public class skriptaReka : MonoBehaviour
{
    private bool talasanje;

    private bool uprosceno;

    private Vector3[] verteksi;

    private int materijal;

    private float dY;

    /// <summary>
    /// The rate of animation.
    /// </summary>
    private Vector2 uvAnimationRate = new Vector2(0.05f, -0.1f);

    /// <summary>
    /// The current level of the movement.
    /// </summary>
    private Vector2 uvOffset = Vector2.zero;

    private Vector3 vertex = Vector3.zero;

    private float skala = 0.01f;

    private float frekvencijaTalasanja = 2.5f;

    private string textureName = "_MainTex";

    private float doprinosX;

    private float doprinosY;

    private void Update()
    {
        if (this.talasanje)
        {
            Mesh mesh = base.GetComponent<MeshFilter>().mesh; 
            if (this.verteksi == null)
            {
                // The original vertices are cached once and every frame offsets from them, so
                // displacement never accumulates.
                this.verteksi = mesh.vertices;
            }
            Vector3[] array = new Vector3[this.verteksi.Length];
            if (this.uprosceno)
            {
                // Simplified mode moves the whole mesh by one shared sine, at most ±0.01.
                this.dY = Mathf.Sin(Time.time * this.frekvencijaTalasanja) * this.skala;
            }
            for (int i = 0; i < array.Length; i++)
            {
                this.vertex = this.verteksi[i];
                if (!this.uprosceno)
                {
                    // Full mode adds two sines phased by each vertex's x and z, giving ripples of
                    // up to ±0.02.
                    this.doprinosX = Mathf.Sin(Time.time * this.frekvencijaTalasanja + this.verteksi[i].x) * this.skala;
                    this.doprinosY = Mathf.Sin(Time.time * this.frekvencijaTalasanja + this.verteksi[i].z) * this.skala;
                    this.vertex.y += this.doprinosX + this.doprinosY;
                }
                else
                {
                    this.vertex.y += this.dY;
                }

                array[i] = this.vertex;
            }
            mesh.vertices = array;

            if (!this.uprosceno)
            {
                // Only full mode bends the surface. Simplified mode shifts it uniformly, so its
                // normals stay as they were.
                mesh.RecalculateNormals();
            }
        }
    }

    private void LateUpdate()
    {
        // The offset keeps advancing even while the renderer is hidden: x falls by 0.05 and y
        // rises by 0.1 per second.
        this.uvOffset -= this.uvAnimationRate * Time.deltaTime;
        if (base.renderer.enabled)
        {
            base.renderer.materials[this.materijal].SetTextureOffset(this.textureName, this.uvOffset);
        }
    }
}
