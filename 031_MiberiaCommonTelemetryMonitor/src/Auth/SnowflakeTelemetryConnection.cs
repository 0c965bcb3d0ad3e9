/*
 * Holds at most one open Snowflake connection, with a single-slot semaphore around every swap or
 * close of it. ConfigureAsync closes any earlier connection, normalizes the connection string,
 * adds the telemetry and pooling settings when they are missing, and opens the new connection. The
 * new connection is stored only if it opens; a failed open disposes it and rethrows. ReleaseAsync
 * and disposal close and dispose the stored connection, and TryCreateCommand builds commands on it
 * while it is open.
 */
using System.Data;
using System.Data.Common;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Utils;
using Snowflake.Data.Client;

namespace Miberia.Common.TelemetryMonitor.Auth;

/// <summary>
/// Owns the long-lived connection, opened once from the consumer's connection string.
/// </summary>
public sealed class SnowflakeTelemetryConnection : ISnowflakeTelemetryConnection, IAsyncDisposable, IDisposable
{
    // Added to the connection string unless the caller already sets it.
    static readonly string ClientTelemetryEnabledSetting = "CLIENT_TELEMETRY_ENABLED=true";
    const string ClientTelemetryEnabledKey = "CLIENT_TELEMETRY_ENABLED";

    // Disable the connector's own pool; a single connection is held for its lifetime.
    static readonly string PoolingDisabledSetting = "pooling=false";
    const string PoolingKey = "pooling";

    /// <summary>
    /// Only one configure or release runs at a time, so two callers cannot both swap or close the
    /// stored connection.
    /// </summary>
    readonly SemaphoreSlim _gate = new(1, 1);
    SnowflakeDbConnection? _connection;

    /// <summary>
    /// True only while a connection is stored and still reports Open; one that dropped after
    /// configuring reads as false.
    /// </summary>
    public bool IsConfigured => _connection is { State: ConnectionState.Open };

    public async Task ConfigureAsync(string connectionString, CancellationToken cancellationToken = default)
    {
        await _gate.WaitAsync(cancellationToken);
        try
        {
            // The old connection goes first, so after a failed open the instance holds none and
            // IsConfigured is false.
            await ReleaseCoreAsync();

            string normalized = SnowflakeConnectionStringUtils.NormalizeForNativeDriver(connectionString);
            string effectiveConnectionString = EnsureTelemetryConnectionSettings(normalized);
            SnowflakeDbConnection connection = new() { ConnectionString = effectiveConnectionString };
            try
            {
                await connection.OpenAsync(cancellationToken);
                connection.PreventPooling();
                _connection = connection;
            }
            catch
            {
                // The failed connection is disposed here and the exception passes on to the
                // caller.
                await connection.DisposeAsync();
                throw;
            }
        }
        finally
        {
            _gate.Release();
        }
    }

    public async Task ReleaseAsync()
    {
        await _gate.WaitAsync();
        try
        {
            await ReleaseCoreAsync();
        }
        finally
        {
            _gate.Release();
        }
    }

    /// <summary>
    /// Callers must already hold the gate. The field is cleared before closing, so it never points
    /// at a disposed connection, and the finally disposes even if CloseAsync throws.
    /// </summary>
    async Task ReleaseCoreAsync()
    {
        if (_connection is null)
        {
            return;
        }

        var connection = _connection;
        _connection = null;
        try
        {
            if (connection.State == ConnectionState.Open)
            {
                await connection.CloseAsync(CancellationToken.None).ConfigureAwait(false);
            }
        }
        finally
        {
            await connection.DisposeAsync().ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Ensures the connection string opts the session into Snowflake's telemetry channel
    /// and disables connector-side pooling. Each setting is left as it is when the caller
    /// already sets it.
    /// </summary>
    public static string EnsureTelemetryConnectionSettings(string? connectionString)
    {
        // Example: "account=x;" becomes "account=x;CLIENT_TELEMETRY_ENABLED=true;pooling=false",
        // and null or empty becomes "CLIENT_TELEMETRY_ENABLED=true;pooling=false".
        string normalized = connectionString ?? string.Empty;
        // A case-insensitive substring search anywhere in the string, so an existing setting keeps
        // its value, e.g. "pooling=true" stays.
        if (normalized.IndexOf(ClientTelemetryEnabledKey, StringComparison.OrdinalIgnoreCase) < 0)
        {
            normalized = AppendSetting(normalized, ClientTelemetryEnabledSetting);
        }
        if (normalized.IndexOf(PoolingKey, StringComparison.OrdinalIgnoreCase) < 0)
        {
            normalized = AppendSetting(normalized, PoolingDisabledSetting);
        }
        return normalized;
    }

    static string AppendSetting(string connectionString, string setting)
    {
        // Trailing semicolons are trimmed first so the join never yields ";;".
        return string.IsNullOrEmpty(connectionString)
            ? setting
            : connectionString.TrimEnd(';') + ";" + setting;
    }

    public SnowflakeDbCommand TryCreateCommand()
    {
        var conn = _connection;
        // Null is returned when nothing is stored or the connection is not open.
        if (conn is null || conn.State != ConnectionState.Open)
        {
            return null!;
        }
        return (SnowflakeDbCommand)conn.CreateCommand();
    }

    public async ValueTask DisposeAsync()
    {
        await ReleaseAsync();
        // The gate is disposed only after ReleaseAsync, which still needs it.
        _gate.Dispose();

    }

    public void Dispose() => DisposeAsync().AsTask().GetAwaiter().GetResult();
}
