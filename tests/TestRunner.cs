/*
 * Builds an NUnit runner over this assembly and runs it with a listener that prints each leaf
 * test's status and full name. When arguments are given, a name filter is applied to the run. The
 * exit code is 0 only when at least one test passed and none failed.
 */
using System;
using System.Collections.Generic;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;

namespace RaldeRa.Tests
{
    /// <summary>
    /// Runs the tests in this process, so the program's run folder (Application.StartupPath) is
    /// the test folder, as it is for the program itself. Arguments: names of tests to run
    /// (full names, or parts of them); none runs all.
    /// </summary>
    public static class TestRunner
    {
        /// <summary>
        /// Captured when the class is first used, before the run, so listener output goes to the
        /// process console rather than to output NUnit captures for a test.
        /// </summary>
        static readonly System.IO.TextWriter stdout = Console.Out;

        class Listener : ITestListener
        {
            public void TestStarted(ITest test) { }
            public void TestOutput(TestOutput output) { stdout.Write(output.Text); }
            public void SendMessage(TestMessage message) { }

            public void TestFinished(ITestResult result)
            {
                // Fixtures and the assembly have children; only leaf test results are printed.
                if (result.HasChildren)
                {
                    return;
                }
                stdout.WriteLine("{0} {1}", result.ResultState.Status, result.FullName);
                if (result.ResultState.Status == TestStatus.Failed)
                {
                    stdout.WriteLine(result.Message);
                    stdout.WriteLine(result.StackTrace);
                }
            }
        }

        class NameFilter : TestFilter
        {
            readonly string[] names;
            public NameFilter(string[] names) { this.names = names; }

            public override bool Match(ITest test)
            {
                // Matches leaf tests whose full name contains any argument as a substring; for
                // example "Sms" selects every test of SmsTests.
                return !test.HasChildren && Array.Exists(names, n => test.FullName.Contains(n));
            }

            /// <summary>
            /// Returns the parent node unchanged, adding no filter element to the XML.
            /// </summary>
            public override TNode AddToXml(TNode parentNode, bool recursive) { return parentNode; }
        }

        [STAThread]
        public static int Main(string[] args)
        {
            NUnitTestAssemblyRunner runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
            runner.Load(typeof(TestRunner).Assembly, new Dictionary<string, object>());
            ITestResult result = runner.Run(new Listener(), args.Length == 0 ? TestFilter.Empty : new NameFilter(args));
            Console.WriteLine("{0} passed, {1} failed", result.PassCount, result.FailCount);
            // A filter that matched nothing gives zero passes and therefore exit code 1.
            return result.FailCount == 0 && result.PassCount > 0 ? 0 : 1;
        }
    }
}
