/*
 * Names the project types, and each name also names its XML description file.
 */
namespace ReleaseBuilder
{
    public enum ProjectType
    {
        Gen5TestTunnel,
        Gen5MotorTunnel
    }
}
