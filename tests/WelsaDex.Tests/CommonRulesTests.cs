// Aliased: its namespace WelsaDex.PowerShell would hide PowerShell.Create in this test namespace.
extern alias WelsaDexPowerShell;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Runtime.ExceptionServices;
using WelsaDex.Configuration;
using WelsaDex.Diagnostics;
using WelsaDexPowerShell::WelsaDex.Powershell.Cmdlets;
using WelsaDexPowerShell::WelsaDex.PowerShell.DTOs.BT;
using Xunit;

namespace WelsaDex.Tests
{
    /// <summary>
    /// The rules of the common library (WelsaDex) the cmdlets rest on: retries and their waits, settings, assertions, file
    /// versions, the LINQ helpers the cmdlets call, and the throttling message the bases write for the retry strategy;
    /// also the library's string tokenizer, which no cmdlet calls yet.
    /// In the "module" collection so that its environment changes never overlap the module tests.
    /// </summary>
    [Collection("module")]
    public class CommonRulesTests
    {
        /// <summary>
        /// Assert.Throws wants exactly AssertionFailedException, not a derived type, and the
        /// message is handed back for comparison.
        /// </summary>
        private static string Fails(Action action) => Assert.Throws<AssertionFailedException>(action).Message;

        /// <summary>
        /// Asks a strategy once, as the retry manager would after a failure with this message; done
        /// is the number of retries already made. Returns the decision and the wait in
        /// milliseconds.
        /// </summary>
        private static (ErrorAction, double) Decide(RetryStrategy strategy, int done, string message)
        {
            var action = strategy(done, ExceptionDispatchInfo.Capture(new InvalidOperationException(message)), out var wait);
            return (action, wait.TotalMilliseconds);
        }

        [Fact]
        public void RetryManagerRetriesAfterTheWaitAndGivesUpWithTheFirstFailure()
        {
            // The action fails on its first two calls and succeeds on the third, so
            // NumberOfCompletedRetries is seen as 0, 1, 2.
            var seen = new List<int>();
            var watch = Stopwatch.StartNew();
            new RetryManager { Action = ctx => { seen.Add(ctx.NumberOfCompletedRetries); if (seen.Count < 3) throw new InvalidOperationException("busy"); }, RetryStrategy = RetryStrategies.PowerShellRetryStrategy(2, 60) }.Execute();
            Assert.Equal(new[] { 0, 1, 2 }, seen);
            // Two retries with a 60 ms interval mean at least 120 ms of waiting.
            Assert.True(watch.ElapsedMilliseconds >= 120, $"waited {watch.ElapsedMilliseconds} ms");

            var calls = 0;
            // Every call fails: two retries give three calls, and the exception that surfaces is
            // the first ("try 1"), not the last.
            var failure = Assert.Throws<InvalidOperationException>(() => new RetryManager { Action = _ => throw new InvalidOperationException("try " + ++calls), RetryStrategy = RetryStrategies.PowerShellRetryStrategy(2, 1) }.Execute());
            Assert.Equal((3, "try 1"), (calls, failure.Message));
        }

