/*
 * Token processing bit flags with values 1, 8 and 64 that combine by OR; for example, UrlEncode |
 * PreserveToken is 72.
 */
namespace CALLATIA.Structure.Shared.DynamicTokens;

[Flags]
public enum ProcessingInstructionFlags : int
{
    None = 0,

    ISO_8859_1_Encode = 1 << 0,

    UrlEncode = 1 << 3,

    PreserveToken = 1 << 6
}
