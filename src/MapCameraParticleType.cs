/// <summary>
/// The particles a map hangs on the camera.
/// </summary>
public enum MapCameraParticleType
{
    RainParticle = 1,
}
