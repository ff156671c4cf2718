/*
 * Tests the query objects on their own. Query expands file type groups from the registry and
 * clones deeply, SearchResult refuses scores outside 0 to 1, and PropertyCollection ignores case
 * in names. The static constructor gives the registry a temporary store when MONO_REGISTRY_PATH is
 * unset, so the group key written by the first test lands there.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.MeldaLix;
using VELTEVAN.MeldaLix.QueryObjects;
using Xunit;

namespace VELTEVAN.Tests
{
    public class QueryObjectsTests
    {
        static QueryObjectsTests()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                string dir = Path.Combine(Path.GetTempPath(), "veltevan-tests-registry-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            }
        }

        [Fact]
        public void QueryExpandsTypeGroupsAndClonesDeep()
        {
            // A file type group: its extensions ordered by their values, then the unordered one.
            using (RegistryKey group = Registry.LocalMachine.CreateSubKey(@"Software\VELTEVAN\FoundationObjects\ContentFiles\QTestAudio"))
            {
                group.SetValue(".wav", 2);
                group.SetValue(".mp3", 1);
                group.SetValue(".ogg", "");
            }
            ITREQuery query = new Query();
            // QTestAudio expands to .mp3 (value 1), then .wav (value 2), then .ogg with no number.
            // After it comes .txt, while the second .mp3 is dropped as already present. The result
            // is .mp3|.wav|.ogg|.txt.
            query.FilesOfType = "QTestAudio|.txt|.mp3";
            query.From = new DateTime(2026, 1, 1);
            query.To = new DateTime(2026, 1, 2);
            query.Label = "Court 1";
            query.SubQuery = query.CreateLogical(TREPropertyOperator.TREPropertyOperatorAND,
                query.CreateComparison(TREPropertyComparison.TREPropertyComparisonEQ, "label", "Court 1"),
                query.CreateComparison(TREPropertyComparison.TREPropertyComparisonGT, "duration", 60));

            Assert.Equal(".mp3|.wav|.ogg|.txt", query.FilesOfType);
            Assert.Equal(TRESubQueryType.TRESubQueryTypeLOGICAL, query.SubQuery.SubQueryType);

            // Clone is reached through ICloneable. The checks show that sub-queries are new
            // objects down to the leaf comparison, while the values they hold stay equal.
            Query clone = (Query)((ICloneable)query).Clone();
            Assert.Equal(query.FilesOfType, clone.FilesOfType);
            Assert.Equal(query.From, clone.From);
            Assert.Equal(query.To, clone.To);
            Assert.Equal("Court 1", clone.Label);
            ITRESubQueryLogical logical = (ITRESubQueryLogical)clone.SubQuery;
            Assert.NotSame(query.SubQuery, logical);
            Assert.NotSame(((ITRESubQueryLogical)query.SubQuery).secondSubQuery, logical.secondSubQuery);
            ITRESubQueryComparison second = (ITRESubQueryComparison)logical.secondSubQuery;
            Assert.Equal(TRESubQueryType.TRESubQueryTypeCOMPARISON, second.SubQueryType);
            Assert.Equal(TREPropertyComparison.TREPropertyComparisonGT, second.ComparisonType);
            Assert.Equal("duration", second.Name);
            Assert.Equal(60, second.value);
        }

        [Theory]
        [InlineData(-0.1f)]
        [InlineData(1.1f)]
        public void SearchResultRefusesScoreOutsideZeroToOne(float score)
        {
            // The constructor reports a bad score as a COMException and the setter as an
            // ArgumentOutOfRangeException. A refused set leaves the earlier 0.5 in place; both the
            // low and the high bound are tried.
            Assert.Throws<COMException>(() => new SearchResult(null, score, "id"));
            SearchResult result = new SearchResult(null, 0.5f, "id");
            Assert.Throws<ArgumentOutOfRangeException>(() => result.Score = score);
            Assert.Equal(0.5f, result.Score);
        }

        [Fact]
        public void PropertyCollectionIsCaseInsensitive()
        {
            ITREPropertyCollection properties = new PropertyCollection();
            properties.SetProperty("Label", "first");
            properties.SetProperty("LABEL", "second");
            Assert.True(properties.HasProperty("label"));
            Assert.Equal("second", properties.GetProperty("LaBeL"));
            // Names are stored in lower case, so two sets that differ only in case leave the
            // single name "label" holding the last value.
            Assert.Equal(new[] { "label" }, properties.GetPropertyNames());
            properties.Remove("LABEL");
            Assert.False(properties.HasProperty("Label"));
        }
    }
}
