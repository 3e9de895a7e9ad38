namespace ToolManager.Enumerations
{
    /// <summary>
    /// Kind of a stored profile segment (the value of TlProfileData.Type).
    /// </summary>
    public enum ShapeType
    {
        Line = 2,
        Arc = 4
    }
}
