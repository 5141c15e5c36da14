/*
 * Works the chek form as a user would. Each test empties and refills table chek with Reset, then
 * shows the form in Run. It reaches the form's private controls by reflection, types with Fill,
 * clicks grid rows with Click, and presses buttons inside Answer so their message boxes get
 * answered. AssertLeaves then compares the table, the grid and the six fields. The tests share one
 * server through the chek collection, so xUnit runs them one at a time.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace hesabdari.Tests
{
	// Each test makes the real form as Program does, shows it and works it through its own controls.
	[Collection("chek")]
	public class ChekTests
	{
		// The six fields in the column order of table chek: serial, branch, amount, bank, date, status.
		private static readonly string[] FieldNames = { "textBoxX1", "textBoxX2", "textBoxX3", "comboBoxEx1", "txtdate", "comboBoxEx2" };

		/// <summary>
		/// Rows as the table holds them, in FieldNames order; Fill also types them into the form,
		/// so each row serves as both input and expected result.
		/// </summary>
		private static readonly string[] First = { "101", "شعبه مرکزی", "5000", "بانک ملی", "1403/01/15", "پاس شده" };

		private static readonly string[] Second = { "102", "شعبه شیراز", "7000", "بانک ملت", "1403/02/20", "پاس نشده" };

		// What the fields read when empty: the date's mask keeps its slashes.
		private static readonly string[] Cleared = { "", "", "", "", "    /  /", "" };

		[Fact]
		public void LoadFillsTheListsAndShowsEveryRowUnderPersianHeaders()
		{
			Reset(First, Second);
			Run(form =>
			{
				Assert.Equal(9, Get<ComboBoxEx>(form, "comboBoxEx1").Items.Count);
				Assert.Equal(new object[] { "پاس شده", "پاس نشده" }, Get<ComboBoxEx>(form, "comboBoxEx2").Items.Cast<object>());
				DataGridViewX grid = Get<DataGridViewX>(form, "dataGridViewX1");
				Assert.Equal(new[] { "سریال چک", "شعبه", "مبلغ", "نام بانک", "تاریخ", "وضعیت" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
				Assert.Equal(new[] { First, Second }, Grid(form));
			});
		}

		[Fact]
		public void RegisterStoresTheFieldsWithTheDatesSlashesAndClearsThem()
		{
			Reset(First);
			Run(form =>
			{
				Fill(form, Second);
				Answer(() => Get<ButtonX>(form, "buttonX1").PerformClick(), "OK");
				// Fill typed the date as 14030220, so this passes only if the stored date and the
				// grid carry the mask's slashes, as in 1403/02/20.
				AssertLeaves(form, new[] { First, Second }, Cleared);
			});
		}

		[Fact]
		public void ReleasingTheMouseOnARowFillsTheFieldsWithIt()
		{
			Reset(First, Second);
			Run(form =>
			{
				Click(form, 1);
				Assert.Equal(Second, Fields(form));
			});
		}

		[Fact]
		public void EditChangesOnlyTheRowOfTheSerialAndKeepsTheSerial()
		{
			Reset(First, Second);
			Run(form =>
			{
				// The serial stays 101, the one the clicked row had, since that is how the edit is
				// meant to find its row.
				string[] edited = { "101", "شعبه تبریز", "9900", "بانک سپه", "1404/03/03", "پاس نشده" };
				Click(form, 0);
				Fill(form, edited);
				Answer(() => Get<ButtonX>(form, "buttonX3").PerformClick(), "OK");
				AssertLeaves(form, new[] { edited, Second }, Cleared);
			});
		}

		[Fact]
		public void DeleteRemovesTheRowOfTheSelectedCell()
		{
			Reset(First, Second);
			Run(form =>
			{
				Click(form, 1);
				Answer(() => Get<ButtonX>(form, "buttonX2").PerformClick(), "OK");
				AssertLeaves(form, new[] { First }, Cleared);
			});
		}

		[Theory]
		[InlineData("Yes")]
		[InlineData("No")]
		public void TheContextMenuDeletesTheSelectedRowOnlyAfterYes(string answer)
		{
			Reset(First, Second);
			Run(form =>
			{
				Click(form, 0);
				Answer(() => Get<ToolStripMenuItem>(form, "حذفToolStripMenuItem").PerformClick(), answer == "Yes" ? new[] { "Yes", "OK" } : new[] { "No" });
				// After No, the fields still hold First, which Click put there, and both rows
				// remain.
				AssertLeaves(form, answer == "Yes" ? new[] { Second } : new[] { First, Second }, answer == "Yes" ? Cleared : First);
			});
		}

		[Fact]
		public void EmptyClearsTheSixFields()
		{
			Reset(First);
			Run(form =>
			{
				Click(form, 0);
				form.empty();
				Assert.Equal(Cleared, Fields(form));
			});
		}

		[Fact]
		public void RegisteringADuplicateSerialRaisesSqlsErrorLeavesTheTableAsItWasAndTheNextRegisterWorks()
		{
			Reset(First);
			Run(form =>
			{
				Fill(form, new[] { "101", "شعبه تبریز", "9900", "بانک سپه", "1404/03/03", "پاس نشده" });
				// With no answers queued, any message box is closed and fails the test, so the
				// SqlException must leave PerformClick without the form showing a box.
				Answer(() => Assert.Throws<SqlException>(() => Get<ButtonX>(form, "buttonX1").PerformClick()));
				// The failed insert must add nothing, and the form must stay usable for the next
				// register.
				Assert.Equal(new[] { First }, Table());
				Fill(form, Second);
				Answer(() => Get<ButtonX>(form, "buttonX1").PerformClick(), "OK");
				AssertLeaves(form, new[] { First, Second }, Cleared);
			});
		}

		private static void Run(Action<chek> test)
		{
			using (chek form = new chek())
			{
				form.Show();
				test(form);
			}
		}

		private static T Get<T>(chek form, string name)
		{
			// GetField gives null for a renamed field, so a wrong name surfaces here as a
			// NullReferenceException.
			return (T)typeof(chek).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Types the row into the fields; the date is typed as its digits alone, as into the mask.
		private static void Fill(chek form, string[] row)
		{
			for (int i = 0; i < FieldNames.Length; i++)
			{
				// The date goes in without its slashes, so 1403/01/15 is typed as 14030115 and the
				// mask supplies the separators.
				Get<Control>(form, FieldNames[i]).Text = FieldNames[i] == "txtdate" ? row[i].Replace("/", "") : row[i];
			}
		}

		private static string[] Fields(chek form)
		{
			return FieldNames.Select(name => Get<Control>(form, name).Text).ToArray();
		}

		// Presses and releases the left button on the first cell of a grid row.
		private static void Click(chek form, int row)
		{
			DataGridViewX grid = Get<DataGridViewX>(form, "dataGridViewX1");
			// The press lands at the centre of column 0 of the row; the rectangle is empty when
			// the row is not on screen.
			Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
			{
				// The protected handlers are invoked directly, down then up, so the grid selects
				// the cell and the form's MouseUp handler runs without a real mouse.
				typeof(DataGridView).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { e });
			}
		}

		// Runs the action while a timer answers its message boxes with the named buttons, in turn, and closes any other.
		private static void Answer(Action action, params string[] buttons)
		{
			Queue<string> answers = new Queue<string>(buttons);
			bool unexpected = false;
			// This is the Windows Forms timer: its ticks run on the UI thread while action blocks
			// inside a modal message box, whose loop still dispatches them.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is chek));
					Button button = box?.Controls.OfType<Button>().FirstOrDefault(b => answers.Count > 0 && b.Text == answers.Peek());
					if (button != null)
					{
						answers.Dequeue();
						button.PerformClick();
					}
					else if (box != null)
					{
						unexpected = true;
						box.Close();
					}
				};
				timer.Start();
				action();
			}
			// Every queued answer must have been used, so a box the test expected but never saw
			// also fails.
			Assert.Empty(answers);
			Assert.False(unexpected, "A message box that the test did not expect was shown.");
		}

		// What a job leaves behind: these rows in the table and in the grid, and these fields.
		private static void AssertLeaves(chek form, string[][] rows, string[] fields)
		{
			Assert.Equal(rows, Table());
			Assert.Equal(rows, Grid(form));
			Assert.Equal(fields, Fields(form));
		}

		private static string[][] Grid(chek form)
		{
			// IsNewRow skips the grid's empty row for adding entries, which is not data.
			return Get<DataGridViewX>(form, "dataGridViewX1").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).ToArray()).ToArray();
		}

		// The table's rows, read back through SqlClient.
		private static string[][] Table()
		{
			DataTable table = new DataTable();
			// Sorting by code keeps the comparison independent of the order in which rows were
			// inserted.
			new SqlDataAdapter("select * from chek order by code", SqlExpressFixture.ConnectionString).Fill(table);
			return table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()).ToArray();
		}

		private static void Reset(params string[][] rows)
		{
			using (SqlConnection connection = new SqlConnection(SqlExpressFixture.ConnectionString))
			{
				connection.Open();
				new SqlCommand("delete from chek", connection).ExecuteNonQuery();
				foreach (string[] row in rows)
				{
					// The values are positional, so each row must follow the table's column order,
					// which FieldNames mirrors.
					SqlCommand insert = new SqlCommand("insert into chek values (@p0, @p1, @p2, @p3, @p4, @p5)", connection);
					for (int i = 0; i < row.Length; i++)
					{
						insert.Parameters.AddWithValue("@p" + i, row[i]);
					}
					insert.ExecuteNonQuery();
				}
			}
		}
	}
}
