// Stand-in for SQL Server Express, instance SQLEXPRESS. It answers the instance look-up on UDP port 1434 and
// speaks the part of TDS that System.Data.SqlClient uses, but does no SQL of its own: each statement, with its
// parameters bound by name, runs on SQLite. The login is taken as given; sign-in is not rebuilt.
// Usage: SqlExpress DATABASE_FILE SCHEMA_FILE (the schema runs when the database file does not exist yet).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace SqlExpress
{
	internal static class Program
	{
		private const int PacketSize = 4096;

		private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

		private static string connectionString;

		private static void Main(string[] args)
		{
			bool create = !File.Exists(args[0]);
			connectionString = new SqliteConnectionStringBuilder { DataSource = args[0] }.ToString();
			if (create)
			{
				Execute(File.ReadAllText(args[1]), new List<SqliteParameter>());
			}
			UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Task.Run(() => AnswerLookups(udp, ((IPEndPoint)listener.LocalEndpoint).Port));
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Task.Run(() => Serve(client));
			}
		}

		private static void AnswerLookups(UdpClient udp, int port)
		{
			byte[] reply = Encoding.ASCII.GetBytes("ServerName;" + Dns.GetHostName() + ";InstanceName;SQLEXPRESS;IsClustered;No;Version;10.0.0.0;tcp;" + port + ";;");
			while (true)
			{
				IPEndPoint sender = null;
				byte[] request = udp.Receive(ref sender);
				if (request[0] == 0x04 && Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0').Equals("SQLEXPRESS", StringComparison.OrdinalIgnoreCase))
				{
					byte[] answer = new byte[3 + reply.Length];
					answer[0] = 0x05;
					BitConverter.TryWriteBytes(answer.AsSpan(1), (ushort)reply.Length);
					reply.CopyTo(answer, 3);
					udp.Send(answer, answer.Length, sender);
				}
			}
		}

		private static void Serve(TcpClient client)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				byte[] message;
				while ((message = ReadMessage(stream, out byte type)) != null)
				{
					MemoryStream reply = new MemoryStream();
					BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
					if (type == 0x12)
					{
						// Pre-login: version, encryption not supported, instance accepted, end of options.
						w.Write(new byte[] { 0x00, 0, 16, 0, 6, 0x01, 0, 22, 0, 1, 0x02, 0, 23, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 0x02, 0x00 });
					}
					else if (type == 0x10)
					{
						string database = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), BitConverter.ToUInt16(message, 70) * 2);
						// Any database named in the login is accepted and reported as current,
						// whereas SQL Server refuses a login to a database it does not have.
						Token(w, 0xE3, t => { t.Write((byte)1); VarChar(t, database); VarChar(t, "master"); });
						Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
						Token(w, 0xE3, t => { t.Write((byte)4); VarChar(t, PacketSize.ToString()); VarChar(t, PacketSize.ToString()); });
						Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 0x04 }); VarChar(t, "SqlExpress"); t.Write(new byte[] { 10, 0, 0, 0 }); });
						Done(w, 0, 0);
					}
					else if (type == 0x01)
					{
						int headers = BitConverter.ToInt32(message, 0);
						w.Write(Execute(Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<SqliteParameter>()));
					}
					else if (type == 0x03)
					{
						w.Write(Call(message));
					}
					WriteMessage(stream, reply.ToArray());
				}
			}
		}

		// An RPC to sp_executesql: the statement, its declarations, then the parameters it names.
		private static byte[] Call(byte[] message)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
			r.BaseStream.Position = BitConverter.ToInt32(message, 0);
			ushort nameLength = r.ReadUInt16();
			r.ReadBytes(nameLength == 0xFFFF ? 2 : nameLength * 2);
			r.ReadUInt16();
			string statement = null;
			List<SqliteParameter> parameters = new List<SqliteParameter>();
			while (r.BaseStream.Position < message.Length)
			{
				string name = new string(r.ReadChars(r.ReadByte()));
				r.ReadByte();
				object value;
				byte type = r.ReadByte();
				if (type == 0xE7)
				{
					r.ReadUInt16();
					r.ReadBytes(Collation.Length);
					ushort length = r.ReadUInt16();
					value = length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(r.ReadBytes(length));
				}
				else if (type == 0x26)
				{
					r.ReadByte();
					byte length = r.ReadByte();
					value = length == 0 ? DBNull.Value : length == 8 ? r.ReadInt64() : length == 4 ? r.ReadInt32() : length == 2 ? r.ReadInt16() : r.ReadByte();
				}
				else
				{
					// Only the two parameter types read above are taken; any other ends the call
					// with an error, whereas SQL Server accepts every parameter type.
					return Error(new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported."));
				}
				if (name.Length > 0)
				{
					parameters.Add(new SqliteParameter(name, value));
				}
				else
				{
					statement ??= (string)value;
				}
			}
			return Execute(statement, parameters);
		}

		private static byte[] Execute(string sql, List<SqliteParameter> parameters)
		{
			try
			{
				MemoryStream result = new MemoryStream();
				BinaryWriter w = new BinaryWriter(result, Encoding.Unicode);
				// Each request opens its own SQLite connection, so transactions, temporary tables
				// and settings do not carry from one request to the next as they do in a SQL
				// Server session.
				using (SqliteConnection connection = new SqliteConnection(connectionString))
				{
					connection.Open();
					SqliteCommand command = connection.CreateCommand();
					command.CommandText = sql;
					command.Parameters.AddRange(parameters);
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						int rows = 0;
						if (reader.FieldCount > 0)
						{
							bool[] integer = new bool[reader.FieldCount];
							w.Write((byte)0x81);
							w.Write((ushort)reader.FieldCount);
							for (int i = 0; i < reader.FieldCount; i++)
							{
								// Column types are cut to two: a declared SQLite type starting
								// with int goes as an integer, anything else as text, whereas SQL
								// Server sends each column's own type.
								integer[i] = reader.GetDataTypeName(i).StartsWith("int", StringComparison.OrdinalIgnoreCase);
								w.Write(0);
								w.Write((ushort)1);
								w.Write(integer[i] ? new byte[] { 0x26, 4 } : new byte[] { 0xE7, 0x40, 0x1F });
								if (!integer[i])
								{
									w.Write(Collation);
								}
								VarChar(w, reader.GetName(i));
							}
							for (; reader.Read(); rows++)
							{
								w.Write((byte)0xD1);
								for (int i = 0; i < reader.FieldCount; i++)
								{
									if (integer[i])
									{
										w.Write((byte)(reader.IsDBNull(i) ? 0 : 4));
										if (!reader.IsDBNull(i))
										{
											w.Write(reader.GetInt32(i));
										}
									}
									else
									{
										byte[] text = reader.IsDBNull(i) ? null : Encoding.Unicode.GetBytes(reader.GetString(i));
										w.Write((ushort)(text?.Length ?? 0xFFFF));
										w.Write(text ?? new byte[0]);
									}
								}
							}
						}
						Done(w, 0x10, reader.FieldCount > 0 ? rows : reader.RecordsAffected);
					}
				}
				return result.ToArray();
			}
			catch (Exception ex)
			{
				return Error(ex);
			}
		}

		// An error token, which the client raises as a SqlException, then the end of the request.
		private static byte[] Error(Exception ex)
		{
			MemoryStream result = new MemoryStream();
			BinaryWriter w = new BinaryWriter(result, Encoding.Unicode);
			Token(w, 0xAA, t =>
			{
				// Error numbers are SQLite's codes, or 50000 for other failures, and severity is
				// always 16, so SqlException.Number differs from what SQL Server gives for the
				// same fault, such as a duplicate key.
				t.Write((ex as SqliteException)?.SqliteErrorCode ?? 50000);
				t.Write((byte)1);
				t.Write((byte)16);
				t.Write((ushort)ex.Message.Length);
				t.Write(Encoding.Unicode.GetBytes(ex.Message));
				VarChar(t, "SQLEXPRESS");
				VarChar(t, "");
				t.Write(1);
			});
			Done(w, 0x02, 0);
			return result.ToArray();
		}

		private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
		{
			MemoryStream data = new MemoryStream();
			body(new BinaryWriter(data, Encoding.Unicode));
			w.Write(token);
			w.Write((ushort)data.Length);
			w.Write(data.ToArray());
		}

		private static void VarChar(BinaryWriter w, string text)
		{
			w.Write((byte)text.Length);
			w.Write(Encoding.Unicode.GetBytes(text));
		}

		private static void Done(BinaryWriter w, ushort status, long rows)
		{
			w.Write((byte)0xFD);
			w.Write(status);
			w.Write((ushort)0);
			w.Write(rows);
		}

		private static byte[] ReadMessage(Stream stream, out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			do
			{
				if (stream.ReadAtLeast(header, 8, false) < 8)
				{
					return null;
				}
				type = header[0];
				byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
				stream.ReadExactly(data);
				message.Write(data);
			}
			while ((header[1] & 0x01) == 0);
			return message.ToArray();
		}

		private static void WriteMessage(Stream stream, byte[] reply)
		{
			int offset = 0;
			byte packet = 1;
			do
			{
				int length = Math.Min(PacketSize - 8, reply.Length - offset);
				bool last = offset + length == reply.Length;
				stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 });
				stream.Write(reply, offset, length);
				offset += length;
			}
			while (offset < reply.Length);
		}
	}
}
