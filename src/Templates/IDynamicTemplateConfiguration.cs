/*
 * Configures a dynamic template: regular expressions for positive and negative checks and cut
 * marks, a fetch cycle, credentials, section, type and parts. CheckConsistency returns a message
 * with a status. UpdateTemplateStoreAsync takes an item ID, parts, a table name, an instance name,
 * a content-change flag and a data source registry.
 */
using syntax.DbFx;
using System.Data.Common;
using static CALLATIA.Structure.Shared.BasicTypes;

namespace CALLATIA.Structure.Shared.Templates;

public interface IDynamicTemplateCheckConsistencyResult
{
    string Message { get; set; }

    status Status { get; set; }
}

public interface IDynamicTemplateConfiguration
{
    string CheckNegRegEx { get; set; }

    string CheckPosRegEx { get; set; }
    
    string CutmarkRegEx { get; set; }
    
    int FetchCycle { get; set; }

    long InternalTemplateID { get; set; }

    bool IsDbUpdateAllowed { get; set; }

    string Password { get; set; }
    
    string Section { get; set; }
    
    dynamicTemplateType Type { get; set; }

    IList<IDynamicTemplatePart> TemplateParts { get; set; }

    string User { get; set; }

    IDynamicTemplateCheckConsistencyResult CheckConsistency();

    /// <summary>
    /// Parts arrive here keyed by integer, whereas the TemplateParts property is a plain list.
    /// </summary>
    Task UpdateTemplateStoreAsync(
        long itemID,
        IDictionary<int, IDynamicTemplatePart> templateParts,
        string templateStoreTable,
        string editorkitMasterDbInstanceName,
        bool isContentChange,
        IDataSourceRegistry<DbDataSource> dataSourceRegistry);
}
