/*
 * Checks that a new AppSession keeps the given settings object and starts with fixed counters and
 * empty collections, and that SetData swaps in the passed lists and refreshes LastUpdate.
 */
using System;
using System.Collections.Generic;
using Obsalin;
using Xunit;

namespace LeadCollector.Tests
{
    public class AppSessionTests
    {
        [Fact]
        public void NewSessionHasItsStartingValues()
        {
            AppSettings cfg = new AppSettings();
            AppSession session = new AppSession("code", "name", cfg);

            Assert.Same(cfg, session.Cfg);
            Assert.Equal(10, session.TargetLimit);
            Assert.Equal(1, session.Page);
            Assert.Equal(1, session.ScrollKe);
            Assert.False(session.IsProcessing);
            Assert.Empty(session.Targets);
            Assert.Empty(session.Results);
            Assert.Empty(session.ListIds);
            Assert.Equal(0, session.JmlInsert);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        }

        [Fact]
        public void SetDataReplacesBothListsAndStampsTheTime()
        {
            AppSession session = new AppSession("code", "name", new AppSettings());
            // Setting LastUpdate to MinValue beforehand means the one-minute check below can pass
            // only if SetData wrote a fresh time.
            session.LastUpdate = DateTime.MinValue;
            List<Lead> results = new List<Lead> { new Lead() };
            List<Log> logs = new List<Log> { new Log() };

            session.SetData(results, logs);

            // Assert.Same shows that the lists are stored as given, not copied.
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(DateTime.UtcNow - session.LastUpdate < TimeSpan.FromMinutes(1));
        }
    }
}
