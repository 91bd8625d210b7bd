namespace RenameMe
{
    /// <summary>
    /// The main window's load-time checks that a dialog can turn off (FormMain.RemoveCheck).
    /// </summary>
    public enum CheckBoxType
    {
        MetadataNameCheck,
        ForceToChangeFileTimestamp
    }
}
