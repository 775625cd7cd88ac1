/*
 * Seven directions, numbered 0 for Undefined up to 6 for LeftRight.
 */
namespace anpr_sdkLib
{
    public enum Direction
    {
        Undefined,
        Down,
        Up,
        UpDown,
        Right,
        Left,
        LeftRight
    }
}
