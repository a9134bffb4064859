/*
 * Each test runs LogHelper calls through Run, which logs under a fresh GUID name, flushes, and
 * returns the single resulting file's lines; tests then check each call's level tag, optional
 * bracketed tag and message by line.
 */
using Serilog;
using Xunit;
namespace Oblalix.McpServers.Shared.Tests;
public class LogHelperTests
{
    static string[] Run(Action calls)
    {
        var name = Guid.NewGuid().ToString("N");
        LogHelper.Init(name);
        calls();
        // Flushing before reading puts every logged line on disk.
        Log.CloseAndFlush();
        var file = Assert.Single(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "..", "Logs", name)));
        Assert.Matches(@"^\d{10}\.log$", Path.GetFileName(file));
        var lines = File.ReadAllLines(file);
        // Init writes this startup line first, so test output begins at index 1.
        Assert.EndsWith("[INF] === 服务启动 ===", lines[0]);
        return lines;
    }

    [Fact]
    public void PlainCallsWriteOneLineAtTheirLevel()
    {
        var lines = Run(() => { LogHelper.Info("i"); LogHelper.Warn("w"); LogHelper.Error("e"); });
        Assert.EndsWith("[INF] i", lines[1]);
        Assert.EndsWith("[WRN] w", lines[2]);
        Assert.EndsWith("[ERR] e", lines[3]);
    }

    [Fact]
    public void TaggedCallsKeepBracesAndCarryTheException()
    {
        var lines = Run(() =>
        {
            LogHelper.Info("srv", "a {x}");
            LogHelper.Warn("srv", "b");
            LogHelper.Error("srv", "c");
            LogHelper.Error("srv", "d", new InvalidOperationException("boom"));
        });
        Assert.EndsWith("[INF] [srv] a {x}", lines[1]);
        Assert.EndsWith("[WRN] [srv] b", lines[2]);
        Assert.EndsWith("[ERR] [srv] c", lines[3]);
        Assert.EndsWith("[ERR] [srv] d", lines[4]);
        // The exception text follows on its own line after the message.
        Assert.StartsWith("System.InvalidOperationException: boom", lines[5]);
    }
}
