/*
 * Builds one mesh of 100 small square quads on the first call and returns that same mesh on every
 * later call. The quads lie flat at height 0 and are scattered at random over a square of side
 * areaSize, centred on the origin. Changing areaSize after the first call leaves the mesh as it
 * was.
 */
using UnityEngine;

/// <summary>
/// The rain's splashes on the ground around the camera: an area (areaSize wide, areaHeight high)
/// of boxes sharing one mesh of splash quads made once.
/// </summary>
public class RainsplashManager : MonoBehaviour
{
    public float areaSize = 40f;
    public float areaHeight = 15f;
    private const int numberOfParticles = 100;

    private Mesh _mesh;

    public Mesh GetPreGennedMesh()
    {
        if (_mesh == null)
        {
            _mesh = new Mesh();
            Vector3[] vertices = new Vector3[numberOfParticles * 4];
            int[] triangles = new int[numberOfParticles * 6];
            for (int i = 0; i < numberOfParticles; i++)
            {
                // Range(-areaSize, areaSize) halved spans -areaSize/2 to areaSize/2, so with 40
                // each splash sits between -20 and 20 on x and z.
                Vector3 p = new Vector3(Random.Range(-areaSize, areaSize) * 0.5f, 0f, Random.Range(-areaSize, areaSize) * 0.5f);
                vertices[i * 4] = p + new Vector3(-0.1f, 0f, -0.1f);
                vertices[i * 4 + 1] = p + new Vector3(0.1f, 0f, -0.1f);
                vertices[i * 4 + 2] = p + new Vector3(0.1f, 0f, 0.1f);
                vertices[i * 4 + 3] = p + new Vector3(-0.1f, 0f, 0.1f);
                // Each quad is two triangles, (0,2,1) and (0,3,2). Both are wound clockwise seen
                // from above, which Unity treats as the front face, so the splashes face up.
                triangles[i * 6] = i * 4;
                triangles[i * 6 + 1] = i * 4 + 2;
                triangles[i * 6 + 2] = i * 4 + 1;
                triangles[i * 6 + 3] = i * 4;
                triangles[i * 6 + 4] = i * 4 + 3;
                triangles[i * 6 + 5] = i * 4 + 2;
            }
            _mesh.vertices = vertices;
            _mesh.triangles = triangles;
        }
        return _mesh;
    }
}
