namespace QuateLor.Portable.Controls
{
    /// <summary>
    /// Side of a <see cref="CustemEntryQuantity"/> that its text keeps to.
    /// </summary>
    public enum CustomAlignmentEntry
    {
        Left,
        Center,
        Right
    }
}
