/*
 * A disk-backed telemetry queue that keeps items in a SQLite table until they are uploaded.
 * AddItem only buffers items in memory. A job running every second drains that buffer into the
 * table, and a job running every 30 seconds calls ProcessCurrentQueue and then cleans up. Each row
 * moves from Pending to Sending, then to Sent, or back to Pending with one more retry, and after
 * MaxRetries to NotSent; Sent and NotSent rows are deleted. The drains are serialized by one
 * semaphore and table creation by another, and each job has its own long-lived connection.
 */
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using Miberia.Common.TelemetryMonitor.Interfaces;
using Miberia.Common.TelemetryMonitor.Models;
using Miberia.Common.TelemetryMonitor.TelemetryProcessor;
using Miberia.Common.TelemetryMonitor.Utils;
using Microsoft.Data.Sqlite;
using Miberia.Common.Utils.LoggerUtils;
using Newtonsoft.Json;

namespace Miberia.Common.TelemetryMonitor.Queues
{
	public sealed class SqliteQueue : ITelemetryQueue, IAsyncDisposable
	{
		/// <summary>
		/// A pending row whose retries count has reached this value is marked NotSent and later
		/// deleted. For a row inserted with 0 retries, that happens after its third failed upload.
		/// </summary>
		private const int MaxRetries = 3;
		private readonly string localDbPath;
		private readonly string instrumentationKey;

		/// <summary>
		/// Filled by AddItem from any thread and emptied only by DrainInternalQueue.
		/// </summary>
		private readonly ConcurrentQueue<TelemetryDataItem<IEvent>> internalQueue = [];
		private readonly ITelemetryUploader uploader;
		private readonly ILogger logger;

		/// <summary>
		/// Lets only one drain run at a time across all connections. DisposeAsync also acquires it
		/// to wait for a running drain before closing the connection.
		/// </summary>
		private readonly SemaphoreSlim internalQueueSemaphore = new(1, 1);
		private readonly BackgroundThread internalQueueThread;
		private readonly SqliteConnection internalQueueConnection;

		private readonly BackgroundThread cleanQueueThread;
		private readonly SqliteConnection cleanQueueConnection;

		/// <summary>
		/// Makes the check for the table and its creation one step, so two connections cannot both
		/// find no table and both run CREATE TABLE.
		/// </summary>
		private readonly SemaphoreSlim telemetryTableCreationSemaphore;

		private bool disposedValue;

		public SqliteQueue(ITelemetryUploader uploader, string localDbPath, ILogger logger, string instrumentationKey = "")
		{
			this.logger = logger;
			this.uploader = uploader;
			this.localDbPath = FileHidingHelper.ToHiddenPath(localDbPath);
			this.instrumentationKey = instrumentationKey;

			telemetryTableCreationSemaphore = new SemaphoreSlim(1);

			// Each background job gets its own connection so their commands never share one. With
			// the default open mode, opening also creates the database file if it does not exist.
			internalQueueConnection = OpenConnection(this.localDbPath);
			cleanQueueConnection = OpenConnection(this.localDbPath);

			// Runs after the connections are opened, so the file exists by the time the attribute
			// is set.
			FileHidingHelper.SetHiddenAttribute(this.localDbPath);

			// Create and start up background threads after local data is initiated.
			// This way we will ensure that SQlite Queue can now be safely used from calling code.
			internalQueueThread = CreateAndStartInternalQueueThread();
			cleanQueueThread = CreateAndStartQueueMaintenanceThread();
			disposedValue = false;
		}

		private BackgroundThread CreateAndStartInternalQueueThread()
		{
			var thread = new BackgroundThread(
				async (cancellationToken) =>
				{
					// WaitAsync only stops the wait when the token is cancelled; the drain itself
					// may keep running, which is why DisposeAsync waits on the semaphore
					// afterwards.
					await InternalQueueing().WaitAsync(cancellationToken);
				},
				executeManyTimes: true,
				delayBetweenExecutions: TimeSpan.FromSeconds(1)
			);
			thread.Start();
			return thread;
		}

