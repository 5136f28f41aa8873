/*
 * Checks that Logger raises OnLog for every entry and OnLogForUser only for entries flagged for
 * the user. It also checks that entries are written to log.txt in the working folder and that an
 * exception's inner exception becomes a separate entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace FanControl.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void LogAppendsToTheFileAndTellsTheUserOnlyWhenAsked()
        {
            var logger = TestEnvironment.NewLogger();
            var logged = new List<string>();
            var shown = new List<string>();
            logger.OnLog += logged.Add;
            logger.OnLogForUser += shown.Add;
            Assert.False(logger.HasLog);

            logger.Log("quiet");
            logger.Log("loud", true);

            Assert.True(logger.HasLog);
            Assert.Equal(new[] { "quiet", "loud" }, logged);
            Assert.Equal(new[] { "loud" }, shown);
            string[] lines = File.ReadAllLines(Path.Combine(TestEnvironment.Folder, "log.txt"));
            // Two entries give three lines, so the file holds one line besides the entries, and an
            // entry line ends with ": " and its text.
            Assert.Equal(3, lines.Length);
            Assert.EndsWith(": loud", lines[2]);
        }

        [Fact]
        public void LogOfAnExceptionAddsItsInnerExceptionsAsEntries()
        {
            var logger = TestEnvironment.NewLogger();
            var logged = new List<string>();
            logger.OnLog += logged.Add;

            logger.Log(new InvalidOperationException("outer", new ArgumentException("inner")));

            // One outer and one inner exception give two OnLog calls; the inner entry starts with
            // its type name and message.
            Assert.Equal(2, logged.Count);
            Assert.Contains("outer", logged[0]);
            Assert.StartsWith("System.ArgumentException: inner", logged[1]);
        }
    }
}
