namespace RenameMe
{
    /// <summary>
    /// The step between rows when walking the list: (int)direction is added to the row index.
    /// </summary>
    public enum Direction
    {
        Forward = 1,
        Back = -1
    }
}
