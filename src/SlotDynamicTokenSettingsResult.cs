/*
 * Holds a virtual slot count together with an optional dynamic token configuration.
 */
using CALLATIA.Structure.Shared.DynamicTokens;

namespace CALLATIA.Structure.Shared;

public sealed class SlotDynamicTokenSettingsResult {
	public int NumVirtualSlots { get; set; }
	public IDynamicTokenSettings<IDynamicTokenSettingsToken>? DynamicTokenConfig { get; set; }
}
