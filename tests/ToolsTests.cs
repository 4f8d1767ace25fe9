/*
 * Checks that StartProcessWithSTDOut returns true when a program ends within the timeout and false
 * when it is still running, without waiting for the program to finish.
 */
using System.Diagnostics;
using OfflineDVD.NET.Classes;
using Xunit;

namespace OfflineDVD.NET.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void StartProcessWithATimeoutKillsAProgramThatRunsPastIt()
        {
            Assert.True(Tools.StartProcessWithSTDOut("sh", "-c \"echo done\"", 5000));

            var watch = Stopwatch.StartNew();
            Assert.False(Tools.StartProcessWithSTDOut("sleep", "5", 500));
            // Well under the 5 s the sleep would take, so the call returns at the timeout.
            Assert.True(watch.ElapsedMilliseconds < 4000, watch.ElapsedMilliseconds + " ms");
        }
    }
}