        [Fact]
        public void StringTokenizerSplitGivesBackWhatJoinJoined()
        {
            // A comma separates and a single backslash escapes. The inputs hold leading and
            // trailing backslashes, a bare comma, a backslash before a comma and a double
            // backslash, and all must survive Join then Split.
            var tokenizer = new Serialization.StringTokenizer(",", "\\");
            var folders = new[] { @"\Inbox\", "a,b", @"c\,d\\", "e" };
            Assert.Equal(folders, tokenizer.Split(tokenizer.Join(folders)));
        }

        [Fact]
        public void PowerShellStrategyWaitsTheSuggestedMillisecondsElseItsIntervalAndStopsAtTheMaximum()
        {
            // At most two retries, a 40 ms interval and no jitter.
            var strategy = RetryStrategies.PowerShellRetryStrategy(2, 40);
            // A "Suggested backoff time N ms." message replaces the interval, so 1500 ms is waited
            // as given.
            Assert.Equal((ErrorAction.Retry, 1500), Decide(strategy, 0, "Throttled. Suggested backoff time 1500 ms."));
            // A time in seconds is not read, so the interval is used.
            Assert.Equal((ErrorAction.Retry, 40), Decide(strategy, 1, "Throttled. Suggested backoff time 2 s."));
            // A suggestion of zero is not used either.
            Assert.Equal((ErrorAction.Retry, 40), Decide(strategy, 1, "Throttled. Suggested backoff time 0 ms."));
            // With two retries already done the strategy aborts with no wait, whatever the message
            // suggests.
            Assert.Equal((ErrorAction.Abort, 0), Decide(strategy, 2, "Throttled. Suggested backoff time 1500 ms."));
            // With jitter on and no suggestion, 15000 to 59999 ms is added to the interval.
            var (jittered, wait) = Decide(RetryStrategies.PowerShellRetryStrategy(2, 40, true), 0, "down");
            Assert.Equal(ErrorAction.Retry, jittered);
            Assert.InRange(wait, 40 + 15000, 40 + 59999);

            Assert.Equal(35000, BackoffTimeParser.ParseBackoffTimeToMilliseconds("x Suggested backoff time 35000 ms y"));
            // Null, blank text, seconds, a missing number and the service's raw "Retry at" form
            // all fail with 0. The raw form is why ThrowBackOffException rewrites the message
            // before any strategy sees it.
            foreach (var text in new[] { null, " ", "Suggested backoff time 35 s", "Suggested backoff time  ms", "Retry at (UTC): 01/02/2030 10:00:00" })
            {
                Assert.False(BackoffTimeParser.TryParseBackoffTimeToMilliseconds(text, out var none));
                Assert.Equal(0, none);
            }
            // The non-Try parser throws instead of returning false.
            Assert.Throws<BackoffTimeParsingException>(() => BackoffTimeParser.ParseBackoffTimeToMilliseconds("Suggested backoff time 35 s"));
        }

        [Fact]
        public void SettingsAreReadFromTheEnvironmentFirstThenTheSettingsAndAMissingKeyFails()
        {
            // With no environment variable, the value comes from the settings. BaseCmdLet reads
            // this same key into DefaultBackoffTime.
            var fromSettings = ConfigurationManager.Read<int>("ApiAccessDisabledDuration");
            Assert.Equal((60000, ResolutionLevel.Settings), (fromSettings.Value, fromSettings.ResolutionLevel));
            try
            {
                // A variable of the same name overrides the settings and is converted from text,
                // so "1234" becomes 1234.
                Environment.SetEnvironmentVariable("ApiAccessDisabledDuration", "1234");
                var fromEnvironment = ConfigurationManager.Read<int>("ApiAccessDisabledDuration");
                Assert.Equal((1234, ResolutionLevel.Environment), (fromEnvironment.Value, fromEnvironment.ResolutionLevel));
            }
            finally
            {
                // Cleared in finally so that a failed assertion cannot leave 1234 behind for later
                // reads.
                Environment.SetEnvironmentVariable("ApiAccessDisabledDuration", null);
            }

            // A missing key fails with AssertionFailedException, while ReadOrDefault returns the
            // given default at level Default.
            Assert.Equal("The key 'JcommonNoSuchKey' was not found.", Fails(() => ConfigurationManager.Read<string>("JcommonNoSuchKey")));
            var fallback = ConfigurationManager.ReadOrDefault("JcommonNoSuchKey", defaultValue: 7);
            Assert.Equal((7, ResolutionLevel.Default), (fallback.Value, fallback.ResolutionLevel));
        }

        [Fact]
        public void AssertionsPassGoodValuesAndNameAWordOrFormatASentence()
        {
            // None of these may throw; zero passes AssertNotNegative.
            Errors.Assert(true, "x"); Errors.AssertNotNull(new object(), "ticket"); Errors.AssertNotNullNorWhiteSpace("a"); Errors.AssertHasData(new[] { 1 }); Errors.AssertNotEmptyGuid(Guid.NewGuid()); Errors.AssertNotNegative(0L);
            // With no text a fixed sentence is used, and a single word becomes the subject
            // ("ticket must not be null."). A text with arguments is formatted with them ("The
            // ticket of 3 is missing.").
            Assert.Equal(new[]
            {
                "Assertion failed.", "Value 5 is out of range.", "Reference to a null object.", "ticket must not be null.", "The ticket of 3 is missing.",
                "url must not be null or white space.", "name must not be null or empty.", "items must not be null or empty.", "id must not be an empty Guid.", "count must not be negative.",
            }, new[]
            {
                Fails(() => Errors.Assert(false)), Fails(() => Errors.Assert(false, "Value {0} is out of range.", 5)), Fails(() => Errors.AssertNotNull(null)),
                Fails(() => Errors.AssertNotNull(null, "ticket")), Fails(() => Errors.AssertNotNull(null, "The ticket of {0} is missing.", 3)),
                Fails(() => Errors.AssertNotNullNorWhiteSpace(" ", "url")), Fails(() => Errors.AssertNotNullNorEmpty("", "name")), Fails(() => Errors.AssertHasData(new int[0], "items")),
                Fails(() => Errors.AssertNotEmptyGuid(Guid.Empty, "id")), Fails(() => Errors.AssertNotNegative(-1L, "count")),
            });
        }

        [Fact]
        public void FileVersionsCompareNumberByNumberWithMissingPartsAsZeroAndRejectBadText()
        {
            FileVersion V(string text) => new FileVersion(text);
            // Build and revision are padded to five digits and missing parts are written as 0;
            // BaseCmdLet.ApiVersion sends this form.
            Assert.Equal("1.2.00003.00000", V("1.2.3").ToString());
            Assert.True(V("1.10") > V("1.9") && V("2") > V("1.99.99.99") && V("1.2.0.1") > V("1.2") && V("1.2") < V("1.2.0.1"));
            Assert.True(V("1.2") == V("1.2.0.0") && V("1.2") <= V("1.2.0") && V("1.2") >= V("1.2") && V("1.2") != V("1.2.0.1"));
            Assert.Equal(new[] { "1.9.00000.00000", "1.10.00000.00000", "2.0.00000.00000" }, new[] { V("2"), V("1.10"), V("1.9") }.OrderBy(v => v).Select(v => v.ToString()));
            // Rejected inputs are null, empty, five parts, an empty part, a negative part, letters
            // and an eleven-digit part; in each case the out value is null.
            foreach (var text in new[] { null, "", "1.2.3.4.5", "1..2", "1.-1", "a.b", "99999999999" })
            {
                Assert.False(FileVersion.TryParse(text, out var none), text);
                Assert.Null(none);
            }
            Assert.True(FileVersion.TryParse("10.0.15.3", out var parsed) && 15 == parsed.BuildVersion && 3 == parsed.RevisionVersion);
        }

        /// <summary>
        /// Empty cmdlets on the two bases; only Bt carries a Cmdlet attribute, so GetFirstAttribute
        /// is checked both ways.
        /// </summary>
        [Cmdlet(VerbsCommon.Get, "JcommonProbe")]
        private class Bt : BTBaseCmdLet { protected override void InternalProcess() { } }

        private class Mw : MWBaseCmdLet { protected override void InternalProcess() { } }

        [Fact]
        public void CmdletLinqHelpersBatchCloneMatchAndFindTheCmdletName()
        {
            // Chunks keep their order and the last holds the rest, so 7 items by 3 give 3, 3 and
            // 1.
            Assert.Equal(new[] { "1,2,3", "4,5,6", "7" }, Enumerable.Range(1, 7).Batch(3).Select(b => string.Join(",", b)));
            Assert.Equal(2, Enumerable.Range(1, 6).Batch(3).Count());
            Assert.Empty(new int[0].Batch(3));
            // A size of 0 fails only once enumerated, hence ToList.
            Fails(() => Enumerable.Range(1, 2).Batch(0).ToList());

            var customer = new CustomerDTO { CompanyName = "a" };
            var copy = customer.CloneObject();
            copy.CompanyName = "b";
            Assert.Equal(("a", "b"), (customer.CompanyName, copy.CompanyName));
            var names = new[] { "x", "y" };
            // An array passed as object is copied too, so writing "z" into the copy leaves names
            // as x,y.
            var copiedNames = (string[])LinqUtils.CloneObject((object)names);
            copiedNames[0] = "z";
            Assert.Equal("x,y|z,y", string.Join(",", names) + "|" + string.Join(",", copiedNames));

            Assert.True("https://LocalHost:8080/cb".CaseInsensitiveContains("localhost"));
            Assert.False("urn:ietf:wg:oauth:2.0:oob".CaseInsensitiveContains("localhost"));
            // An empty search text fails the assertion rather than matching.
            Fails(() => "abc".CaseInsensitiveContains(""));

            Assert.Equal("JcommonProbe", typeof(Bt).GetFirstAttribute<CmdletAttribute>().NounName);
            Assert.Null(typeof(Mw).GetFirstAttribute<CmdletAttribute>());
        }

        /// <summary>A command runtime that takes everything and answers with defaults, so WriteWarning works off the pipeline.</summary>
        public class QuietRuntime : DispatchProxy
        {
            /// <summary>
            /// Every ICommandRuntime call returns the default of its return type, e.g. false for a
            /// bool and null for void or reference types.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        [Fact]
        public void ThrottledCallsOfBothServicesWaitTheTimeTheServiceSuggestsPlusTheMargin()
        {
            var culture = CultureInfo.CurrentCulture;
            // A culture-dependent parse would swap day and month here.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB"); // day first, while the service writes month first
            try
            {
                var btResponse = new ManagementProxy.ManagementService.FailureResponse { ProcessingError = new ManagementProxy.ManagementService.ProcessingError { ErrorCode = ManagementProxy.ManagementService.ErrorCode.ApiAccessDisabled } };
                var mwResponse = new MigrationProxy.WebApi.FailureResponse { ProcessingError = new MigrationProxy.WebApi.ProcessingError { ErrorCode = MigrationProxy.WebApi.ErrorCode.Throttled } };
                // Each row holds the cmdlet, the base that declares the private
                // ThrowBackOffException, the failure response and a setter for its message.
                // Reflection does not find a private method through a derived type.
                foreach (var (cmdlet, writer, response, setMessage) in new (BaseCmdLet, Type, object, Action<string>)[]
                {
                    (new Bt(), typeof(BaseCmdLet), btResponse, m => btResponse.ProcessingError.Message = m),
                    (new Mw(), typeof(MWBaseCmdLet), mwResponse, m => mwResponse.ProcessingError.Message = m),
                })
                {
                    // The warning written before the throw goes to this proxy.
                    cmdlet.CommandRuntime = DispatchProxy.Create<ICommandRuntime, QuietRuntime>();
                    var retryAt = DateTime.UtcNow.AddSeconds(4);
                    // Cut to whole seconds because the message has no fractions, so the written
                    // time equals retryAt exactly.
                    retryAt = retryAt.AddTicks(-(retryAt.Ticks % TimeSpan.TicksPerSecond));
                    setMessage("Too many calls. Retry at (UTC): " + retryAt.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                    // Taken before the call, so the base reads the clock later and its time left
                    // can only be shorter than retryAt minus before.
                    var before = DateTime.UtcNow;
                    // Reflection wraps the thrown InvalidOperationException in
                    // TargetInvocationException.
                    var thrown = Assert.Throws<TargetInvocationException>(() => writer.GetMethod("ThrowBackOffException", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmdlet, new[] { response }));
                    // The interval is 1 ms, so a Retry with a wait of several seconds shows the
                    // rewritten message was parsed.
                    var (action, wait) = Decide(RetryStrategies.PowerShellRetryStrategy(2, 1), 0, Assert.IsType<InvalidOperationException>(thrown.InnerException).Message);
                    // About 3000 to 4000 ms are left, plus the 5000 ms margin, so the expected
                    // wait is 8000 to 9000 ms.
                    var suggested = (retryAt - before).TotalMilliseconds + 5000;
                    Assert.Equal(ErrorAction.Retry, action);
                    // The lower bound allows up to a second between before and the base's own
                    // clock read.
                    Assert.InRange(wait, suggested - 1000, suggested + 1); // the base rounds to whole milliseconds
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
