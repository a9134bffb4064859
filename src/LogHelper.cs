/*
 * Sets up a process-wide Serilog file logger in a Logs folder one level above the application's
 * base directory, and adds thin wrappers for information, warning and error entries. Init must run
 * before the wrappers write to a file; until then they go to Serilog's default logger, which drops
 * events.
 */
using Serilog;
namespace Oblalix.McpServers.Shared;
public static class LogHelper
{
    private static readonly string _baseDir;
    private static string? _serverName;
    static LogHelper()
    {
        _baseDir = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "Logs"));
        Directory.CreateDirectory(_baseDir);
    }
    public static void Init(string serverName)
    {
        _serverName = serverName;
        var dir = Path.Combine(_baseDir, serverName);
        Directory.CreateDirectory(dir);
        // Files roll hourly, each capped at 1024^3 bytes (1 GiB), and 7*24 = 168 are kept, about
        // one week; shared: true lets several processes write the same file.
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .WriteTo.File(Path.Combine(dir, ".log"), outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff} [{Level:u3}] {Message:lj}{NewLine}{Exception}", fileSizeLimitBytes: 1024 * 1024 * 1024, shared: true, rollingInterval: RollingInterval.Hour, retainedFileCountLimit: 7 * 24)
            .CreateLogger();
        Log.Information("=== 服务启动 ===");
    }
    public static void Info(string message) => Log.Information(message);
    /// <summary>
    /// The server name is logged as a structured Server property as well as in the text.
    /// </summary>
    public static void Info(string serverName, string message) => Log.Information("[{Server}] {Message}", serverName, message);
    public static void Warn(string message) => Log.Warning(message);
    public static void Warn(string serverName, string message) => Log.Warning("[{Server}] {Message}", serverName, message);
    public static void Error(string message) => Log.Error(message);
    public static void Error(string serverName, string message) => Log.Error("[{Server}] {Message}", serverName, message);
    public static void Error(string serverName, string message, Exception ex) => Log.Error(ex, "[{Server}] {Message}", serverName, message);
}
