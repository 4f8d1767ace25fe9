/*
 * Names four flip states as int values 0 through 3.
 */
namespace DicomObjects
{
    public enum DicomImageFlipState
    {
        doFlipNormal = 0,
        doFlipHorizontal = 1,
        doFlipVertical = 2,
        doFlipBoth = 3
    }
}
