/*
 * Carries only a string-to-string map of passthrough items for rendering.
 */
namespace CALLATIA.Structure.Shared.Rendering
{
    public class RenderOptions : IRenderOptions
    {
        public System.Collections.Generic.IDictionary<string, string> PassthroughItems { get; set; }
    }
}
