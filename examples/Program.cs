// A short tour of the library: clip overrides from XML, a clip and its hash, a mime type lookup and
// a role mask spelled out. Everything runs on input made here.
using CALLATIA.Structure.Shared;
using CALLATIA.Structure.Shared.Clips;
using CALLATIA.Structure.Shared.Inheritance;
using CALLATIA.Structure.Shared.Rendering;
using static CALLATIA.Structure.Shared.BasicTypes;

string overrideXml =
    "<clipOverrides><interface id=\"shop\"><service id=\"offers\"><field id=\"color\">" +
    "<value>red</value><type>str</type><level>1</level><isLeaf>true</isLeaf>" +
    "<params><size>L</size></params></field></service></interface></clipOverrides>";
var overrides = new DynamicClipOverrides(overrideXml, false);
Console.WriteLine("Clip overrides as JSON: {" + overrides.ConvertToJson() + "}");

var configuration = new ClipConfiguration("ClipConfiguration") { Description = "Weekly offers", TextA = "Autumn" };
var clip = new Clip(null, 7, "Offers", (int)objectType.Clip, 0, "shop", "offers", configuration, null);
Console.WriteLine($"Clip {clip.ID} '{clip.Name}' of type {clip.ClipTypeName}, {clip.ClipConfig.GetOffersCount} offer(s), hash {clip.ComputeHashCode(true)}");

Console.WriteLine("Mime type id of application/json: " + ChannelRenderOptions.GetMimeTypeIdByName("application/json"));

long roleMask = (long)(bitmaskGroup.Administrator | bitmaskGroup.MasterEditor);
Console.WriteLine("Roles in mask " + roleMask + ": " + ACL.ExplodePrincipalsToCommaSeparatedString(roleMask, "names", PrincipalType.UserRole, new Dictionary<long, string>()));
Console.WriteLine("At least site administrator: " + ACL.IsAtLeastUserRoleLevel(bitmaskGroup.SiteAdministrator, roleMask));
