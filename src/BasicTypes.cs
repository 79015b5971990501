/*
 * Holds the shared vocabulary of the CALLATIA structure layer, nested inside BasicTypes. It
 * consists of numeric enums for statuses, object types, permissions and API-builder settings,
 * string constants used as identifiers and cache keys, and plain data classes that carry
 * configuration between components. Several of those classes use Newtonsoft.Json attributes that
 * keep default values out of the written JSON. Most of it is declarative; the working logic sits
 * in a few places. DataProcessingInstruction converts between RegexOptions and a short list of
 * letter codes, RequestHeadersDictionary fills itself from name/value containers,
 * ConnectionConfiguration fills itself from a JSON string, and the Messaging constructors preset
 * non-null lists and defaults. Many enum numbers line up across types, for example content types
 * with object types, so changing a number in one enum can break its match with another.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using static System.Net.Mime.MediaTypeNames;
using System.Web;

namespace CALLATIA.Structure.Shared
{
	/// <summary>
	/// BasicTypes has no instance state: everything inside is a nested type, a constant or a static
	/// field, reached from outside as BasicTypes.Name.
	/// </summary>
	public class BasicTypes
	{
		#region ModifierMethods

		/// <summary>
		/// Each member is a single bit in a nine-bit mask, three bits each for owner, group and
		/// other, so rights combine with bitwise OR and are tested with AND. For example,
		/// owner_read | owner_write | group_read is 256 + 128 + 32 = 416. The enum lacks [Flags],
		/// so ToString on a combined value prints the number, not member names.
		/// </summary>
		public enum bitmaskPermissions : int
		{
			owner_read = 0b_1_0000_0000,
			owner_write = 0b_0_1000_0000,
			owner_delete = 0b_0_0100_0000,
			group_read = 0b_0_0010_0000,
			group_write = 0b_0_0001_0000,
			group_delete = 0b_0_0000_1000,
			other_read = 0b_0_0000_0100,
			other_write = 0b_0_0000_0010,
			other_delete = 0b_0_0000_0001
		}

		/// <summary>
		/// These identifiers are const, so their text is compiled into every assembly that reads
		/// them; changing one takes effect in a caller only after that caller is rebuilt.
		/// </summary>
		public const string CALLATIA_Interface_Default = "CALLATIA.Interface.Default";
		public const string CALLATIA_Interface_ApiClipGenerator = "CALLATIA.Interface.ApiClipGenerator";
		public const string CALLATIA_Interface_BackendRunnerService = "CALLATIA.Interface.BackendRunnerService";
		public const string CALLATIA_Interface_TraveltainmentXml_IBE = "CALLATIA.Interface.TraveltainmentXml.IBE";
		public const string CALLATIA_Interface_Destinet = "CALLATIA.Interface.Destinet";

		public const string CALLATIA_Middleware_InsecureHttpClient = "CALLATIA.Middleware.InsecureHttpClient";

		public const string CALLATIA_IdentityServer_Default = "CALLATIA.IdentityServer.Default";

		/// <summary>
		/// Each member is its own bit (1, 2, 4), so under [Flags] KeepAll | OverrideAll is 5 and
		/// prints as "KeepAll, OverrideAll". There is no zero member, so
		/// default(channelPropertiesOverrideMode) is 0 and names no mode.
		/// </summary>
		[Flags]
		public enum channelPropertiesOverrideMode
		{
			KeepAll = 1,
			KeepOutputNamingParameters = 2,
			OverrideAll = 4
		}

		/// <summary>
		/// The sign carries severity: positive members are warnings or Modified, zero is OK and
		/// negative members are errors, so status &lt; 0 picks out every error. The numbers 14, -14
		/// and -15 also appear in slotStatus and clipStatus, so a cast between these enums by
		/// number lands on the matching data-acquisition or no-results member.
		/// </summary>
		public enum channelStatus
		{
			Warning_DataAcquisitionFailed = 14,
			Modified = 6,
			Warning_FailedSlotsRemoved = 4,
			Warning_NoChannelInSlot = 3,
			Warning = 2,
			OK = 0,
			Error = -1,
			Error_EmptySlots = -2,
			Error_UnreplacedVariables = -3,
			Error_UnreplacedVariablesInWrappers = -4,
			Error_TransferFailure = -5,
			Error_FileGeneration = -6,
			Error_XmlConsistency = -7,
			Error_SubchannelMaxRecursion = -8,
			Error_SubchannelCircularRecursion = -9,
			Error_DynamicTemplateRendering = -10,
			Error_DynamicTemplateUrlFetch = -11,
			Error_DynamicTemplateCriteriaCheck = -12,
			Error_TemplateRendering = -13,
			Error_DataAcquisitionFailed = -14,

			Error_ClipHasNoResults = -15,
			Error_NoClipHasResults = -16
		}

		/// <summary>
		/// Uses the same sign convention as channelStatus, but the recovered-from-cache warning is
		/// 8 here and 3 in clipStatus, so that member does not carry over when cast by number.
		/// </summary>
		public enum slotStatus
		{
			Warning_DataAcquisitionFailed = 14,
			Warning = 7,
			Warning_ClipRecoveredFromDBcache = 8,
			OK = 0,
			Error = -1,
			Error_DataAcquisitionFailed = -14,
			Error_NoOffersClip = -15,
			Error_NoOffersAllClips = -16
		}

		public enum clipStatus
		{
			Warning_DataAcquisitionFailed = 14,
			Warning_RecoveredFromDBcache = 3,
			Warning = 1,
			OK = 0,
			Error = -1,
			Error_DataAcquisitionFailed = -14,
			Error_NoResults = -15,
		}
		/// <summary>
		/// status and errorLevel share Warning = -1 and Error = -2. status calls 0 OK, while
		/// errorLevel calls it None and adds Info = 1 above zero.
		/// </summary>
		public enum status
		{
			OK = 0,
			Warning = -1,
			Error = -2,
		}

		public enum errorLevel
		{
			Warning = -1,
			Error = -2,
			None = 0,
			Info = 1
		}

		public enum previewImageGenerationMode : int
		{
			None = 0,
			BackendGenerated = 1,
			UserGenerated = 2,
			UserUploaded = 3
		}

		public enum dbInstanceModule : int
		{
			CMS = 1,
			Editorkit = 2
		}

		/// <summary>
		/// Number 6 is skipped, so casting 6 to this enum gives an unnamed value for which
		/// Enum.IsDefined returns false.
		/// </summary>
		public enum dbConfigurationType : int
		{
			None = 0,
			System = 1,
			DataSource = 2,
			DataTarget = 3,
			Notification = 4,
			LinkedInstances = 5,
			Override = 7,
			DynamicTokenFieldSource = 8,
			DelegatedLogin = 9
		}

		public enum dbConfigurationSubtype : int
		{
			None = 0,
			Distribution = 1,
			Mediamanager = 2,
			Retargeting = 3,
			Linked = 4,
			ClipOverride = 5,
			LinkTarget = 6,
			Database = 7,
			API = 8,
			View = 9,
			ClipGenerator = 10,
			InstanceConfiguration = 11,
			ProxyOverride = 12
		}

		/// <summary>
		/// For document formats the numbers equal the MimeTypeXid values of the matching MIME types
		/// and, where present, the RequestContentType numbers: XML 20, JSON 22, HTML 30, Text 40,
		/// CSV 45, PDF 90, Excel 61. Unspecified = -1 and None = 0 equal the "any" and empty-string
		/// entries there.
		/// </summary>
		public enum objectType
		{
			Unspecified = -1,
			None = 0,
			Folder = 1,
			Channel = 2,
			Image = 3,
			Template = 4,
			ImageFolder = 5,
			Site = 6,
			Campaign = 7,
			Clip = 8,
			Link = 9,
			GoogleAdwordsTextAd = 10,
			Component = 11,
			XPathSelector = 12,
			CommentFolder = 13,
			CommunityCrawler = 14,
			FacebookPost = 15,
			Slot = 16,
			MyDocsRootFolder = 17,
			MultiClip = 18,
			MultiClipPlaceholder = 19,
			XML = 20,
			JSON = 22,
			RSS = 25,
			HTML = 30,
			CSS = 35,
			Text = 40,
			CSV = 45,
			JavaScript = 50,
			Java = 51,
			PHP = 52,
			CS = 53,
			PERL = 54,
			Excel = 61,
			SQL = 70,
			Flash = 80,
			PDF = 90,
			HTML2CSV = 3035,
		}

		public enum clipPriority
		{
			Primary = 0,
			Fallback = 1
		}

		public enum renderingMode
		{
			None = 0,
			PerDistributionTarget = 1,
			PerDistributionSet = 2,
			AllInOne = 3
		}

		public enum escapeType
		{
			NoEscape = 0,
			HTMLescape = 1,
			URLescape = 2
		}

		public enum dynamicTokenType
		{
			None = 0,
			Textfield = 1,
			Textarea = 2,
			Image = 3,
			Number = 4,
			Date = 5,
			Color = 6,
			Channelselector = 7,
			Combo = 8,
			Lovcombo = 9,
			Include = 10,
			Htmleditor = 12,
			Sqlbuilder = 15,
			Xvar = 90
		}

		/// <summary>
		/// Members are declared out of numeric order (Template = 14 follows Clip = 18); only the
		/// assigned numbers define the values, so reordering lines changes nothing.
		/// </summary>
		public enum dynamicTokenSubtype
		{
			None = 0,
			Select = 1,
			From = 2,
			Where = 3,
			Order = 4,
			Channel = 12,
			Clip = 18,
			Template = 14,
			Restriction = 30
		}

		/// <summary>
		/// Value 1 is unused and the three indicators are separate bits. A token configured in both
		/// template and channel carries 2 | 4 = 6, which is tested with (value &amp;
		/// ConfiguredInChannel) != 0. Without [Flags], 6 prints as "6".
		/// </summary>
		public enum bitmaskDynamicTokenIndicator
		{
			None = 0,
			ConfiguredInTemplate = 0b_0000_0010,
			ConfiguredInChannel = 0b_0000_0100,
			ConfiguredInSlot = 0b_0000_1000
		}

		public enum dynamicTemplateType
		{
			None = 0,
			Cutmark = 1,
			Multipart = 2,
			InternalTemplate = 3,
			Self = 4
		}

		public enum failedVarsCatchMode
		{
			None = 0,
			Remove = 1,
			ReplaceWithDashes = 2
		}

		/// <summary>
		/// Only Visible is zero or above, so mode &lt; 0 detects a hidden token whichever reason
		/// applies.
		/// </summary>
		public enum dynamicTokenDisplayMode
		{
			HiddenByConfiguration = -2,
			HiddenByType = -1,
			Visible = 0
		}

		public enum messageCodes
		{
			OK = 0,
			GOOGLEID_NONEXISTENT_LOCALLY_BUT_REMOTE = 1445,
			GOOGLEID_NOT_PROVIDED = 1446,
			PARENT_GOOGLEID_NOT_PROVIDED = 1447,
			OPERATION_NOT_PERMITTED = 1448,
			GENERAL_EXCEPTION = 2401
		}

		/// <summary>
		/// Inside the Messaging class, the name messageSource resolves to Messaging.messageSource
		/// instead, because nested scope is searched first; this enum has no None member.
		/// </summary>
		public enum messageSource
		{
			CALLATIA = 10,
			GoogleAPI = 50
		}

		public enum scheduleCommand
		{
			None = 0,
			Import = 1,
			Export = 2,
			Render = 3
		}

		/// <summary>
		/// Members group by number range, not by position: the object operations occupy 310 to 381
		/// even though MoveObject (320) is declared after HardDeleteObject (381). Renumbering
		/// changes stored values, while reordering lines does not.
		/// </summary>
		public enum eventAction
		{
			None = 0,
			InvokeFunction = 3,
			ExecuteMultipleCommands = 4,
			//schedule action section
			ExportChannels = 10,
			ExportClips = 12,
			ExportAdwordsAds_Csv = 15,
			ExportAdwords_Aea = 16,
			ExportRetargetingFeed = 17,
			GenerateChannel = 20,
			RenderSlot = 23,
			RenderClip = 24,
			RenderClip_P = 25,
			RenderClip_F = 26,
			ImportFeed = 50,
			ImportClips = 52,
			SendNotifications = 80,
			TransferRenderedChannels = 90,
			TaskTimeoutInterception = 95,
			Login = 111,
			Sync = 150,
			CreateObject = 310,
			SoftDeleteObject = 380,
			HardDeleteObject = 381,
			MoveObject = 320,
			RenameObject = 330,
			ModifyObject = 340,
			ActivateObject = 350,
			DeactivateObject = 360,
			ToggleObjectActivationStatus = 370,

			//service action section
			StartService = 501,
			StopService = 502
		}

		/// <summary>
		/// Warnings lie in the -1000 band and errors in the -2000 band. The no-results members add
		/// -8 or -16 to their band, the same magnitudes objectType gives Clip (8) and Slot (16);
		/// for example -1000 - 16 = -1016.
		/// </summary>
		public enum eventMessage
		{
			OK = 0,
			Warning = -1000,
			Warning_NoResultsClip = -1008,
			Warning_NoResultsSlot = -1016,
			Warning_SomeChannelsNotRendered = -1002,
			Error = -2000,
			Error_FileAccess = -2100,
			Error_FileTransfer = -2150,
			Error_HttpConnection = -2200,
			Error_Authentication = -2300,
			Error_NoResultsSlot = -2016,
			Error_ExportTaskTimeoutForcedAbort = -2400,
			Debug = -3000
		}

		/// <summary>
		/// There is no zero member, so default(eventSeverity) is unnamed; the numbers fall as
		/// severity rises, with Critical = 1 the lowest.
		/// </summary>
		public enum eventSeverity
		{
			Critical = 1,
			Warning = 2,
			Informational = 3
		}

		/// <summary>
		/// Negative values are finished without success, 0 is finished with success and positive
		/// values are not finished, so status &lt;= 0 means the schedule has ended.
		/// </summary>
		public enum scheduleStatus
		{
			FinishedByTimeout = -2,
			FinishedWithError = -1,
			FinishedWithSuccess = 0,
			Scheduled = 1,
			Running = 5
		}

		public enum scheduleType
		{
			None = 0,
			OneTime = 1,
			Cyclic = 2,
			DataTransfer = 3
		}

		public enum serviceCommand
		{
			TestAlive = 200,
			ExportChannels_DB = 201,
			ExportAdwords_DB = 202,
			Check = 205,
			ExportClips_File_Csv = 211,
			ImportClips_File_Csv = 221,
			ExportChannels_File_Zip = 222,
			ImportAdwords_File_Csv = 226,
			ImportAdwords_File_Aea = 227,
			ExportAdwords_File_Csv = 228,
			ExportAdwords_File_Aea = 229
		}

		/// <summary>
		/// Each action is one bit from 1 to 32, so rights combine with OR; for example View | Edit
		/// = 9. No [Flags] attribute is present, so combined values print as numbers.
		/// </summary>
		public enum permissionAction
		{
			View = 0b_0000_0001,
			Create = 0b_0000_0010,
			Delete = 0b_0000_0100,
			Edit = 0b_0000_1000,
			Move = 0b_0001_0000,
			Password = 0b_0010_0000
		}

		/// <summary>
		/// Unlike permissionAction, these are sequential numbers, not bits, so OR-ing two roles
		/// gives a different role or an unnamed value: Owner | Self = 3 = Group.
		/// </summary>
		public enum permissionRole
		{
			None = 0,
			Self = 1,
			Owner = 2,
			Group = 3,
			Ownergroup = 4,
		}

		public enum permissionType
		{
			Global = 1,
			Table = 2,
			Object = 3
		}

		public enum PrincipalType
		{
			User = 1,
			UserGroup = 2,
			UserRole = 3
		}

		public enum callContext
		{
			None = 0,
			Application = 1,
			Web = 2
		}

		public const string JScriptEnvironmentMainFunctionName = "main";

		#endregion


		#region ModifierObjects

		/// <summary>
		/// No constructor runs here, so ChannelRenderConfigurations and DynamicVariables stay null
		/// until a caller assigns them. Both this task and each channel render configuration carry
		/// their own OutputName, OutputPath, Locale and DynamicVariables; nothing in this class
		/// decides which level wins.
		/// </summary>
		public sealed class TChannelGeneratorTaskConfiguration
		{
			#region Public Properties

			public int DistributionTargetID { get; set; }
			public string OutputName { get; set; }
			public string OutputPath { get; set; }
			public string Locale { get; set; }
			public List<TChannelRenderConfiguration> ChannelRenderConfigurations { get; set; }
			/// <summary>
			/// NameValueCollection compares keys case-insensitively by default and can hold several
			/// values per key; Get(key) returns them joined with commas.
			/// </summary>
			public NameValueCollection DynamicVariables { get; set; }

			#endregion
		}

		public sealed class TChannelRenderConfiguration
		{
			#region Public Properties

			public long ChannelID { get; set; }
			public long TemplateID { get; set; }
			public string Locale { get; set; }
			public string OutputPath { get; set; }
			public string OutputName { get; set; }
			/// <summary>
			/// The shape is a list of lists: each inner list holds NameValueCollection entries, and
			/// the outer list groups those inner lists.
			/// </summary>
			public List<List<NameValueCollection>> SlotRenderConfiguration { get; set; }
			public NameValueCollection DynamicVariables { get; set; }

			#endregion
		}

		/// <summary>
		/// Keys use the default ordinal, case-sensitive comparer, so "Text/HTML" finds nothing. The
		/// indexer throws KeyNotFoundException for an unknown type, while TryGetValue returns
		/// false. As a public static, non-readonly Dictionary it is one instance shared by every
		/// caller and thread, and Dictionary does not synchronise concurrent writes. The image and
		/// Word entries (72, 73, 74, 62) have no objectType member.
		/// </summary>
		public static Dictionary<string,int> MimeTypeXid = new()
		{
			{ "any", -1 },
			{ "", 0 },
			{ "text/html", 30 },
			{ "text/plain", 40 },
			{ "image/png", 72 },
			{ "image/jpeg", 73 },
			{ "image/gif", 74 },
			{ "application/xml", 20 },
			{ "application/csv", 45 },
			{ "application/javascript", 50 },
			{ "application/pdf", 90 },
			{ "application/vnd.ms-excel", 61 },
			{ "application/vnd.ms-word", 62 },
			{ "application/json", 22 }
		};

		/// <summary>
		/// Splitting on PathSeparators handles both slash kinds: "a/b\\c".Split(PathSeparators)
		/// yields "a", "b", "c". readonly fixes only the array reference; its elements can still be
		/// overwritten.
		/// </summary>
		public static readonly char[] PathSeparators = new char[] { '/', '\\' };
		public static readonly char[] UrlPathSeparator = new char[] { '/' };
		#endregion


		#region ClipConfigurator
		public enum ScriptParameterSection
		{
			None = 0,
			IN = 3,
			OUT = 4,
			REQ = 310,
			RES = 360
		}

		public sealed class ScriptParameter
		{
			#region Public Properties

			public string Name { get; set; }
			public int ObjectTypeID { get; set; }
			public ScriptParameterSection Section { get; set; }

			#endregion
		}

		public enum VariableMacroType
		{
			None = 0,
			Custom = 1,
			Parser = 7,
			UrlEncode = 31,
			UrlDecode = 32,
			HtmlEncode = 35,
			HtmlDecode = 36,
			Trim = 51,
			TrimStart = 52,
			TrimEnd = 53,
			RemoveLineBreaks = 55,
			MakeUrlAbsolute = 81
		}

		public enum DataDumpSkipMode
		{
			None = 0,
			SkipBroken = 1
		}

		public enum VariableLocalizationType
		{
			None = 0,
			Country = 1
		}

		public enum VariableLocalizationFormat
		{
			None = 0,
			Text = 1,
			ISO_ALPHA_2 = 2,
			ISO_ALPHA_3 = 3
		}

		public sealed class VariableMacroConfiguration
		{
			#region Public Properties

			public VariableMacroType Type { get; set; }
			public string Definition { get; set; }

			public List<ScriptParameter> ScriptParameters { get; set; }

			#endregion
		}

		public sealed class VariableLocalizationConfiguration
		{
			#region Public Properties

			public VariableLocalizationType Type { get; set; }

			public VariableLocalizationFormat SourceFormat { get; set; }
			public VariableLocalizationFormat TargetFormat { get; set; }

			public string SourceLocale { get; set; }
			public string TargetLocale { get; set; }

			#endregion
		}

		public enum ModificationLocation
		{
			Backend = 1,
			Frontend = 2
		}

		/// <summary>
		/// Configuration holds a ConnectionConfiguration, which can be filled directly from a JSON
		/// string through its string constructor.
		/// </summary>
		public sealed class ApiMethodConnectionProperties
		{
			#region Public Properties

			public ConnectionType Type { get; set; }
			public ConnectionConfiguration Configuration { get; set; }
			public string Url { get; set; }
			public string DataProviderID { get; set; }
			public ApiMethodUrlParameterSanitationMode UrlParameterSanitationMode { get; set; } 
			#endregion
		}

		#endregion

		#region ApiBuilderAPI
		public enum DataReference
		{
			None = 0,
			Environment = 1,
			AuthenticationDatabase = 2,
			BaseConfigDatabase = 3,
			Api = 4,
			AppSettings = 5
		}

		#region EncodingType_Enum
		/// <summary>
		/// Each member carries a text label in a DescriptionAttribute, which only reflection can
		/// read; ToString returns the member name, so it gives "UTF8", not "utf-8". Number 2 is
		/// unused.
		/// </summary>
		public enum EncodingType
		{
			[Description("None")]
			None = 0,
			[Description("utf-8")]
			UTF8 = 1,
			[Description("iso-8859-1")]
			ISO_8859_1 = 3,
			[Description("windows-1252")]
			Windows_1252 = 4
		}
		#endregion

		#endregion

		#region ApiBuilder

		public enum RenderProcessInitiator
		{
			None = 0,
			Backend = 1,
			WebApp = 2,
			WebAPI = 3
		}

		/// <summary>
		/// Several classes below tag themselves with this enum and, through DefaultValue(None) with
		/// DefaultValueHandling.Ignore, leave the tag out of written JSON while it is None.
		/// </summary>
		public enum ApiObjectType
		{
			None = 0,
			ApiConfiguration = 1,
			ApiMethod = 2,
			ApiMethodParameter = 3,
			ApiMethodResponseData = 4,
			Folder = 11,
			Channel = 22,
			DataManager = 40,
			Api = 50,
			Connection = 60
		}

		/// <summary>
		/// Unset DateTime properties hold DateTime.MinValue and ModificationSource stays null;
		/// nothing here sets IsModified from the times.
		/// </summary>
		public sealed class ApiObjectStatus
		{
			#region Public Properties

			public DateTime InitTime { get; set; }
			public DateTime ModificationTime { get; set; }
			public Boolean IsModified { get; set; }

			public ModificationSource ModificationSource { get; set; }
			#endregion
		}

		public enum ApiMethodExecutionType
		{
			None = 0,
			Integrated = 1,
			Remote = 2
		}

		public enum ApiMethodExecutionMode
		{
			None = 0,
			Sequential = 1,
			Parallel = 2
		}
		/// <summary>
		/// Each node lists its own ancestors, so the chain nests recursively. If a node appears in
		/// its own Ancestors chain, Newtonsoft's default reference-loop handling throws on
		/// serialization.
		/// </summary>
		public sealed class AncestorBottomUp
		{
			#region Public Properties

			public int Id { get; set; }
			public string Name { get; set; }
			/// <summary>
			/// A value of None is not written to JSON. Reading JSON that lacks the property leaves
			/// the enum at its default, which is also None, so the round trip keeps the value.
			/// </summary>
			[DefaultValue(ApiObjectType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiObjectType ApiObjectType { get; set; }

			public List<AncestorBottomUp> Ancestors { get; set; }
			#endregion
		}

		/// <summary>
		/// Has the same node shape as AncestorBottomUp but links downward through Children instead
		/// of upward.
		/// </summary>
		public sealed class AncestorTopDown
		{
			#region Public Properties

			public int Id { get; set; }
			public string Name { get; set; }
			[DefaultValue(ApiObjectType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiObjectType ApiObjectType { get; set; }

			public List<AncestorTopDown> Children { get; set; }
			#endregion
		}

		public sealed class ChannelProperties
		{
			#region Public Properties

			public long ID { get; set; }
			public string Name { get; set; }
			#endregion
		}

		/// <summary>
		/// SubsequentMethods holds full ApiMethod objects, which derive from this class, so methods
		/// nest into a tree with NextLevelMethodExecutionMode stored beside each level. Unlike
		/// ApiMethodParameter, ApiObjectType gets no preset here and stays None until assigned.
		/// </summary>
		public class ApiMethodBase
		{
			#region Public Properties

			public int ID { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
			public string Alias { get; set; }

			public int ConnectionID { get; set; }
			[DefaultValue(ApiObjectType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiObjectType ApiObjectType { get; set; }
			/// <summary>
			/// Reuses the objectType numbers, so a JSON feed is 22 and an XML feed is 20.
			/// </summary>
			public objectType DataFeedFormat { get; set; }
			public ApiMethodExecutionType MethodExecutionType { get; set; }
			public List<ApiMethod> SubsequentMethods { get; set; }
			public ApiMethodExecutionMode NextLevelMethodExecutionMode { get; set; } 
			#endregion
		}

		public sealed class ApiMethod : ApiMethodBase
		{
			#region Public Properties

			public List<AncestorBottomUp> Ancestors { get; set; }
			/// <summary>
			/// The nesting is two-level: first by child object type, then by an int key, mapping to
			/// a string.
			/// </summary>
			public Dictionary<ApiObjectType, Dictionary<int, string>> Children { get; set; }
			public ApiDataAction DataAction { get; set; }
			public ApiDataRelation DataRelation { get; set; }
			public string DataRelationMappingSource { get; set; }
			public string DataRelationMappingTarget { get; set; }

			public ApiMethodConnectionProperties ConnectionProperties { get; set; }

			/// <summary>
			/// CallLevel and Timeout are not written while 0. A missing property reads back as 0,
			/// so both round-trip unchanged. DataLimit has no such attribute, so its 0 is written.
			/// </summary>
			[DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public int CallLevel { get; set; }
			[DefaultValue(0), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public int Timeout { get; set; }
			public int DataLimit { get; set; }
			[DefaultValue(false), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public bool UseApiVariablePrefix { get; set; }

			public Dictionary<string, ChannelProperties> Channels { get; set; }
			public List<ApiMethodParameter> ParametersConfiguration { get; set; }
			public List<ApiMethodResponseDataConfiguration> ResponseDataConfiguration { get; set; }
			public ApiObjectStatus Status { get; set; }
			#endregion
		}


		public sealed class ApiMethodParameter
		{
			#region Public Properties

			public int ID { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }

			public int ConnectionID { get; set; }
			public int ConfigurationID { get; set; }
			[DefaultValue(ApiParameterType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiParameterType ParameterType { get; set; }
			public List<AncestorBottomUp> Ancestors { get; set; }
			public List<object> Values { get; set; }
			[DefaultValue(FieldObjectType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public FieldObjectType ObjectType { get; set; }
			[DefaultValue(FieldObjectValueType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public FieldObjectValueType ValueType { get; set; }
			public ApiObjectStatus Status { get; set; }
			public ClipConfigurationField ClipEditorDisplayField { get; set; }
			public int OrderPriority { get; set; }

			public string StaticValue { get; set; }
			public string ResponseMapping { get; set; }
			/// <summary>
			/// The property is written under the lowercase name "separator" and is left out
			/// entirely when its value is exactly ",".
			/// </summary>
			[DefaultValue(","), JsonProperty(PropertyName = "separator", DefaultValueHandling = DefaultValueHandling.Ignore)]
			public string Separator { get; set; }
			/// <summary>
			/// Written as "source". The omitted default is ClipConfiguration (1), not None (0), so
			/// a parameter whose Source is None is still written out.
			/// </summary>
			[DefaultValue(ApiParameterSource.ClipConfiguration), JsonProperty(PropertyName = "source", DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiParameterSource Source { get; set; }
			[DefaultValue(ApiParameterDestination.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiParameterDestination Destination { get; set; }
			#endregion
			/// <summary>
			/// The initializer presets the type tag, so every new instance identifies itself
			/// without help from the caller. No JsonProperty attribute applies, so the tag is
			/// always written, and JSON that carries it overwrites the preset on read.
			/// </summary>
			public ApiObjectType ApiObjectType { get; set; } = ApiObjectType.ApiMethodParameter;
		}

		public sealed class ApiMethodResponseDataConfiguration
		{
			#region Public Properties

			public int ID { get; set; }
			public int ParentID { get; set; }
			public string Name { get; set; }
			public string Description { get; set; }
			public int ConnectionID { get; set; }
			public int ConfigurationID { get; set; }

			public List<AncestorBottomUp> Ancestors { get; set; }

			[DefaultValue(ApiMethodDataType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiMethodDataType DataType { get; set; }
			[DefaultValue(ApiMethodDataSubType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiMethodDataSubType DataSubType { get; set; }
			[DefaultValue(FieldObjectType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public FieldObjectType SourceObjectType { get; set; }
			[DefaultValue(FieldObjectValueType.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public FieldObjectValueType SourceValueType { get; set; }
			[DefaultValue(ApiMethodDataSource.None), JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
			public ApiMethodDataSource Source { get; set; }
			public DataProcessingInstructions ProcessingInstructions { get; set; }
			public string DefaultValue { get; set; }

			public string StaticValue { get; set; }
			public string SourceMapping { get; set; }
			public string VariableMapping { get; set; }
			public ApiObjectStatus Status { get; set; }
			public int OrderPriority { get; set; }

			
			#endregion
			/// <summary>
			/// Presets the type tag the same way as ApiMethodParameter.ApiObjectType.
			/// </summary>
			public ApiObjectType ApiObjectType { get; set; } = ApiObjectType.ApiMethodResponseData;
		}

		public enum ApiDataAction
		{
			None = 0,
			AddNode = 2,
			AppendNode = 3,
			RefineNode = 4
		}

		public enum ApiDataRelation
		{
			None = 0,
			NodeToNode = 1,
			NodeToAllParentNodes = 2,
			NodeArrayToNode = 3
		}

		/// <summary>
		/// The subtype numbers in ApiMethodDataSubType are grouped by hundreds matching these
		/// numbers: 230 / 100 = 2 = Paging, 310 / 100 = 3 = Duration, 420 / 100 = 4 = Status. No
		/// code here performs that mapping.
		/// </summary>
		public enum ApiMethodDataType
		{
			None = 0,
			Data = 1,
			Paging = 2,
			Duration = 3,
			Status = 4,
			DataContainer = 11
		}

		public sealed class ModificationSource
		{
			#region Public Properties

			public ModificationLocation Location { get; set; }
			public string ItemID { get; set; }
			public int Position { get; set; }
			public ApiObjectType ApiObjectType { get; set; }
			#endregion
		}

		public enum ApiMethodDataSubType
		{
			None = 0,

			Paging_PagesCount = 210,
			Paging_ItemsPerPage = 220,
			Paging_PageNr = 230,
			Paging_First = 240,
			Paging_Last = 250,
			Paging_Previous = 260,
			Paging_Next = 270,
			Paging_Link = 290,

			Duration_Milliseconds = 310,

			Status_IsSuccess = 410,
			Status_Code = 420,
			Status_Message = 430,
			Status_Timestamp = 440,
			Status_ItemsCount = 450
		}

		public enum ApiMethodDataSource
		{
			None = 0,
			InputParameter = 1,
			ParameterStore = 4,
			StaticValue = 8
		}

		public enum ApiParameterType
		{
			None = 0,
			Pivot = 2,
			Filter = 4
		}

		/// <summary>
		/// ParameterStore (4) and StaticValue (8) have the same numbers as in ApiMethodDataSource,
		/// and None (0) is shared too, so those members keep their meaning when cast between the
		/// two enums.
		/// </summary>
		public enum ApiParameterSource
		{
			None = 0,
			ClipConfiguration = 1,
			MethodResponse = 2,
			ParameterStore = 4,
			StaticValue = 8
		}

		public enum ApiParameterDestination
		{
			None = 0,
			InputParameter = 1,
			ParameterStore = 4,
			UrlPath = 7,
			MessageBodyRaw = 11,
			MessageBodyFormData = 12
		}

		public enum FieldObjectType
		{
			None = 0,
			Element = 1,
			List = 6,
			Dictionary = 8
		}

		/// <summary>
		/// From Boolean onward, each nullable member is its base number plus one (Int32 32,
		/// NullableInt32 33), so base values are even and nullable ones odd. Object and
		/// NullableObject (1 and 2) do not follow this.
		/// </summary>
		public enum FieldObjectValueType
		{
			None = 0,
			Object = 1,
			NullableObject = 2,
			Boolean = 10,
			NullableBoolean = 11,
			String = 20,
			NullableString = 21,
			Int32 = 32,
			NullableInt32 = 33,
			Int64 = 64,
			NullableInt64 = 65,
			Decimal = 96,
			NullableDecimal = 97
		}

		/// <summary>
		/// Both parts stay null unless assigned.
		/// </summary>
		public sealed class DataProcessingInstructions
		{
			#region Public Properties

			public DataProcessing Processing { get; set; }
			public PagingConfiguration Paging { get; set; }
			#endregion
		}

		public sealed class DataProcessing
		{
			#region Public Properties

			public List<DataProcessingInstruction> Instructions { get; set; }
			#endregion
		}

		/// <summary>
		/// Link starts as a new PagingLink, so a freshly built configuration never has a null Link.
		/// IsPagingEnabled and Mode are set independently, and nothing here keeps them consistent.
		/// </summary>
		public sealed class PagingConfiguration
		{
			#region Public Properties

			public PagingMode Mode { get; set; }
			public PagingLink Link { get; set; } = new PagingLink();
			public int LastPageNr { get; set;  }

			public bool IsPagingEnabled { get; set; }
			#endregion

		}

		public enum PagingMode
		{
			None = 0,
			UsePagination = 1,
			CalculateFromElementsCount = 2,
		}

		/// <summary>
		/// Url and CurrentPageParameter start as empty strings rather than null; JSON can still set
		/// them to null.
		/// </summary>
		public sealed class PagingLink
		{
			#region Public Properties

			public PagingLinkSource Source { get; set; }
			public string Url { get; set; } = string.Empty;
			public string CurrentPageParameter { get; set; } = string.Empty;
			#endregion
		}

		public enum PagingLinkSource
		{
			None = 0,
			FromSourceMapping = 1,
			FromUrl = 2
		}

		public sealed class DataProcessingInstruction
		{
			#region Public Properties

			public DataProcessingInstructionType Type { get; set; }
			public string Description { get; set; }
			public VariableMacroConfiguration MacroConfiguration { get; set; }
			public VariableLocalizationConfiguration LocalizationConfiguration { get; set; }

			public string RegexSearch { get; set; }
			public string RegexReplace { get; set; }
			/// <summary>
			/// Stores options as letter codes; only "i" and "s" are recognised when read, in either
			/// letter case.
			/// </summary>
			public List<string> RegexOpts { get; set; }
			/// <summary>
			/// Rebuilds the RegexOptions from RegexOpts on every call; nothing is cached, so edits
			/// to the list show up at once.
			/// </summary>
			public RegexOptions GetRegexOptions()
			{
				return RegexOptionsFromList(RegexOpts);
			}
			/// <summary>
			/// Uses the default returnNullOnEmpty = true, so RegexOptions.None stores null. Flags
			/// other than IgnoreCase and Singleline are dropped: IgnoreCase | Multiline stores
			/// ["i"] and reads back as IgnoreCase alone.
			/// </summary>
			public void SetRegexOptions(RegexOptions opt)
			{
				RegexOpts = RegexOptionsToList(opt);
			}
			/// <summary>
			/// Each entry is lower-cased with the current culture and OR-ed in. Unknown letters are
			/// ignored and duplicates are harmless; for example ["I", "s", "m"] gives IgnoreCase |
			/// Singleline. A null list returns None, but a null entry throws NullReferenceException
			/// at ToLower.
			/// </summary>
			public RegexOptions RegexOptionsFromList(IList<string> options)
			{
				RegexOptions regexOptions = RegexOptions.None;
				if (options == null)
				{
					return regexOptions;
				}
				foreach (var option in options)
				{
					switch (option.ToLower())
					{
						case "i":
							regexOptions |= RegexOptions.IgnoreCase;
							break;
						case "s":
							regexOptions |= RegexOptions.Singleline;
							break;
					}
				}
				return regexOptions;
			}
			/// <summary>
			/// None returns null, or an empty list when returnNullOnEmpty is false. Only IgnoreCase
			/// and Singleline are checked, in that order. Multiline alone therefore returns an
			/// empty list, not null, because the input is not None.
			/// </summary>
			public List<string> RegexOptionsToList(RegexOptions opt, bool returnNullOnEmpty = true)
			{
				if (opt == RegexOptions.None)
				{
					 return returnNullOnEmpty ? null : new List<string>();
				}
				List<string> result = new List<string>();
				if (opt.HasFlag(RegexOptions.IgnoreCase))
				{
					result.Add("i");
				}
				if (opt.HasFlag(RegexOptions.Singleline))
				{
					result.Add("s");
				}
				return result;
			}
			#endregion
		}
		public enum DataProcessingInstructionType
		{
			None = 0,
			Regex = 1,
			Macro = 2,
			Localization = 3
		}
		/// <summary>
		/// Keys use the default case-sensitive comparer, so "Accept" and "accept" are separate
		/// headers. No constructor sets IsInherited, so it starts false.
		/// </summary>
		public class RequestHeadersDictionary : Dictionary<string, string>
		{
			#region Public Properties

			public bool IsInherited { get; set; }
			#endregion
			#region Constructors
			public RequestHeadersDictionary() : base() { }
			/// <summary>
			/// The copy takes every entry, but the new dictionary uses the default comparer, not
			/// the comparer of the source dictionary.
			/// </summary>
			public RequestHeadersDictionary(Dictionary<string, string> headersDictionary) : base(headersDictionary) { }

			/// <summary>
			/// Converts a list of header definitions into a dictionary
			/// </summary>
			/// <param name="headersList"></param>
			public RequestHeadersDictionary(List<ApiBuilderNameValueContainer> headersList)
			{
				// Add throws ArgumentException when a name repeats and ArgumentNullException when
				// a name is null, so a list with "X" twice fails the whole construction. A null
				// list throws NullReferenceException at the foreach.
				foreach(ApiBuilderNameValueContainer item in headersList)
				{
					Add(item.Name, item.Value);
				}
			}

			#endregion
		}

		public sealed class ConnectionConfiguration
		{
			#region Public Properties

			public ConnectionRequest Request { get; set; }
			#endregion

			public ConnectionConfiguration()
			{

			}

			/// <summary>
			/// PopulateObject writes the JSON's matching properties onto this instance. Properties
			/// absent from the JSON keep their defaults, so Request stays null if the JSON has no
			/// Request. Null or malformed JSON makes the constructor throw.
			/// </summary>
			public ConnectionConfiguration(string configurationJson)
			{
				JsonConvert.PopulateObject(configurationJson, this);
			}
		}

		public sealed class ConnectionRequest
		{
			#region Public Properties

			public RequestMethod Method { get; set; }
			public RequestContentType ContentType { get; set; }
			public List<ApiBuilderNameValueContainer> Headers { get; set; }
			public List<AuthenticationMethod> AuthenticationMethods { get; set; }
			#endregion
		}

		public enum RequestMethod
		{
			None = 0,
			GET = 1,
			POST = 2
		}

		/// <summary>
		/// Most numbers match the MimeTypeXid values for the same MIME types;
		/// Application_X_WWW_FORM_URLENCODED (85) has no entry there.
		/// </summary>
		public enum RequestContentType
		{
			None = 0,
			Application_CSV = 45,
			Application_JSON = 22,
			Application_PDF = 90,
			Application_VND_MS_EXCEL = 61,
			Application_VND_MS_WORD = 62,
			Application_XML = 20,
			Application_X_WWW_FORM_URLENCODED = 85,
			Image_GIF = 74,
			Image_JPEG = 73,
			Image_PNG = 72,
			Text_HTML = 30,
			Text_PLAIN = 40
		}

		public sealed class AuthenticationMethod
		{
			#region Public Properties

			public string Type { get; set; }
			/// <summary>
			/// Nothing here stops several methods in one list from all having IsDefault set.
			/// </summary>
			public bool IsDefault { get; set; }
			public AuthenticationItem Settings { get; set; }
			public ApiObjectType Source { get; set; }
			#endregion
		}

		/// <summary>
		/// Instances of this type are what the list constructor of RequestHeadersDictionary reads,
		/// taking Name as the key and Value as the value.
		/// </summary>
		public sealed class ApiBuilderNameValueContainer
		{
			#region Public Properties

			public string Name { get; set; }
			public string Value { get; set; }
			public ApiObjectType Source { get; set; }
			#endregion
		}
		public interface IHandlerResult
		{
			public bool success { get; set; }
			public string message { get; set; }
			public int code { get; set; }
		}
		/// <summary>
		/// code in IHandlerResult is a plain int, so these members must be cast to be stored there.
		/// </summary>
		public enum HandlerOperationResponseCode
		{
			Error = -1,
			OK = 0,
			Warning = 2,
		}

		/// <summary>
		/// An unassigned result has success false and code 0.
		/// </summary>
		public class HandlerResult : IHandlerResult
		{
			#region Public Properties

			public bool success { get; set; }
			public string message { get; set; }
			public int code { get; set; }
			#endregion
		}
		/// <summary>
		/// data starts as default(T), which is null for reference types.
		/// </summary>
		public sealed class HandlerDataResult<T> : HandlerResult
		{
			#region Public Properties

			public T data { get; set; }
			#endregion
		}
		public enum FindUserMode
		{
			BySubjectId = 1,
			ByUserName = 2
		}
		public enum UserAuthenticationRequestSource
		{
			WebFrontend = 1,
			WebApi = 2
		}

		public class JsDataStoreCollectionItem<TValue, TDisplay>
		{
			#region Public Properties

			/// <summary>
			/// Value is ordered first and Display second.
			/// </summary>
			[DataMember(Order = 1, IsRequired = true)]
			public TValue Value { get; set; }
			[DataMember(Order = 2, IsRequired = true)]
			public TDisplay Display { get; set; }
			#endregion
		}

		public class AppSettingsCache
		{
			#region CONSTANTS
			/// <summary>
			/// Every constant holds its own identifier as text except dictLangUserDefined, whose
			/// value comes from AppSettingsCacheKeys; that value must itself be a compile-time
			/// constant for this declaration to compile.
			/// </summary>
			public const string
				linkedInstances = "linkedInstances",
				defaultServiceIdByInterfaceId = "defaultServiceIdByInterfaceId",
				serviceNameById = "serviceNameById",
				interfaceIdByName = "interfaceIdByName",
				interfaceNameById = "interfaceNameById",
				xmlConfigurationTemplateDictionary = "xmlConfigurationTemplateDictionary",
				xsltTemplateDictionary = "xsltTemplateDictionary",
				dictLang = "dictLang",
				clipOverrides = "clipOverrides",
				dbConnectionRepository = "dbConnectionRepository",
				dynamicLanguages = "dynamicLanguages",
				serviceProperties = "serviceProperties",
				apiVariables = "apiVariables",
				clipVariables = "clipVariables",
				apiDistributionTargets = "apiDistributionTargets",
				contentEncodingNameById = "contentEncodingNameById",
				clipGeneratorConfiguration = "clipGeneratorConfiguration",
				dictUsers = "dictUsers",
				distributionSets = "distributionSets",
				distributionTargetIdByDistributionSetId = "distributionTargetIdByDistributionSetId",
				distributionTargets = "distributionTargets",
				linkedSites = "linkedSites",
				mediamanagerDistributionTargets = "mediamanagerDistributionTargets",
				retargetingDistributionTargets = "retargetingDistributionTargets",
				usergroupById = "usergroupById",
				distributionChannelPaths = "distributionChannelPaths",
				dbTables = "dbTables",
				editorkitChildDbInstances = "editorkitChildDbInstances",
				distributionSetById = "distributionSetById",
				languagesImplemented = "languagesImplemented",
				interfaceDisplayNameById = "interfaceDisplayNameById",
				pmGroups = "pmGroups",

				lang = "lang",
				lang_de_isoAlpha2_x_isoAlpha3 = "lang_de_isoAlpha2_x_isoAlpha3",
				lang_de_isoAlpha3_x_isoAlpha2 = "lang_de_isoAlpha3_x_isoAlpha2",
				lang_en_isoAlpha2_x_isoAlpha3 = "lang_en_isoAlpha2_x_isoAlpha3",
				lang_en_isoAlpha3_x_isoAlpha2 = "lang_en_isoAlpha3_x_isoAlpha2",
				lang_de_country_x_isoAlpha3 = "lang_de_country_x_isoAlpha3",
				lang_de_country_x_isoAlpha2 = "lang_de_country_x_isoAlpha2",
				lang_de_isoAlpha2_x_country = "lang_de_isoAlpha2_x_country",
				lang_de_isoAlpha3_x_country = "lang_de_isoAlpha3_x_country",
				lang_en_country_x_isoAlpha3 = "lang_en_country_x_isoAlpha3",
				lang_en_country_x_isoAlpha2 = "lang_en_country_x_isoAlpha2",
				lang_en_isoAlpha2_x_country = "lang_en_isoAlpha2_x_country",
				lang_en_isoAlpha3_x_country = "lang_en_isoAlpha3_x_country",
				lang_en_country_x_country_de_on_isoAlpha2 = "lang_en_country_x_country_de_on_isoAlpha2",
				lang_en_country_x_country_de_on_isoAlpha3 = "lang_en_country_x_country_de_on_isoAlpha3",
				lang_de_country_x_country_en_on_isoAlpha2 = "lang_de_country_x_country_en_on_isoAlpha2",
				lang_de_country_x_country_en_on_isoAlpha3 = "lang_de_country_x_country_en_on_isoAlpha3",
				dictLangUserDefined = AppSettingsCacheKeys.dictLangUserDefined,

				dataSources = "dataSources";
			#endregion
		}

		/// <summary>
		/// These configuration types use public fields, not properties. Newtonsoft serializes
		/// public fields by default, so the field names appear unchanged as JSON keys. The
		/// hierarchy runs base field, then field, then select field, then the combo variants;
		/// spinner, date, content-selector and API-builder fields derive from the field type
		/// directly.
		/// </summary>
		public class ClipConfigurationBaseField
		{
			#region Public Fields

			public string id;
			public string name;
			public string val;
			public string type;
			#endregion
		}
		public class ClipConfigurationField : ClipConfigurationBaseField
		{
			#region Public Fields

			public string hid;
			public int act;
			public int esc;
			public int dis;
			#endregion
		}

		public class ClipConfigurationBaseSelectField : ClipConfigurationField
		{
			#region Public Fields

			public string str;
			public string strSel;
			/// <summary>
			/// Each list entry is its own string-to-string dictionary; no key set is enforced.
			/// </summary>
			public List<Dictionary<string, string>> strData;
			#endregion
		}

		public sealed class ClipConfigurationLovcomboField : ClipConfigurationBaseSelectField
		{
			#region Public Fields

			public string gvm;
			public string sep;
			#endregion
		}

		public sealed class ClipConfigurationComboField : ClipConfigurationBaseSelectField
		{
			#region Public Fields

			public int edt;
			public int mul;
			public string nfa;
			public string xparam;
			#endregion
		}

		public sealed class ClipConfigurationSpinnerField : ClipConfigurationField
		{
			#region Public Fields

			/// <summary>
			/// The limits and the increment are stored as text, while prec is an int; any parsing
			/// happens outside these classes.
			/// </summary>
			public string minVal;
			public string maxVal;
			public string incr;
			public int prec;
			#endregion
		}

		public sealed class ClipConfigurationDateField : ClipConfigurationField
		{
			#region Public Fields

			public string disDat;
			public string disDatTxt;
			public string fmt;
			public string fmtAlt;
			public string minVal;
			public string maxVal;
			public string minTxt;
			#endregion
		}

		public sealed class ClipConfigurationContentselectorFieldItem : ClipConfigurationBaseField
		{
			#region Public Fields

			public string mod;
			public string xpath;
			#endregion
		}

		public sealed class ClipConfigurationContentselectorField : ClipConfigurationField
		{
			#region Public Fields

			public List<ClipConfigurationContentselectorFieldItem> fields;
			#endregion
		}

		public sealed class ClipConfigurationApiBuilderParameterFieldItem : ClipConfigurationBaseField
		{
			#region Public Fields

			public string mod;
			public string map;
			public string clipEditorDisplayFieldType;
			/// <summary>
			/// The field is declared as the base ClipConfigurationField. Unless type-name handling
			/// is enabled, Newtonsoft reads it back as that base type and drops any subclass-only
			/// fields found in the JSON.
			/// </summary>
			public ClipConfigurationField clipEditorDisplayField;
			#endregion
		}
		public sealed class ClipConfigurationApiBuilderParameterField : ClipConfigurationField
		{
			#region Public Fields

			public List<ClipConfigurationApiBuilderParameterFieldItem> fields;
			#endregion
		}

		public enum encryptedSecureStringFormat
		{
			hex = 1,
			base64 = 2
		}

		/// <summary>
		/// The members have no explicit numbers, so they are 0, 1 and 2 by declaration order;
		/// inserting a member above another renumbers it.
		/// </summary>
		public enum ApiMethodUrlParameterSanitationMode
		{
			None,
			RemoveParameterIfEmpty,
			RemoveParameterValueIfEmpty
		}

		/// <summary>
		/// Code nested in Messaging sees its own messageSource, messageType, messagePriority and
		/// messageMode before any same-named BasicTypes enum.
		/// </summary>
		public class Messaging
		{
			public sealed class MessageQueueController
			{
				#region Public Properties

				public bool IsApproved { get; set; }
				#endregion
			}

			public class Query
			{
				#region Public Properties

				public string target { get; set; }
				public string action { get; set; }
				public string command { get; set; }
				public string section { get; set; }
				public string instanceName { get; set; }
				public string userName { get; set; }
				public string returnType { get; set; }
				public long objectID { get; set; }
				#endregion
			}

			/// <summary>
			/// The constructor presets all three result lists as empty, so a response built this
			/// way can be appended to without null checks.
			/// </summary>
			public sealed class QueryResponse : Query
			{
				#region Public Properties

				public bool success { get; set; }
				public string msg { get; set; }
				public List<FM360Object> objList { get; set; }
				public List<User> userList { get; set; }
				public List<Message> messageList { get; set; }
				#endregion

				public QueryResponse()
				{
					this.objList = new List<FM360Object>();
					this.userList = new List<User>();
					this.messageList = new List<Message>();
				}
			}

			public class Message
			{

				#region Public Properties

				public long id { get; set; }

				//---------APP PROPERTIES, E.G. SIGNALS

				public string action { get; set; }

				//---------ALERT PROPERTIES

				//message properties
				public int type { get; set; }
				public int src { get; set; }
				public int prio { get; set; }
				public int mode { get; set; }
				public string msg { get; set; }
				public string lang { get; set; }
				public string sender { get; set; }

				//destination properties

				public List<string> toRcp { get; set; }
				public List<string> toGrp { get; set; }

				//affected object properties

				public List<FM360Object> objList { get; set; }

				public Query query { get; set; }

				public MessageQueueController mqc { get; set; }
				public DateTime time { get; set; }
				#endregion

				public Message()
				{
					// The id is the local clock's tick count in 100-nanosecond units. Nothing
					// checks it for uniqueness, so two messages created within one clock tick
					// share an id.
					this.id = DateTime.Now.Ticks;

					//init message params
					this.type = (int)messageType.None;
					// messageSource resolves to Messaging.messageSource (None = 0), not the outer
					// BasicTypes.messageSource, which has no None member.
					this.src = (int)messageSource.None;
					// A new message starts at Medium (1), not the zero member Normal.
					this.prio = (int)messagePriority.Medium;
					this.mode = (int)messageMode.Visible;

					this.toRcp = new List<string>();
					this.toGrp = new List<string>();

					this.objList = new List<FM360Object>();

					this.query = new Query();

					this.mqc = new MessageQueueController();

					// time comes from a second DateTime.Now read, so it can be slightly later than
					// the moment encoded in id.
					this.time = DateTime.Now;
				}
			}
			public enum messageSource
			{
				None = 0,
				User = 1,
				System = 2,
				FM360admin = 4
			}
			public enum messageType
			{
				None = 0,
				Chat = 1,
				Popup = 2,
				Pinned = 3
			}
			public enum messagePriority
			{
				Normal = 0,
				Medium = 1,
				High = 2
			}
			public enum messageMode
			{
				Silent = 0,
				Visible = 1
			}
			public sealed class User
			{
				#region Public Properties

				public int ID { get; set; }
				public string LoginName { get; set; }
				public string FirstName { get; set; }
				public string LastName { get; set; }
				public string Email { get; set; }
				public int RoleIDs { get; set; }
				public Boolean IsActive { get; set; }

				public DateTime LoginTime { get; set; }
				public string FM360Instance { get; set; }

				public OpenObjects OpenObjects { get; set; }
				#endregion

				/// <summary>
				/// The constructor presets OpenObjects, and OpenObjects in turn presets its three
				/// lists, so a new User can record open objects without null checks.
				/// </summary>
				public User()
				{
					OpenObjects = new OpenObjects();
				}
			}

			public sealed class OpenObjects
			{
				#region Public Properties

				public List<FM360Object> CmsObjects { get; set; }
				public List<FM360Object> Media { get; set; }
				public List<FM360Object> Actions { get; set; }
				#endregion

				public OpenObjects()
				{
					this.CmsObjects = new List<FM360Object>();
					this.Media = new List<FM360Object>();
					this.Actions = new List<FM360Object>();
				}
			}

			public sealed class FM360Object
			{
				#region Public Properties

				public long ID { get; set; }
				public string Name { get; set; }
				public string UserName { get; set; }
				public string Path { get; set; }
				public int ObjectTypeID { get; set; }

				public string Module { get; set; }
				public string Section { get; set; }
				public string FM360Instance { get; set; }

				public Boolean IsModified { get; set; }
				public Boolean IsChanged { get; set; }
				public Boolean IsNew { get; set; }

				public DateTime OpeningTime { get; set; }
				public DateTime ModifiedTime { get; set; }
				public DateTime SavedTime { get; set; }
				#endregion

				public FM360Object() { }

				//copy constructor
				public FM360Object(FM360Object obj)
				{
					// Copies each property one by one, so any property added to FM360Object must
					// also be added here or copies will lose it. Strings are shared by reference,
					// which is harmless because strings are immutable. A null obj throws
					// NullReferenceException.
					this.ID = obj.ID;
					this.Name = obj.Name;
					this.UserName = obj.UserName;
					this.Path = obj.Path;
					this.ObjectTypeID = obj.ObjectTypeID;

					this.Module = obj.Module;
					this.Section = obj.Section;
					this.FM360Instance = obj.FM360Instance;

					this.IsModified = obj.IsModified;
					this.IsChanged = obj.IsChanged;
					this.IsNew = obj.IsNew;

					this.OpeningTime = obj.OpeningTime;
					this.ModifiedTime = obj.ModifiedTime;
					this.SavedTime = obj.SavedTime;
				}
			}
		}

		public sealed class ServiceProperties
		{
			#region Public Properties

			public string ServiceID { get; set; }
			public string ServiceName { get; set; }
			public string ServiceSafeName { get; set; }
			public string ServiceAlias { get; set; }
			public string ServiceAliasID { get; set; }
			public string ServiceAliasIDs { get; set; }
			public string ServicePmReferencePath { get; set; }
			public string ClipTypeName { get; set; }
			#endregion

			/// <summary>
			/// The parameter order differs from the property order: serviceSafeName comes seventh,
			/// after servicePmReferencePath, so positional callers must follow the constructor
			/// order. This is the only constructor, so Newtonsoft deserialization binds JSON
			/// properties to it by parameter name.
			/// </summary>
			public ServiceProperties(string serviceID, string serviceName, string serviceAlias, string serviceAliasID, string serviceAliasIDs, string servicePmReferencePath, string serviceSafeName, string clipTypeName)
			{
				this.ServiceID = serviceID;
				this.ServiceName = serviceName;
				this.ServiceSafeName = serviceSafeName;
				this.ServiceAlias = serviceAlias;
				this.ServiceAliasID = serviceAliasID;
				this.ServiceAliasIDs = serviceAliasIDs;
				this.ServicePmReferencePath = servicePmReferencePath;
				this.ClipTypeName = clipTypeName;
			}
		}
		public enum HostOs
		{
			Unknown = 0,
			Windows = 1,
			Linux = 2,
			MacOs = 3
		}

		public enum awObjectStatus
		{
			Active = 0,
			Deleted = 1,
			Paused = 2
		}

		public enum UserObjectPropertiesSecurityLevel
		{
			None = 0,
			Insecure = 1,
			Secure = 2
		}

		/// <summary>
		/// Each group is one bit, so a user's groups combine with OR; for example Administrator |
		/// ClipEditor = 4 + 256 = 260. The highest member, Guest, is 2^26 = 67108864, within int
		/// range. Bits 1, 4, 6, 13 to 18, 21, 22, 24 and 25 are unused.
		/// </summary>
		public enum bitmaskGroup : int
		{
			None = 0,
			Superadmin = 0b_0000_0001,
			Administrator = 0b_0000_0100,
			SiteAdministrator = 0b_0000_1000,
			MasterEditor = 0b_0010_0000,
			CmsEditor = 0b_1000_0000,
			ClipEditor = 0b_0001_0000_0000,
			ChannelEditor = 0b_0010_0000_0000,
			TemplateEditor = 0b_0100_0000_0000,
			AdwordsEditor = 0b_1000_0000_0000,
			EditorkitEditor = 0b_0001_0000_0000_0000,
			Partner = 0b_1000_0000_0000_0000_0000,
			Affiliate = 0b_0001_0000_0000_0000_0000_0000,
			User = 0b_1000_0000_0000_0000_0000_0000,
			Guest = 0b_0100_0000_0000_0000_0000_0000_0000
		}

		public enum UserAuthenticationMethod
		{
			None = 0,
			Internal = 1,
			Delegated = 2,
			Any = 3
		}

		/// <summary>
		/// The statuses are separate bits with value 8 unused; for example inactive | pending = 34.
		/// The enum has no [Flags] attribute.
		/// </summary>
		public enum bitmaskStatus
		{
			deleted = 0b_0000_0001,
			inactive = 0b_0000_0010,
			active = 0b_0000_0100,
			cancelled = 0b_0001_0000,
			pending = 0b_0010_0000
		}

		public enum dataDumpMode
		{
			Full = 0,
			Restricted = 1
		}

		public sealed class DataDumpExcludePath
		{
			#region Public Properties

			public int ID { get; set; }
			public string Path { get; set; }
			#endregion
		}

		public enum multiclipState
		{
			None = 0,
			Initial = 1,
			FollowUp = 2
		}

		public enum outputType
		{
			Direct = 0,
			Network = 1,
			FTP = 2,
			SFTP = 3,
			SCP = 4
		}

		public enum ConnectionType
		{
			None = 0,
			Api = 1,
			DB = 2,
			Web = 3
		}

		/// <summary>
		/// No explicit numbers are given, so Unknown is 0 and is the default value; members count
		/// upward in declaration order.
		/// </summary>
		public enum dynamicTokenSource
		{
			Unknown,
			Template,
			Channel,
			Slot,
			Distribution,
			Custom
		}

		public enum childAggregationMode
		{
			None = 0,
			Exclusive = 1,
			Inlusive = 2
		}
		/// <summary>
		/// NEW_RECORD_FLAG (3) equals Modified | New numerically. The enum is not marked [Flags],
		/// and Deleted is -1.
		/// </summary>
		public enum modificationStatus : int
		{
			Deleted = -1,
			None = 0,
			Modified = 1,
			New = 2,
			NEW_RECORD_FLAG = 3
		}

		public enum extFlag
		{
			DontCreate = 0,
			ApplyLimitedProperties = 1,
			ApplyFullProperties = 2
		}

		public enum previewType
		{
			None = 0,
			Inline = 1,
			Window = 2,
			BrowserWindow = 3
		}

		public enum AuthenticationFlow
		{
			None = 0,
			AuthorizationCode = 1,
			ClientCredentials = 2
		}
		public enum AuthenticationScheme
		{
			None = 0,
			Basic = 1,
			Bearer = 2
		}
		public enum ClipGeneratorExecutionMode
		{
			None = 0,
			Integrated = 1,
			DecoupledByHttpRequest = 2,
			DecoupledByWorkerMessageQueue = 3,
			DecoupledByPublishSubscribeMessageQueue = 4,
		}

		public enum ClipCreationError
		{
			None = 0,
			UnspecifiedError = -1,
			ErrorEmptyClipType = -2,
			ErrorUnlicencedInterfaceOrService = -3,
			ErrorEmptyInterfaceOrService = -4,
		}

		public enum renderViewMode
		{
			None = 0,
			Inline = 1,
			Window = 2,
			BrowserWindow = 3,
			Api = 4,
			View = 5
		}

		/// <summary>
		/// Minutes is 0, so an unset DateTimePrecision means minute precision.
		/// </summary>
		public enum DateTimePrecision
		{
			Minutes = 0,
			Seconds = 1
		}

		public enum AuthenticationMode
		{
			None = 0,
			SelfAuthentication = 1,
			PassthroughAuthentication = 2
		}

		/// <summary>
		/// There is no zero member, so default(HelperApplicationType) names no application.
		/// </summary>
		public enum HelperApplicationType
		{
			Gifsicle = 1,
			PhantomJs = 2,
			Puppeteer = 3,
			ImageMagick = 4
		}
		#endregion
	}
}