		private BackgroundThread CreateAndStartQueueMaintenanceThread()
		{
			var thread = new BackgroundThread(
				async (cancellationToken) =>
				{
					await CleanQueue().WaitAsync(cancellationToken);
				},
				true,
				TimeSpan.FromSeconds(30)
			);
			thread.Start();
			return thread;
		}

		#region Internal Queue
		private Task InternalQueueing()
		{
			return DrainInternalQueue(internalQueueConnection);
		}

		private async Task DrainInternalQueue(SqliteConnection connection)
		{
			// The semaphore is acquired before the try block, so the finally block releases only a
			// semaphore that was actually taken.
			await internalQueueSemaphore.WaitAsync();
			try
			{
				// If the connection is closed or broken, the drain is skipped and buffered items
				// wait for a later run.
				if (!await TryPrepareConnection(connection))
				{
					return;
				}
				await CreateTelemetryTableIfNeeded(connection);
				// An exception from InsertItem ends the loop and goes to the catch below; items
				// still in the buffer stay there for the next run.
				while (internalQueue.TryDequeue(out var currentItem))
				{
					await InsertItem(connection, currentItem);
				}

				logger.LogInfo($"[Telemetry Monitor] Internal queueing of the SQLite Queue was successful.");
			}
			catch (Exception e)
			{
				logger.LogError(e, "[Telemetry Monitor] An error occurred during internal queueing of the SQLite Queue.");
			}
			finally
			{
				internalQueueSemaphore.Release();
			}
		}

		/// <summary>
		/// Returns false for Closed or Broken. Any other state that is not Open gets OpenAsync, and
		/// Open is used as it is.
		/// </summary>
		private static async Task<bool> TryPrepareConnection(DbConnection connection)
		{
			var internalState = connection.State;
			if (internalState is System.Data.ConnectionState.Closed or System.Data.ConnectionState.Broken)
			{
				return false;
			}

			if (connection.State != System.Data.ConnectionState.Open)
			{
				await connection.OpenAsync();
			}
			return true;
		}

		/// <summary>
		/// The row reaches SQLite only on the next drain by the one-second job, ProcessCurrentQueue
		/// or DisposeAsync.
		/// </summary>
		public Task AddItem(TelemetryDataItem<IEvent> item)
		{
			internalQueue.Enqueue(item);
			return Task.CompletedTask;
		}

		/// <summary>
		/// Writes one row with bound parameters and the event serialized to JSON; the id column is
		/// assigned by SQLite.
		/// </summary>
		private static async Task InsertItem(SqliteConnection connection, TelemetryDataItem<IEvent> item)
		{
			var command = connection.CreateCommand();
			try
			{
				command.CommandText = @"
                INSERT INTO telemetry(uuid, data, retries, status, type, product_name, session_id)
                VALUES(@uuid, @data, @retries, @status, @type, @productName, @sessionId)
            ";
				command.Parameters.Add("@uuid", SqliteType.Text).Value = item.Uuid;
				command.Parameters.Add("@data", SqliteType.Text).Value = JsonConvert.SerializeObject(item.TelemetryData);
				command.Parameters.Add("@retries", SqliteType.Text).Value = item.CurrentRetries;
				command.Parameters.Add("@status", SqliteType.Text).Value = item.Status;
				command.Parameters.Add("@type", SqliteType.Text).Value = item.EventType;
				command.Parameters.Add("@productName", SqliteType.Text).Value = item.ProductName;
				command.Parameters.Add("@sessionId", SqliteType.Text).Value = item.SessionId;
				await command.ExecuteNonQueryAsync();
			}
			finally
			{
				if (command is not null)
				{
					await command.DisposeAsync();
				}
			}
		}
		#endregion

