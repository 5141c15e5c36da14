/*
 * Gives the chek collection one server process and one unused database file for the whole run. The
 * constructor returns only once a SqlClient login succeeds. Dispose stops the process before
 * removing the file it had open.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace hesabdari.Tests
{
	// Starts stubs/SqlExpress (built beforehand, as the README's test command does) on a fresh database made from
	// src/hesabdari.sql, waits until it answers, and stops it when the tests end.
	public class SqlExpressFixture : IDisposable
	{
		/// <summary>
		/// The instance form .\SQLEXPRESS makes SqlClient ask UDP port 1434 for the instance's TCP
		/// port.
		/// </summary>
		public const string ConnectionString = "Data Source=.\\SQLEXPRESS;Initial Catalog=hesabdari;User ID=sa;Password=hesabdari";

		/// <summary>
		/// A new file name each run means the file is absent, so the server builds the schema
		/// first.
		/// </summary>
		private readonly string database = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

		private readonly Process server;

		public SqlExpressFixture()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			// Climbs parent folders from the test output until one holds src/hesabdari.sql, taken
			// as the repository root.
			while (!File.Exists(Path.Combine(root, "src", "hesabdari.sql")))
			{
				root = Path.GetDirectoryName(root);
			}
			string program = Path.Combine(root, "stubs", "SqlExpress", "bin", "Debug", "net10.0", "SqlExpress.dll");
			this.server = Process.Start(new ProcessStartInfo("dotnet", "\"" + program + "\" \"" + this.database + "\" \"" + Path.Combine(root, "src", "hesabdari.sql") + "\"") { UseShellExecute = false });
			for (int i = 0; ; i++)
			{
				try
				{
					using (SqlConnection connection = new SqlConnection(ConnectionString))
					{
						connection.Open();
						return;
					}
				}
				catch (SqlException) when (i < 50 && !this.server.HasExited)
				{
					Thread.Sleep(200);
				}
			}
		}

		public void Dispose()
		{
			// Killing first releases the server's hold on the database file, so the delete can
			// succeed.
			this.server.Kill();
			this.server.WaitForExit();
			File.Delete(this.database);
		}
	}

	[CollectionDefinition("chek")]
	public class ChekCollection : ICollectionFixture<SqlExpressFixture>
	{
	}
}
