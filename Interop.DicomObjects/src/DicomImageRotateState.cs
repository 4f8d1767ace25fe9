/*
 * Names four rotation states as int values 0 through 3.
 */
namespace DicomObjects
{
    public enum DicomImageRotateState
    {
        doRotateNormal = 0,
        doRotateLeft = 1,
        doRotate180 = 2,
        doRotateRight = 3
    }
}