		#region Clean Queue
		/// <summary>
		/// Runs on a fresh connection, separate from the two held by the jobs, and disposes it when
		/// done. Any exception is logged and not rethrown.
		/// </summary>
		public async Task ProcessCurrentQueue()
		{
			try
			{
				var secondConnection = OpenConnection(localDbPath);
				try
				{
					// Draining first means items still in memory are included in this upload.
					await DrainInternalQueue(secondConnection);
					await CreateTelemetryTableIfNeeded(secondConnection);

					// The read and the switch to Sending happen in one serializable transaction,
					// so the rows returned are the same rows marked Sending.
					var serializableLock = secondConnection.BeginTransaction(System.Data.IsolationLevel.Serializable);
					var pendingItems = await ReadPendingItems(secondConnection, serializableLock);
					await MarkPendingEventsAsSending(secondConnection, serializableLock);

					// The transaction is committed before the upload, so no lock is held during
					// the network call.
					await serializableLock.CommitAsync();

					var uploadResults = await uploader.UploadItems(pendingItems);
					// Every row read is treated as uploaded unless the results map it to a
					// failure. Example: rows {4,5,6} with failure {5} give Sent for {4,6}, while 5
					// goes back to Pending with its retries increased.
					var uploadedEventsIds = pendingItems.Select(item => item.Id).ToHashSet();
					var idsOfEventsThatWereNotUploaded = ComputeIdsOfEventsThatWereNotUploaded(uploadResults, pendingItems);
					var idsOfEventsSuccessfullyUploaded = uploadedEventsIds.Except(idsOfEventsThatWereNotUploaded);

					await MarkEventsAsUploaded(secondConnection, idsOfEventsSuccessfullyUploaded);
					await MarkEventsForRetry(secondConnection, idsOfEventsThatWereNotUploaded);
					if (idsOfEventsThatWereNotUploaded.Any())
					{
						logger.LogWarning($"[Telemetry Monitor] Some events were not uploaded.");
					}

					// This runs after the retry increment, so a row whose retries have just
					// reached MaxRetries becomes NotSent in this same pass.
					await MarkCorrespondingEventsAsNotSend(secondConnection);
					logger.LogInfo("[Telemetry Monitor] SQLite Queue successfully processed the current elements.");
				}
				finally
				{
					if (secondConnection is not null)
					{
						await secondConnection.DisposeAsync();
					}
				}
			}
			catch (Exception e)
			{
				logger.LogError(e, "[Telemetry Monitor] An exception was thrown while processing the current queue");
			}
		}

		/// <summary>
		/// Upload results carry failed events rather than database ids, so each failed event is
		/// matched back to its row by session id and sequence number. Results whose TryRead
		/// succeeds add nothing, and failed events with no matching row are skipped.
		/// </summary>
		private ISet<int> ComputeIdsOfEventsThatWereNotUploaded(List<TelemetryUploadResult> uploadResults,
				List<TelemetryDataItem<IEvent>> pendingItems)
		{
			var allEventsBySessionId = OrganizeBySessionId(pendingItems);
			ISet<int> idsOfEventsThatWereNotUploaded = new HashSet<int>();
			foreach (var result in uploadResults)
			{
				if (!result.TryRead(out var errorMessage, out var eventsThatWereNotUploaded))
				{
					logger.LogError("[Telemetry Monitor] An error occurred while uploading a batch of telemetry events: $" + errorMessage);
					foreach (var eventThatWasNotUploaded in eventsThatWereNotUploaded)
					{
						var possibleId = GetDatabaseIdForSpecificEvent(allEventsBySessionId,
								eventThatWasNotUploaded.SessionId,
								eventThatWasNotUploaded.TelemetryData.SequenceNumber);
						if (possibleId is not null)
						{
							idsOfEventsThatWereNotUploaded.Add(possibleId.Value);
						}
					}
				}
			}
			return idsOfEventsThatWereNotUploaded;
		}

