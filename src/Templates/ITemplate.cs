using CALLATIA.DataTransfer.Common;
using CALLATIA.Structure.Shared.Channels;
using CALLATIA.Structure.Shared.DynamicTokens;
using CALLATIA.Structure.Shared.Rendering;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using syntax.DbFx;
using System.Data.Common;

namespace CALLATIA.Structure.Shared.Templates;
/// <summary>
/// Defines the contract for Templates.
/// </summary>
[JsonObject(MemberSerialization.OptOut)]
public interface ITemplate:
    CALLATIA.DataTransfer.Common.IDataTransferObject,
    CALLATIA.DataTransfer.Common.ISortableDataTransferObject,
    IDynamicTokenizable,
    IDynamicTokenConfigurable<
        CALLATIA.Structure.Shared.DynamicTokens.IDynamicTokenConfiguration<
            CALLATIA.Structure.Shared.DynamicTokens.IDynamicTokenConfigurationToken
        >
    > {

    /// <summary>
    /// Gets or sets the ID for this Template.
    /// </summary>
    long ID { get; set; }

    /// <summary>
    /// Gets or sets the user-defined Name for the Template.
    /// </summary>
    string Name { get; set; }

    /// <summary>
    /// Gets or sets the user-defined Description for the Template.
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// Gets or sets the XML content for the Template.
    /// </summary>
    string Content { get; set; }

    /// <summary>
    /// Gets or sets the Template configuration used for Template rendering.
    /// This value is stored in the database as XML.
    /// </summary>
    string DbTemplateConfigurationXml { get; set; }

    /// <summary>
    /// Gets or sets the ObjectTypeID value for this Template.
    /// </summary>
    /// <remarks>
    /// This value is used as metadata to indicate the type of media the
    /// Template is intended to be used with.
    /// </remarks>
    int ObjectTypeID { get; set; }

    /// <summary>
    /// Gets or sets the status value that indicates if this
    /// Template may receive Virtual Slot content or not.
    /// </summary>
    bool VirtualSlotsEnabled { get; set; }

    /// <summary>
    /// Gets or sets the minimum number of Slots this Template may
    /// receive Virtual Slot content into.
    /// </summary>
    int VirtualSlotsMin { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of Slots this Template may
    /// receive Virtual Slot content into.
    /// </summary>
    int VirtualSlotsMax { get; set; }

    /// <summary>
    /// Gets or sets the status value that indicates whether
    /// The Template is configured to Inherit its Dynamic Template Configuration
    /// from the Parent Container.
    /// </summary>
    bool IsInheritedDynamicTokenConfiguration { get; set; }

    /// <summary>
    /// Gets or sets the instance containing Dynamic Token Configuration for this Template.
    /// </summary>
    IDynamicTemplateConfiguration DynamicTemplateConfiguration { get; set; }

    /// <summary>
    /// Gets or sets the name-value pair collection containing Dynamic Token sets for this Template
    /// that will be applied and distributed to its child Regions.
    /// </summary>
    IDictionary<string, IList<string>> DistributedDynamicTokenValuesByTokenTag { get; set; }

    /// <summary>
    /// Gets or sets all of the Dynamic Token Values for this Template.
    /// </summary>
    IList<string> Variables { get; set; }

    /// <summary>
    /// Gets or sets all of the image-related Dynamic Token Values for this Template.
    /// </summary>
    IList<string> ImageVariables { get; set; }

    /// <summary>
    /// Gets or sets all of the Dynamic Token Values for this Template, by its Slots.
    /// </summary>
    IDictionary<int, IList<string>> VariablesPerSlot { get; set; }

    /// <summary>
    /// Gets or sets all of the image-related Dynamic Token Values for this Template, by its Slots.
    /// </summary>
    IDictionary<int, IList<string>> ImageVariablesPerSlot { get; set; }


    /// <summary>
    /// Gets or sets the Status of this Template.
    /// </summary>
    BasicTypes.channelStatus TemplateStatus { get; set; }


    /// <summary>
    /// Gets or sets the Encoding instance used by this Template to encode
    /// rendered output.
    /// </summary>
    Encoding Encoding { get; set; }

    /// <summary>
    /// Holds the Dynamic Token configuration this Template exposes through
    /// IDynamicTokenConfigurable, typed with the same configuration and token interfaces named in
    /// that base interface. It sits beside DynamicTemplateConfiguration and
    /// IsInheritedDynamicTokenConfiguration, so code that reads or writes token settings should
    /// keep the three consistent.
    /// </summary>
    IDynamicTokenConfiguration<IDynamicTokenConfigurationToken> DynamicTokenConfiguration { get; set; }

    /// <summary>
    /// Assigns the default content for the given Channel to this Template. It returns a Task, so
    /// callers should await it before rendering, or RenderTemplateAsync may run against content
    /// that is not yet assigned. Data access goes through the supplied registry of DbDataSource
    /// instances.
    /// </summary>
    Task AssignDefaultContentToTemplateAsync(IChannel channel, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

    /// <summary>
    /// Assigns content to this Template for the given Channel from a clip configuration passed as
    /// an XML string, rather than from the defaults. Like the default variant it returns a Task and
    /// takes the registry used for data access, so it should complete before the Template is
    /// rendered.
    /// </summary>
    Task AssignContentToTemplateAsync(IChannel channel, string clipConfigurationXml, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

    /// <summary>
    /// Renders this Template.
    /// </summary>
    /// <param name="channel">The Channel the Template is rendered for.</param>
    /// <param name="context">The Call Context for this call.</param>
    /// <param name="variablesParser">The Variables Source type to use in rendering Template XML.</param>
    /// <param name="dataSourceRegistry">The registry of data sources.</param>
    Task RenderTemplateAsync(IChannel channel, BasicTypes.callContext context, IVariablesParser variablesParser, IDataSourceRegistry<DbDataSource> dataSourceRegistry);

    /// <summary>
    /// Sets this Template's status to the given channelStatus value, the same type exposed by
    /// TemplateStatus. It is synchronous and returns nothing, unlike the content and render
    /// members.
    /// </summary>
    void UpdateStatus(BasicTypes.channelStatus status);
}
