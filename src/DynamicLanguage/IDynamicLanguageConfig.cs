/*
 * Describes one selectable language as read-write fields: identifier, locale, display name, flag,
 * default marker, and base and request URLs.
 */
namespace CALLATIA.Structure.Shared.DynamicLanguage;

public interface IDynamicLanguageConfig
{
    string BaseUrl { get; set; }
    
    string Flag { get; set; }
    
    string Id { get; set; }
    
    bool IsDefault { get; set; }
    
    string Locale { get; set; }
    
    string Name { get; set; }
    
    string RequestUrl { get; set; }
}
