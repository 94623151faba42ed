/*
 * Checks DebugConsole's logging overloads, level filter, on/off switch, history cap and clearing
 * by reading back its static fields and the console output. xUnit builds a fresh instance per
 * test, so the constructor's reset of the shared static fields runs before each test and keeps
 * results independent.
 */
using System;
using System.IO;
using System.Linq;
using TelmeLor.Framework;
using Xunit;

// DebugConsole is static: every test is in this one class, which resets its fields before each.
public class DebugConsoleTests
{
    private readonly StringWriter output = new StringWriter();
    private readonly UnityEngine.Object context = new UnityEngine.Object();

    public DebugConsoleTests()
    {
        DebugConsole.maxQueueSize = 50;
        DebugConsole.isDebugLogEnabled = true;
        DebugConsole.currentDebugLogLevel = DebugLogLevel.NotImportant;
        DebugConsole.messageQueue.Clear();
        Console.SetOut(output);
    }

    private string[] Stored()
    {
        return DebugConsole.messageQueue.Select(m => m.message).ToArray();
    }

    /// <summary>
    /// Shared by the three channel tests, which each log "a" to "d" through the four overloads.
    /// </summary>
    private void AssertLogged(DebugMessageLevel level, string prefix)
    {
        string[] expected = { "a", "b", "c", "d" };
        Assert.Equal(expected, Stored());
        Assert.All(DebugConsole.messageQueue, m => Assert.Equal(level, m.level));
        // With prefix "Warning: " the expected text is "Warning: a", then "Warning: b" and so on,
        // each followed by a newline.
        Assert.Equal(string.Concat(expected.Select(m => prefix + m + Environment.NewLine)), output.ToString());
    }

    [Fact]
    public void LogStoresOnNormalChannelAndPrints()
    {
        DebugConsole.Log("a");
        DebugConsole.Log("b", context);
        // Passing a DebugLogLevel changes only filtering; the stored channel stays Normal.
        DebugConsole.Log("c", DebugLogLevel.Critical);
        DebugConsole.Log("d", context, DebugLogLevel.Critical);
        AssertLogged(DebugMessageLevel.Normal, "");
    }

    [Fact]
    public void LogWarningStoresOnWarningChannelAndPrints()
    {
        DebugConsole.LogWarning("a");
        DebugConsole.LogWarning("b", context);
        DebugConsole.LogWarning("c", DebugLogLevel.Critical);
        DebugConsole.LogWarning("d", context, DebugLogLevel.Critical);
        AssertLogged(DebugMessageLevel.Warning, "Warning: ");
    }

    [Fact]
    public void LogErrorStoresOnErrorChannelAndPrints()
    {
        DebugConsole.LogError("a");
        DebugConsole.LogError("b", context);
        DebugConsole.LogError("c", DebugLogLevel.Critical);
        DebugConsole.LogError("d", context, DebugLogLevel.Critical);
        AssertLogged(DebugMessageLevel.Error, "Error: ");
    }

    [Fact]
    public void LevelFilterAndSwitchDropMessages()
    {
        // Under Critical, the test expects default-level and Important messages dropped, while a
        // Critical warning and even a default-level error are kept.
        DebugConsole.currentDebugLogLevel = DebugLogLevel.Critical;
        DebugConsole.Log("hidden", context);
        DebugConsole.LogWarning("hidden");
        DebugConsole.LogWarning("hidden", context, DebugLogLevel.Important);
        DebugConsole.LogWarning("warning", DebugLogLevel.Critical);
        DebugConsole.LogError("error", context);
        // The switch overrides the level filter: nothing is stored or printed afterwards, errors
        // included.
        DebugConsole.isDebugLogEnabled = false;
        DebugConsole.LogError("off");
        DebugConsole.LogError("off", context);

        Assert.Equal(new[] { "warning", "error" }, Stored());
        Assert.Equal("Warning: warning" + Environment.NewLine + "Error: error" + Environment.NewLine, output.ToString());
    }

    [Fact]
    public void HistoryKeepsNewestMaxQueueSize()
    {
        // With a cap of 3, logging a to d evicts the oldest, leaving b, c, d.
        DebugConsole.maxQueueSize = 3;
        DebugConsole.Log("a");
        DebugConsole.Log("b");
        DebugConsole.Log("c");
        DebugConsole.Log("d");
        Assert.Equal(new[] { "b", "c", "d" }, Stored());

        DebugConsole.maxQueueSize = 1;
        DebugConsole.Log("e");
        Assert.Equal(new[] { "e" }, Stored());

        // Even a cap of 0 keeps the newest message, so "g" replaces "f".
        DebugConsole.maxQueueSize = 0;
        DebugConsole.Log("f");
        DebugConsole.Log("g");
        Assert.Equal(new[] { "g" }, Stored());
    }

    [Fact]
    public void ClearEmptiesHistory()
    {
        DebugConsole.Log("a");
        DebugConsole.Clear();
        Assert.Empty(DebugConsole.messageQueue);
    }

    [Fact]
    public void NullMessageThrowsAndStoresNothing()
    {
        // The expectation is a throw before anything is queued or printed.
        Assert.Throws<NullReferenceException>(() => DebugConsole.Log(null));
        Assert.Empty(DebugConsole.messageQueue);
        Assert.Equal("", output.ToString());
    }
}
