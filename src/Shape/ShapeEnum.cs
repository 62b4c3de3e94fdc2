/*
 * Enumerations for hit spots and attribute kinds.
 */
namespace lanreVo.Shape
{
    /// <summary>
    /// Used to choose which edges a resize moves and which cursor to show. None is the fallback
    /// when no spot applies.
    /// </summary>
    public enum HitSpot
    {
        Top,
        Bottom,
        Left,
        Right,
        TopLeftCorner,
        BottomLeftCorner,
        TopRightCorner,
        BottomRightCorner,
        None
    }

    public enum KeyAttributeType
    {
        NotIn,
        Primary_Key,
        Partial_Key
    }

    public enum RefAttributeType
    {
        NotRef,
        Derived,
        Object
    }

    public enum ValueAttributeType
    {
        Single_valued,
        Multivalued
    }

}
