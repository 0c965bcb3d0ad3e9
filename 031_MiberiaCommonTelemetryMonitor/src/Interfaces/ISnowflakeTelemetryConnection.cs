using System.Data.Common;
using Snowflake.Data.Client;

namespace Miberia.Common.TelemetryMonitor.Interfaces;

/// <summary>
/// Owns the long-lived Snowflake telemetry connection. Implementations are responsible for
/// normalizing the connection string, applying the connector's telemetry settings and
/// opening the connection.
/// </summary>
public interface ISnowflakeTelemetryConnection
{
    /// <summary>
    /// True once <see cref="ConfigureAsync"/> has successfully opened the connection.
    /// </summary>
    bool IsConfigured { get; }

    /// <summary>
    /// Opens the connection from the supplied connection string (which must already carry
    /// warehouse/db/schema/role as needed) and applies any connector-level telemetry
    /// settings that have to be set before the first command. Throws if the connection
    /// cannot be opened.
    /// </summary>
    Task ConfigureAsync(string connectionString, CancellationToken cancellationToken = default);

    /// <summary>
    /// Closes and disposes the underlying connection. Idempotent — safe to call when
    /// <see cref="IsConfigured"/> is false.
    /// </summary>
    Task ReleaseAsync();

    /// <summary>
    /// Creates a <see cref="SnowflakeDbCommand"/> bound to the connection so callers can populate
    /// <c>CommandText</c> and parameters before calling
    /// <see cref="SnowflakeDbCommand.ExecuteNonQueryAsync(System.Threading.CancellationToken)"/>.
    /// Returns null if the connection is not in the <see cref="System.Data.ConnectionState.Open"/>
    /// state — callers must check for null.
    /// </summary>
    SnowflakeDbCommand TryCreateCommand();
}
