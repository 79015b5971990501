/*
 * Both members take a clip configuration and an offer count; QuerySql also takes SQL text.
 */
using CALLATIA.Structure.Shared.Clips;

namespace CALLATIA.Structure.Shared.Engines;

public interface IEngineSqlConsumer
{
    string BuildSql(IClipConfig clipConfig, int getOffersCount);

    string QuerySql(IClipConfig clipConfig, string sqlString, int getOffersCount);
}
