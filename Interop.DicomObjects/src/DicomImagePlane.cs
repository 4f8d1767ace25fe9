/*
 * Names seven plane choices as int values 0 through 6.
 */
namespace DicomObjects
{
    public enum DicomImagePlane
    {
        doPlaneSimple = 0,
        doPlaneXY = 1,
        doPlaneXZ = 2,
        doPlaneYX = 3,
        doPlaneYZ = 4,
        doPlaneZX = 5,
        doPlaneZY = 6
    }
}
