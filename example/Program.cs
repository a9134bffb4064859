/*
 * Logs the arguments and a thrown-then-caught exception under "example", then flushes pending
 * output.
 */
using Oblalix.McpServers.Shared;
using Serilog;

LogHelper.Init("example");
LogHelper.Info("example", "args: " + string.Join(' ', args));
try { throw new InvalidOperationException("example failure"); }
catch (Exception ex) { LogHelper.Error("example", "caught", ex); }
Log.CloseAndFlush();
