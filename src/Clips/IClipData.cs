namespace CALLATIA.Structure.Shared.Clips
{
    /// <summary>
    /// Data that a clip produces when it is rendered.
    /// </summary>
    public interface IClipData
    {
    }
}
