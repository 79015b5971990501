/*
 * Checks ResourceLocator and related lookups that build names and paths from plain inputs. These
 * cover schema-qualified table names resolved through a data source registry, resource and output
 * folders per call context, helper program paths per host OS, and content and MIME types. The path
 * assertions hold literal paths, so they fix the layout this code produces for the given
 * arguments.
 */
using System.Data.Common;
using CALLATIA.Structure.Shared.Rendering;
using syntax.DbFx;
using Xunit;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ResourceLocatorTests
    {
        private sealed class Registry : IDataSourceRegistry<DbDataSource>
        {
            public string DefaultDbSchema => "callatia";
            public string DefaultDataSourceKey => "default";
            /// <summary>
            /// Only the key derived for instance Acme has its own schema, and every other key gets
            /// the default one.
            /// </summary>
            public string GetDbSchemaOrDefault(string key) => key == "callatia_customer_acme" ? "acme_schema" : DefaultDbSchema;
        }

        [Fact]
        public void TableNamesAreQualifiedThroughTheRegistry()
        {
            var registry = new Registry();

            // Instance "Acme" becomes the registry key callatia_customer_acme, and that key's
            // schema replaces any schema already in the name. The table part is double-quoted, so
            // otherdb."offers" becomes acme_schema."offers".
            Assert.Equal("acme_schema.\"offers\"", ResourceLocator.GetFullyQualifiedTableName("Acme", "offers", registry));
            Assert.Equal("acme_schema.\"offers\"", ResourceLocator.GetFullyQualifiedTableName("Acme", "otherdb.\"offers\"", registry));
            // Without an instance, a plain name gets the default schema, but a name that already
            // has a schema is returned unchanged, with no quotes added.
            Assert.Equal("callatia.\"offers\"", ResourceLocator.GetFullyQualifiedTableName(null, "offers", registry));
            Assert.Equal("otherdb.offers", ResourceLocator.GetFullyQualifiedTableName(null, "otherdb.offers", registry));
            // An empty table name gives null.
            Assert.Null(ResourceLocator.GetFullyQualifiedTableName("Acme", "", registry));
        }

        [Fact]
        public void QualificationRulesForPlainNamesAndKeys()
        {
            var registry = new Registry();

            Assert.Equal("callatia.\"offers\"", ResourceLocator.GetFullyQualifiedTableNameIfNotFullyQualified("offers", registry));
            Assert.Equal("a.b", ResourceLocator.GetFullyQualifiedTableNameIfNotFullyQualified("a.b", registry));
            // The instance name is lower-cased and appended to callatia_customer_, and an empty
            // instance yields the registry's default key instead.
            Assert.Equal("callatia_customer_acme", ResourceLocator.GetDbRegistryKeyFromInstance("ACME", registry));
            Assert.Equal("default", ResourceLocator.GetDbRegistryKeyFromInstance("", registry));
        }

        [Fact]
        public void FoldersFollowTheCallContext()
        {
            // An empty module maps to cms, sections become plural folders, and an image type with
            // item ID 7 adds 7/images. An empty type with a null ID stops at the section folder.
            Assert.Equal("/mnt/callatia/.output/resources/cms/channels/7/images/", ResourceLocator.GetResourceDir("acme", "image", "", "channel", 7L, callContext.Web));
            Assert.Equal("/mnt/callatia/.output/resources/shop/templates/", ResourceLocator.GetResourceDir("acme", "", "shop", "template", null, callContext.Application));
            // A trailing slash on the base gives the same result as none. Application gives
            // rendered/channels, while Web gives rendered/.tmp.
            Assert.Equal("/out/rendered/channels", ResourceLocator.GetRenderedChannelsDir("/out/", callContext.Application));
            Assert.Equal("/out/rendered/.tmp", ResourceLocator.GetRenderedChannelsDir("/out", callContext.Web));
        }

        [Fact]
        public void HelperApplicationPathsDependOnTheHost()
        {
            // FullyQualifiedFilename gives the program file and Path its folder, and
            // HostOs.Windows adds .exe. Puppeteer's filename form is the text n.a. while its path
            // form is a folder, and an undefined helper value gives an empty string.
            Assert.Equal("/usr/bin/convert", ResourceLocator.GetApplicationOrPath(HelperApplicationType.ImageMagick, ResourceLocator.FileLocator.FullyQualifiedFilename));
            Assert.Equal("/usr/bin/gifsicle.exe", ResourceLocator.GetApplicationOrPath(HelperApplicationType.Gifsicle, ResourceLocator.FileLocator.FullyQualifiedFilename, null, HostOs.Windows));
            Assert.Equal("/usr/bin", ResourceLocator.GetApplicationOrPath(HelperApplicationType.Gifsicle, ResourceLocator.FileLocator.Path));
            Assert.Equal("/mnt/callatia/.shared/bin/phantomJs/phantomjs", ResourceLocator.GetApplicationOrPath(HelperApplicationType.PhantomJs, ResourceLocator.FileLocator.FullyQualifiedFilename));
            Assert.Equal("/mnt/callatia/.shared/bin/phantomJs/phantomjs.exe", ResourceLocator.GetApplicationOrPath(HelperApplicationType.PhantomJs, ResourceLocator.FileLocator.FullyQualifiedFilename, null, HostOs.Windows));
            Assert.Equal("n.a.", ResourceLocator.GetApplicationOrPath(HelperApplicationType.Puppeteer, ResourceLocator.FileLocator.FullyQualifiedFilename));
            Assert.Equal("/mnt/callatia/.shared/bin/puppeteer", ResourceLocator.GetApplicationOrPath(HelperApplicationType.Puppeteer, ResourceLocator.FileLocator.Path));
            Assert.Equal("", ResourceLocator.GetApplicationOrPath((HelperApplicationType)99, ResourceLocator.FileLocator.Path));
        }

        [Fact]
        public void ResourceTypesAndContentTypes()
        {
            // ImageFolder and CommentFolder count as folder types, and Channel does not.
            Assert.True(ResourceLocator.IsFolderType((int)objectType.ImageFolder));
            Assert.True(ResourceLocator.IsFolderType((int)objectType.CommentFolder));
            Assert.False(ResourceLocator.IsFolderType((int)objectType.Channel));
            Assert.Equal("image/jpeg", ResourceLocator.GetContentTypeByExtension("jpg"));
            Assert.Equal("image/png", ResourceLocator.GetContentTypeByExtension("jpeg"));
            // Without an extension an image is reported as image/gif, and passing png overrides
            // that. RSS maps to application/xml.
            Assert.Equal("image/gif", SharedFunctions.GetContentTypeByObjectType(objectType.Image));
            Assert.Equal("image/png", SharedFunctions.GetContentTypeByObjectType(objectType.Image, "png"));
            Assert.Equal("application/xml", SharedFunctions.GetContentTypeByObjectType(objectType.RSS));
        }

        [Fact]
        public void MimeTypesByIdAndName()
        {
            var options = new ChannelRenderOptions();

            // Name and ID lookups are inverse for known types, as with application/json and 22,
            // and an unknown name gives ID 0.
            Assert.Equal(22, ChannelRenderOptions.GetMimeTypeIdByName("application/json"));
            Assert.Equal("application/json", ChannelRenderOptions.GetMimeTypeNameById(22));
            Assert.Equal("application/json", options.SetMimeTypeById(22));
            Assert.Equal(0, ChannelRenderOptions.GetMimeTypeIdByName("unknown/type"));
            // An unknown ID makes SetMimeTypeById return an empty string and also sets MimeType to
            // empty.
            Assert.Equal("", options.SetMimeTypeById(12345));
            Assert.Equal("", options.MimeType);
        }
    }
}