		/// <summary>
		/// Does nothing unless the clean connection is usable. After ProcessCurrentQueue returns,
		/// any rows still in Sending are treated as interrupted and put back to Pending, and only
		/// then are Sent and NotSent rows deleted.
		/// </summary>
		private async Task CleanQueue()
		{
			try
			{
				if (!await TryPrepareConnection(cleanQueueConnection))
				{
					return;
				}
				await ProcessCurrentQueue();
				await CreateTelemetryTableIfNeeded(cleanQueueConnection);
				await MarkEventsThatWereInterruptedAsPending(cleanQueueConnection);
				await DeleteEventsThatNoLongerApply(cleanQueueConnection);
				logger.LogInfo("[Telemetry Monitor] SQLite Queue was successfully cleaned.");
			}
			catch (Exception e)
			{
				logger.LogError(e, "[Telemetry Monitor] An error occurred while cleaning the SQLite Queue.");
			}
		}

		/// <summary>
		/// Rows can be left in Sending when an upload pass fails after its commit; setting them
		/// back to Pending lets the next pass pick them up.
		/// </summary>
		private static async Task MarkEventsThatWereInterruptedAsPending(SqliteConnection connection)
		{
			var pendingCleanupCommand = connection.CreateCommand();
			try
			{
				pendingCleanupCommand.CommandText =
				$"UPDATE telemetry SET status = {(int)ItemStatus.StatusPending} " +
				$"WHERE status = {(int)ItemStatus.StatusSending}";
				await pendingCleanupCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (pendingCleanupCommand is not null)
				{
					await pendingCleanupCommand.DisposeAsync();
				}
			}
		}

		/// <summary>
		/// Groups items by session id for lookup. TryReadTelemetryDataItem replaces a null session
		/// id with an empty string, so every key is non-null.
		/// </summary>
		private static IReadOnlyDictionary<string, List<TelemetryDataItem<IEvent>>> OrganizeBySessionId(
				List<TelemetryDataItem<IEvent>> events)
		{
			var dictionary = new SortedList<string, List<TelemetryDataItem<IEvent>>>();
			foreach (var item in events)
			{
				if (dictionary.TryGetValue(item.SessionId, out var list))
				{
					list.Add(item);
				}
				else
				{
					dictionary[item.SessionId] = [item];
				}
			}
			return dictionary;
		}

		private static int? GetDatabaseIdForSpecificEvent(IReadOnlyDictionary<string, List<TelemetryDataItem<IEvent>>> allEventsBySessionId,
				string sessionId, long sequenceNumber)
		{
			if (!allEventsBySessionId.TryGetValue(sessionId, out var events))
			{
				return null;
			}
			// Find returns the first match, so if two rows in a session share a sequence number,
			// only the first row's id is returned.
			var eventWithGivenSequenceNumber = events.Find(e => e.TelemetryData.SequenceNumber == sequenceNumber);
			return eventWithGivenSequenceNumber?.Id;
		}

		private static async Task DeleteEventsThatNoLongerApply(SqliteConnection connection)
		{
			// Delete events that were uploaded and events that reached their maximum number of retries.
			var deleteCommand = connection.CreateCommand();
			try
			{
				deleteCommand.CommandText =
				"DELETE FROM telemetry " +
				$"WHERE status = {(int)ItemStatus.StatusSent} " +
				$"OR status = {(int)ItemStatus.StatusNotSent}";
				await deleteCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (deleteCommand is not null)
				{
					await deleteCommand.DisposeAsync();
				}
			}
		}

		private static async Task MarkPendingEventsAsSending(SqliteConnection connection,
				SqliteTransaction transaction)
		{
			var fetchCommand = new SqliteCommand(
					$"UPDATE telemetry SET status = {(int)ItemStatus.StatusSending} WHERE status = {(int)ItemStatus.StatusPending}",
					connection,
					transaction);
			try
			{
				await fetchCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (fetchCommand is not null)
				{
					await fetchCommand.DisposeAsync();
				}
			}
		}

		private static async Task MarkEventsForRetry(SqliteConnection connection, IEnumerable<int> eventsIds)
		{
			// Builds a SQL list from the ids, for example {5,9} becomes "(5,9)".
			var idsString = "(" + string.Join(",", eventsIds) + ")";
			var updateCommand = connection.CreateCommand();
			try
			{
				updateCommand.CommandText =
				"UPDATE telemetry " +
				$"SET status = {(int)ItemStatus.StatusPending}, retries = retries + 1 " +
				"WHERE id IN " + idsString;

				await updateCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (updateCommand is not null)
				{
					await updateCommand.DisposeAsync();
				}
			}
		}

