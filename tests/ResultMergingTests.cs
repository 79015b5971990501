/*
 * Tests for merging one result into another and for the success rule of options results.
 * DataImportResult and TaskRunnerResult both have AppendDataAcquisitionResult, which folds a
 * source's success flag and its per-severity message lists into the target. The merge reads every
 * severity key of the source, so a source without one throws. GenerateOptionsResult and
 * TaskOptionsGenerationStatus succeed only when the option count equals ExpectedProperties.
 */
using CALLATIA.Structure.Shared.Data;
using CALLATIA.Structure.Shared.Tasks;
using Xunit;

namespace CALLATIA.Structure.Shared.Tests
{
    public class ResultMergingTests
    {
        [Fact]
        public void ImportResultsMergeSuccessAndMessages()
        {
            // A new DataImportResult already holds "Errors", "Information" and "Warnings" lists,
            // so they can be filled without adding keys.
            var result = new DataImportResult();
            result.Messages["Errors"].Add("first");
            var source = new DataImportResult { IsSuccess = false };
            source.Messages["Errors"].Add("second");
            source.Messages["Information"].Add("note");

            // Merging the failing source turns the target false. The later successful merge does
            // not set it back, and the null source is skipped without throwing.
            result.AppendDataAcquisitionResult("post", source);
            result.AppendDataAcquisitionResult("post", new DataImportResult());
            result.AppendDataAcquisitionResult("post", null);

            Assert.False(result.IsSuccess);
            // Target messages keep their place and source messages are appended after them:
            // "first" then "second".
            Assert.Equal(new[] { "first", "second" }, result.Messages["Errors"]);
            Assert.Equal(new[] { "note" }, result.Messages["Information"]);
            Assert.Empty(result.Messages["Warnings"]);
        }

        [Fact]
        public void TaskRunnerResultsMergeAndNeedEverySeverity()
        {
            var result = new TaskRunnerResult();
            var source = new TaskRunnerResult();
            source.Messages["Warnings"].Add("slow");

            result.AppendDataAcquisitionResult(source);

            Assert.True(result.IsSuccess);
            Assert.Equal(new[] { "slow" }, result.Messages["Warnings"]);
            // The source has only "Errors", so reading its "Warnings" or "Information" list
            // throws.
            Assert.Throws<KeyNotFoundException>(() => result.AppendDataAcquisitionResult(new TaskRunnerResult { IsSuccess = false, Messages = new() { ["Errors"] = new() } }));
            // A source whose Messages is empty fails the same way in the DataImportResult merge.
            Assert.Throws<KeyNotFoundException>(() => new DataImportResult().AppendDataAcquisitionResult("post", new DataImportResult { Messages = new() }));
        }

        [Fact]
        public void OptionsSucceedOnlyWithTheExpectedCount()
        {
            var options = new Dictionary<string, object> { ["a"] = 1, ["b"] = 2 };

            Assert.True(new GenerateOptionsResult { ExpectedProperties = 2, Options = options }.IsSuccess);
            Assert.False(new GenerateOptionsResult { ExpectedProperties = 3, Options = options }.IsSuccess);
            // With no Options set, even an expected count of 0 is not a success.
            Assert.False(new GenerateOptionsResult { ExpectedProperties = 0 }.IsSuccess);
            Assert.True(new TaskOptionsGenerationStatus { ExpectedProperties = 2, Options = options }.IsSuccess);
            Assert.False(new TaskOptionsGenerationStatus { ExpectedProperties = 1, Options = options }.IsSuccess);
            Assert.False(new TaskOptionsGenerationStatus { ExpectedProperties = 0 }.IsSuccess);
        }
    }
}
