namespace Eldelix.UI {
    /// <summary>
    /// Unit of the tempo display; the values follow the order of the tempo unit menu's items.
    /// </summary>
    public enum TempoMode {
        Percent,
        Custom,
        ID3
    }
}