		private static async Task MarkCorrespondingEventsAsNotSend(SqliteConnection connection)
		{
			var updateCommand = connection.CreateCommand();
			try
			{
				updateCommand.CommandText =
				"UPDATE telemetry " +
				$"SET status = {(int)ItemStatus.StatusNotSent} " +
				$"WHERE status = {(int)ItemStatus.StatusPending} AND retries >= {MaxRetries}";

				await updateCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (updateCommand is not null)
				{
					await updateCommand.DisposeAsync();
				}
			}
		}

		private Task MarkEventsAsUploaded(SqliteConnection connection, IEnumerable<int> eventsIds)
		{
			return MarkEventsWithStatus(connection, eventsIds, ItemStatus.StatusSent);
		}

		private static async Task MarkEventsWithStatus(SqliteConnection connection, IEnumerable<int> eventsIds, ItemStatus status)
		{
			var idsString = "(" + string.Join(",", eventsIds) + ")";
			var updateCommand = connection.CreateCommand();
			try
			{
				updateCommand.CommandText = $"UPDATE telemetry SET status = {(int)status} WHERE id IN {idsString}";
				await updateCommand.ExecuteNonQueryAsync();
			}
			finally
			{
				if (updateCommand is not null)
				{
					await updateCommand.DisposeAsync();
				}
			}
		}

		private async Task<List<TelemetryDataItem<IEvent>>> ReadPendingItems(SqliteConnection connection,
				SqliteTransaction transaction)
		{
			// Rows that cannot be parsed are logged and left out of the returned list.
			var fetchCommand = new SqliteCommand($"SELECT * FROM telemetry WHERE status = {(int)ItemStatus.StatusPending}",
					connection,
					transaction);
			try
			{
				var reader = await fetchCommand.ExecuteReaderAsync();
				try
				{
					var results = new List<TelemetryDataItem<IEvent>>();
					while (await reader.ReadAsync())
					{

						if (TryReadTelemetryDataItem(reader, out var telemetryItem))
						{
							results.Add(telemetryItem);
						}
					}
					return results;
				}
				finally
				{
					if (reader is not null)
					{
						await reader.DisposeAsync();
					}
				}
			}
			finally
			{
				if (fetchCommand is not null)
				{
					await fetchCommand.DisposeAsync();
				}
			}
		}
		#endregion


		#region Private helper methods
		/// <summary>
		/// SQLite returns INTEGER columns as long, so each value is cast from long before
		/// converting to int or an enum. The stored type picks the deserializer: RobustDeserializer
		/// for exception rows and Event for all others. A null product_name or session_id becomes
		/// an empty string. Any failure is logged and returns false instead of throwing.
		/// </summary>
		private bool TryReadTelemetryDataItem(IDataRecord record,
				[System.Diagnostics.CodeAnalysis.MaybeNullWhen(false)] out TelemetryDataItem<IEvent> telemetryItem)
		{
			try
			{
				var type = (ItemType)(long)record["type"];
				string json = (string)record["data"];
				string productName = (string?)GetNullable(record, "product_name") ?? string.Empty;
				string sessionId = (string?)GetNullable(record, "session_id") ?? string.Empty;

				IEvent telemetryItemData =
				type == ItemType.EventTypeException
					? RobustDeserializer.DeserializeExceptionEvent(json)
					: JsonConvert.DeserializeObject<Event>(json);
				telemetryItem = new TelemetryDataItem<IEvent>(telemetryItemData, productName, sessionId, instrumentationKey)
				{
					EventType = type,
					Id = (int)(long)record["id"],
					Uuid = (string)record["uuid"],
					CurrentRetries = (int)(long)record["retries"],
					Status = (ItemStatus)(long)record["status"],
				};
				return true;
			}
			catch (Exception e)
			{
				logger.LogError(e, $"[Telemetry Monitor] An error occurred while reading a telemetry data item from the local database.");
				telemetryItem = null;
				return false;
			}
		}

