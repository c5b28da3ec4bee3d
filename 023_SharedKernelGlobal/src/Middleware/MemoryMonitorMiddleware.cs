/*
 * Wraps each request with managed-heap measurements and timing, logging a start line before
 * calling the next delegate and a summary after it. The summary runs in a finally block, so it is
 * written even when a later component throws. Its log level depends on how much the heap grew. A
 * large heap after the request also triggers a full collection.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace SharedKernel.Global.Middleware
{
    public class MemoryMonitorMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly ILogger<MemoryMonitorMiddleware> _logger;
        /// <summary>
        /// 50 MB, i.e. 52,428,800 bytes of growth during one request.
        /// </summary>
        private const long WarningThresholdBytes = 50L * 1024 * 1024;

        public MemoryMonitorMiddleware(RequestDelegate next, ILogger<MemoryMonitorMiddleware> logger)
        {
            _next = next;
            _logger = logger;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            // Reads the heap estimate without forcing a collection; the figure is process-wide, so
            // allocations by concurrent requests are included.
            long memBefore = GC.GetTotalMemory(false);
            var stopwatch = Stopwatch.StartNew();
            var path = context.Request.Path;
            var method = context.Request.Method;

            _logger.LogInformation("[Memory] START | {Method} {Path} | Memory: {MemMB:F2} MB",
                method, path, memBefore / 1024.0 / 1024.0);

            try
            {
                await _next(context);
            }
            finally
            {
                stopwatch.Stop();
                long memAfter = GC.GetTotalMemory(false);
                // Can be negative when a collection ran during the request.
                long memDiff = memAfter - memBefore;
                long duration = stopwatch.ElapsedMilliseconds;
                int statusCode = context.Response.StatusCode;

                // Growth of exactly 50 MB still logs as normal; only a larger increase warns.
                if (memDiff > WarningThresholdBytes)
                {
                    _logger.LogWarning(
                        "[Memory] ⚠️ HIGH USAGE | {Method} {Path} | Before: {Before:F2} MB | After: {After:F2} MB | DIFF: +{Diff:F2} MB | Duration: {Duration}ms | Status: {Status}",
                        method, path,
                        memBefore / 1024.0 / 1024.0, memAfter / 1024.0 / 1024.0, memDiff / 1024.0 / 1024.0,
                        duration, statusCode);
                }
                else
                {
                    _logger.LogInformation(
                        "[Memory] END | {Method} {Path} | Before: {Before:F2} MB | After: {After:F2} MB | Diff: {Diff:F2} MB | Duration: {Duration}ms | Status: {Status}",
                        method, path,
                        memBefore / 1024.0 / 1024.0, memAfter / 1024.0 / 1024.0, memDiff / 1024.0 / 1024.0,
                        duration, statusCode);
                }

                // Checks absolute heap size, 524,288,000 bytes, regardless of this request's own
                // growth.
                if (memAfter > 500L * 1024 * 1024)
                {
                    _logger.LogWarning("[Memory] 🚨 TOTAL MEMORY HIGH: {Total:F2} MB — Forcing GC", memAfter / 1024.0 / 1024.0);
                    // Asks for a generation 2 collection in optimized mode, letting the runtime
                    // decide whether it is worthwhile, without requiring a blocking collection.
                    GC.Collect(2, GCCollectionMode.Optimized, false);
                }
            }
        }
    }
}
