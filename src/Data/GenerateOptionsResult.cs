/*
 * Success means Options exists and holds exactly ExpectedProperties entries; a null Options yields
 * false.
 */
using System.Collections.Generic;

namespace CALLATIA.Structure.Shared.Data;

public class GenerateOptionsResult
{
    public int ExpectedProperties { get; set; }
    public Dictionary<string, object>? Options { get; set; } = default;

    public int ActualProperties => Options?.Count ?? 0;
    public bool IsSuccess => Options?.Count == ExpectedProperties;

}