		/// <summary>
		/// Turns DBNull into null so the callers above can use the ?? operator.
		/// </summary>
		private static object GetNullable(IDataRecord record, string fieldName)
		{
			var value = record[fieldName];
			return DBNull.Value == value ? null : value;
		}

		/// <summary>
		/// Opens synchronously; the path is used as given as the SQLite data source.
		/// </summary>
		private static SqliteConnection OpenConnection(string localDbPath)
		{
			var builder = new SqliteConnectionStringBuilder { DataSource = localDbPath };
			var connection = new SqliteConnection(builder.ConnectionString);
			connection.Open();
			return connection;
		}

		private static async Task<bool> DoesTelemetryTableExists(SqliteConnection connection)
		{
			var command = connection.CreateCommand();
			try
			{
				// sqlite_master has one row per table, so a match means the table exists.
				command.CommandText = "SELECT name FROM sqlite_master WHERE type='table' AND name ='telemetry'";
				var reader = await command.ExecuteReaderAsync();
				try
				{
					// If a telemetry table exists then the reader can read one row.
					return await reader.ReadAsync();
				}
				finally
				{
					if (reader is not null)
					{
						await reader.DisposeAsync();
					}
				}
			}
			finally
			{
				if (command is not null)
				{
					await command.DisposeAsync();
				}
			}
		}

		private static async Task CreateTelemetryTable(SqliteConnection connection)
		{
			var command = connection.CreateCommand();
			try
			{
				// AUTOINCREMENT keeps SQLite from reusing the ids of deleted rows, so ids from an
				// earlier pass never point to a newer row.
				command.CommandText = @"
                CREATE TABLE telemetry(
                    id INTEGER PRIMARY KEY AUTOINCREMENT,
                    uuid TEXT,
                    data TEXT,
                    retries INTEGER,
                    status INTEGER,
                    type INTEGER,
                    product_name TEXT,
                    session_id TEXT
                )
            ";
				await command.ExecuteNonQueryAsync();
			}
			finally
			{
				if (command is not null)
				{
					await command.DisposeAsync();
				}
			}
		}

		/// <summary>
		/// Called before every table access on each connection, so the first use on any connection
		/// creates the table.
		/// </summary>
		private async Task CreateTelemetryTableIfNeeded(SqliteConnection connection)
		{
			await telemetryTableCreationSemaphore.WaitAsync();
			try
			{
				if (!await DoesTelemetryTableExists(connection))
				{
					await CreateTelemetryTable(connection);
				}
			}
			finally
			{
				telemetryTableCreationSemaphore.Release();
			}
		}
		#endregion

		public async ValueTask DisposeAsync()
		{
			// Any call after the first returns at once.
			if (disposedValue) { return; }
			disposedValue = true;

			// Items still buffered in memory are written to the table before the jobs stop.
			await DrainInternalQueue(internalQueueConnection);

			// The logger and uploader are disposed before the jobs stop, so a job still running can fail its log
			// or upload calls. Those failures are caught by the jobs' own handlers.
			logger.Dispose();
			await uploader.DisposeAsync();

			// The internal job is stopped before its connection is closed.
			await internalQueueThread.DisposeAsync();
			// Wait till the ongoing job (if any) ends to
			// release the lock and close the connection. But do not wait more than 5 seconds.
			var drainFinished = await internalQueueSemaphore.WaitAsync(TimeSpan.FromSeconds(5));
			try
			{
				// The connection is closed even if the five-second wait timed out; the semaphore
				// is released only if it was acquired.
				await internalQueueConnection.DisposeAsync();
			}
			finally
			{
				if (drainFinished)
				{
					internalQueueSemaphore.Release();
				}
			}
			internalQueueSemaphore.Dispose();

			// The clean job is stopped before its connection is closed, the same order as for the
			// internal job.
			await cleanQueueThread.DisposeAsync();
			await cleanQueueConnection.DisposeAsync();
		}
	}
}
