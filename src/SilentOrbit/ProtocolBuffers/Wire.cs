namespace SilentOrbit.ProtocolBuffers
{
    /// <summary>
    /// Encoding for the fields prefix type
    /// Note: Some enum values are deliberately missing
    /// </summary>
    public enum Wire
    {
        /// <summary>
        /// int32, int64, uint32, uint64, sint32, sint64, bool, enum
        /// </summary>
        Varint = 0,
        /// <summary>
        /// Values are protocol buffer wire types, which appear on the wire, so they must not be
        /// renumbered.
        /// </summary>
        Fixed64 = 1,
        LengthDelimited = 2,
        /// <summary>
        /// 3 and 4 are left out of this enum.
        /// </summary>
        Fixed32 = 5
    }
}
