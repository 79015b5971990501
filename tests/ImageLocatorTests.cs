/*
 * Tests ImageLocator's search order against real files. Images are written into the folders
 * ResourceLocator computes for a random module name, and a fresh temp directory serves as the
 * placeholder root; Dispose removes both. The order shown is the channel image, then the template
 * image (also found as jpg), then a placeholder under _img/syntax, and otherwise an empty string.
 */
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    /// <summary>
    /// Lays image files out where ResourceLocator.GetResourceDir says on this machine, under a module of
    /// its own, and removes them afterwards.
    /// </summary>
    public sealed class ImageLocatorTests : IDisposable
    {
        /// <summary>
        /// A random module name keeps each test's files apart from existing resources and from
        /// other runs.
        /// </summary>
        private readonly string module = "test" + Guid.NewGuid().ToString("N");
        private readonly string placeholderBaseDir = Directory.CreateTempSubdirectory().FullName;
        /// <summary>
        /// This is evaluated when each test instance is created, so Dispose deletes the resources
        /// base folder only if it was missing at that point.
        /// </summary>
        private readonly bool createdBaseDir = !Directory.Exists(ResourceLocator.GetResourcesBaseDir());

        private string LayImage(string section, long itemID, string fileName)
        {
            // The item folder depends on section and item ID, so a channel image for ID 7 and a
            // template image for ID 3 land in different folders.
            string dir = ResourceLocator.GetResourceDir("acme", "image", module, section, itemID, callContext.Application);
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, fileName);
            File.WriteAllBytes(path, new byte[] { 1 });
            return path;
        }

        private string Locate(long templateID, long channelID, objectType type) =>
            new ImageLocator(templateID, channelID, "structImage", module, type).LocateImage("channel", "png", placeholderBaseDir, "acme", 0);

        [Fact]
        public void ChannelImageIsFoundFirst()
        {
            LayImage("template", 3, "structImage.png");
            string channelImage = LayImage("channel", 7, "structImage.png");
            // Template 3 and channel 7 both have an image. The channel image wins, and a second
            // call gives the same path.
            var locator = new ImageLocator(3, 7, "structImage", module, objectType.Channel);

            Assert.Equal(channelImage, locator.LocateImage("channel", "png", placeholderBaseDir, "acme", 0));
            Assert.Equal(channelImage, locator.LocateImage("channel", "png", placeholderBaseDir, "acme", 0));
        }

        [Fact]
        public void TemplateImageAndJpgAreTriedNext()
        {
            string templateJpg = LayImage("template", 3, "structImage.jpg");

            // Only a jpg exists, under the template, and the png request still finds it. So both
            // the template folder and the other extension are searched.
            Assert.Equal(templateJpg, Locate(3, 7, objectType.Channel));
        }

        [Fact]
        public void PlaceholderOrNothingWithoutAnImage()
        {
            string placeholder = Path.Combine(placeholderBaseDir, "_img", "syntax", "iChannel.png");
            // Nothing has been laid out and no placeholder exists yet, so the result is empty.
            Assert.Equal("", Locate(3, 7, objectType.Channel));

            Directory.CreateDirectory(Path.GetDirectoryName(placeholder));
            File.WriteAllBytes(placeholder, new byte[] { 1 });

            // The placeholder path is the base dir, then _img/syntax, then "i" plus the type name
            // with the requested extension, here iChannel.png.
            Assert.Equal(placeholder, Locate(3, 7, objectType.Channel));
        }

        public void Dispose()
        {
            Directory.Delete(placeholderBaseDir, true);
            // Removes the module folder under the resources folder of the rendered output dir,
            // where the laid-out images were written.
            string moduleDir = Path.Combine(ResourceLocator.GetRenderedOutputDir("acme"), "resources", module);
            if (Directory.Exists(moduleDir))
                Directory.Delete(moduleDir, true);
            if (createdBaseDir && Directory.Exists(ResourceLocator.GetResourcesBaseDir()))
                Directory.Delete(ResourceLocator.GetResourcesBaseDir(), true);
        }
    }
}
