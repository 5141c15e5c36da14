/*
 * Windows form for keeping rows of the chek table: it lists every row in a grid and adds, edits
 * and deletes one row at a time from six input controls. Each handler points the shared command at
 * the shared connection, rebinds it with fresh parameters, runs it between Open and Close, then
 * reloads the grid through display and clears the inputs through empty. Clicking a grid row copies
 * its six cells into the inputs, so editing is click then change then save.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace hesabdari
{
	public class chek : Form
	{
		public chek()
		{
			this.InitializeComponent();
		}

		public void empty()
		{
			this.textBoxX1.Text = "";
			this.textBoxX2.Text = "";
			this.textBoxX3.Text = "";
			this.comboBoxEx1.Text = "";
			this.comboBoxEx2.Text = "";
			this.txtdate.Text = "";
		}

		/// <summary>
		/// Builds a new DataSet on each call and rebinds the grid to it, so rows added, changed or
		/// deleted by a handler appear. Fill opens and closes the connection itself when it is
		/// closed.
		/// </summary>
		private void display()
		{
			DataSet dataSet = new DataSet();
			SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
			sqlDataAdapter.SelectCommand = new SqlCommand();
			sqlDataAdapter.SelectCommand.Connection = this.con;
			sqlDataAdapter.SelectCommand.CommandText = "select * from chek";
			sqlDataAdapter.Fill(dataSet, "t1");
			this.dataGridViewX1.DataSource = dataSet;
			this.dataGridViewX1.DataMember = "t1";
		}

		/// <summary>
		/// Headers are set by position after display, because the grid's columns only exist once it
		/// is bound; this needs select * to return at least six columns in this order.
		/// </summary>
		private void chek_Load(object sender, EventArgs e)
		{
			this.comboBoxEx1.Items.Add("بانک ملی");
			this.comboBoxEx1.Items.Add("بانک ملت");
			this.comboBoxEx1.Items.Add("بانک صادرات");
			this.comboBoxEx1.Items.Add("بانک کشاورزی");
			this.comboBoxEx1.Items.Add("بانک تجارت");
			this.comboBoxEx1.Items.Add("بانک مسکن");
			this.comboBoxEx1.Items.Add("بانک پاسارگاد");
			this.comboBoxEx1.Items.Add("بانک قوامین");
			this.comboBoxEx1.Items.Add("بانک سپه");
			this.comboBoxEx2.Items.Add("پاس شده");
			this.comboBoxEx2.Items.Add("پاس نشده");
			InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(CultureInfo.CreateSpecificCulture("fa-IR"));
			this.display();
			this.dataGridViewX1.Columns[0].HeaderText = "سریال چک";
			this.dataGridViewX1.Columns[1].HeaderText = "شعبه";
			this.dataGridViewX1.Columns[2].HeaderText = "مبلغ";
			this.dataGridViewX1.Columns[3].HeaderText = "نام بانک";
			this.dataGridViewX1.Columns[4].HeaderText = "تاریخ";
			this.dataGridViewX1.Columns[5].HeaderText = "وضعیت";
		}

		/// <summary>
		/// Parameters.Clear is needed because cmd is shared across handlers and would otherwise
		/// keep the previous command's parameters. Every value is sent as the control's text.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			this.cmd.Connection = this.con;
			this.cmd.Parameters.Clear();
			this.cmd.CommandText = "insert into chek(code,shobe,mablagh,bank,tarekh,vazeyat)values (@q,@w,@e,@r,@f,@g)";
			this.cmd.Parameters.AddWithValue("@q", this.textBoxX1.Text);
			this.cmd.Parameters.AddWithValue("@w", this.textBoxX2.Text);
			this.cmd.Parameters.AddWithValue("@e", this.textBoxX3.Text);
			this.cmd.Parameters.AddWithValue("@r", this.comboBoxEx1.Text);
			this.cmd.Parameters.AddWithValue("@f", this.txtdate.Text);
			this.cmd.Parameters.AddWithValue("@g", this.comboBoxEx2.Text);
			// Close in finally frees the connection for display's Fill; if ExecuteNonQuery throws,
			// the message, refresh and clearing are skipped.
			this.con.Open();
			try
			{
				this.cmd.ExecuteNonQuery();
			}
			finally
			{
				this.con.Close();
			}
			MessageBox.Show("اطلاعات اضافه شد");
			this.display();
			this.empty();
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			// The key comes from column 0 of the row owning the first selected cell; with no
			// selection SelectedCells[0] throws, and a non-numeric key makes Convert.ToInt32
			// throw.
			int value = Convert.ToInt32(this.dataGridViewX1.SelectedCells[0].OwningRow.Cells[0].Value);
			this.cmd.Parameters.Clear();
			this.cmd.Connection = this.con;
			this.cmd.CommandText = "delete from chek where code=@s";
			this.cmd.Parameters.AddWithValue("@s", value);
			this.con.Open();
			try
			{
				this.cmd.ExecuteNonQuery();
			}
			finally
			{
				this.con.Close();
			}
			MessageBox.Show("اطلاعات حذف شد");
			this.display();
			this.empty();
		}

		/// <summary>
		/// Matches on textBoxX1 and rewrites the other five columns; if no row has that code
		/// nothing changes, yet the message still shows.
		/// </summary>
		private void buttonX3_Click(object sender, EventArgs e)
		{
			this.cmd.Parameters.Clear();
			this.cmd.Connection = this.con;
			this.cmd.CommandText = "update chek set shobe=@w,mablagh=@e,bank=@r,tarekh=@f,vazeyat=@g  where code=@q";
			this.cmd.Parameters.AddWithValue("@w", this.textBoxX2.Text);
			this.cmd.Parameters.AddWithValue("@e", this.textBoxX3.Text);
			this.cmd.Parameters.AddWithValue("@r", this.comboBoxEx1.Text);
			this.cmd.Parameters.AddWithValue("@f", this.txtdate.Text);
			this.cmd.Parameters.AddWithValue("@g", this.comboBoxEx2.Text);
			this.cmd.Parameters.AddWithValue("@q", this.textBoxX1.Text);
			this.con.Open();
			try
			{
				this.cmd.ExecuteNonQuery();
			}
			finally
			{
				this.con.Close();
			}
			MessageBox.Show("اطلاعات ویرایش شد");
			this.display();
			this.empty();
		}

		/// <summary>
		/// Column indexes match the order used for headers in chek_Load, so each cell lands in the
		/// input it came from. A DBNull cell becomes an empty string.
		/// </summary>
		private void dataGridViewX1_MouseUp(object sender, MouseEventArgs e)
		{
			this.textBoxX1.Text = this.dataGridViewX1[0, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
			this.textBoxX2.Text = this.dataGridViewX1[1, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
			this.textBoxX3.Text = this.dataGridViewX1[2, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
			this.comboBoxEx1.Text = this.dataGridViewX1[3, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
			this.txtdate.Text = this.dataGridViewX1[4, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
			this.comboBoxEx2.Text = this.dataGridViewX1[5, this.dataGridViewX1.CurrentRow.Index].Value.ToString();
		}

		/// <summary>
		/// Same delete as buttonX2_Click, reached from the grid's right-click menu and run only
		/// after the user answers Yes.
		/// </summary>
		private void حذفToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("آیا می خواید حذف کنید؟", "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
			{
				int value = Convert.ToInt32(this.dataGridViewX1.SelectedCells[0].OwningRow.Cells[0].Value);
				this.cmd.Parameters.Clear();
				this.cmd.Connection = this.con;
				this.cmd.CommandText = "delete from chek where code=@s";
				this.cmd.Parameters.AddWithValue("@s", value);
				this.con.Open();
				try
				{
					this.cmd.ExecuteNonQuery();
				}
				finally
				{
					this.con.Close();
				}
				MessageBox.Show("اطلاعات حذف شد");
				this.display();
				this.empty();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Also wires every event handler. txtdate's mask takes four digits, two, then two, and
		/// IncludeLiterals keeps the slashes in Text, so they are stored too.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.label1 = new Label();
			this.textBoxX2 = new TextBoxX();
			this.textBoxX1 = new TextBoxX();
			this.buttonX3 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.buttonX1 = new ButtonX();
			this.dataGridViewX1 = new DataGridViewX();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.حذفToolStripMenuItem = new ToolStripMenuItem();
			this.groupPanel1 = new GroupPanel();
			this.txtdate = new MaskedTextBoxAdv();
			this.comboBoxEx2 = new ComboBoxEx();
			this.comboBoxEx1 = new ComboBoxEx();
			this.label8 = new Label();
			this.label9 = new Label();
			this.textBoxX3 = new TextBoxX();
			this.groupPanel4 = new GroupPanel();
			((ISupportInitialize)this.dataGridViewX1).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.groupPanel1.SuspendLayout();
			this.groupPanel4.SuspendLayout();
			base.SuspendLayout();
			this.label4.AutoSize = true;
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label4.Location = new Point(166, 55);
			this.label4.Name = "label4";
			this.label4.Size = new Size(34, 16);
			this.label4.TabIndex = 12;
			this.label4.Text = "تاریخ";
			this.label3.AutoSize = true;
			this.label3.BackColor = Color.Transparent;
			this.label3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label3.Location = new Point(157, 8);
			this.label3.Name = "label3";
			this.label3.Size = new Size(53, 16);
			this.label3.TabIndex = 11;
			this.label3.Text = "نام بانک";
			this.label2.AutoSize = true;
			this.label2.BackColor = Color.Transparent;
			this.label2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label2.Location = new Point(399, 54);
			this.label2.Name = "label2";
			this.label2.Size = new Size(39, 16);
			this.label2.TabIndex = 10;
			this.label2.Text = "شعبه";
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label1.Location = new Point(379, 8);
			this.label1.Name = "label1";
			this.label1.Size = new Size(68, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "سریال چک";
			this.textBoxX2.Border.Class = "TextBoxBorder";
			this.textBoxX2.Border.CornerType = eCornerType.Square;
			this.textBoxX2.FocusHighlightEnabled = true;
			this.textBoxX2.Font = new Font("B Koodak", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.textBoxX2.Location = new Point(230, 51);
			this.textBoxX2.Name = "textBoxX2";
			this.textBoxX2.RightToLeft = RightToLeft.Yes;
			this.textBoxX2.Size = new Size(145, 30);
			this.textBoxX2.TabIndex = 2;
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.FocusHighlightEnabled = true;
			this.textBoxX1.Font = new Font("B Koodak", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.textBoxX1.Location = new Point(230, 3);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.RightToLeft = RightToLeft.Yes;
			this.textBoxX1.Size = new Size(145, 30);
			this.textBoxX1.TabIndex = 1;
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX3.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.buttonX3.Location = new Point(312, 142);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(134, 48);
			this.buttonX3.Style = eDotNetBarStyle.Office2003;
			this.buttonX3.TabIndex = 27;
			this.buttonX3.Text = "ویرایش";
			this.buttonX3.Click += this.buttonX3_Click;
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.buttonX2.Location = new Point(162, 142);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(134, 48);
			this.buttonX2.Style = eDotNetBarStyle.Office2003;
			this.buttonX2.TabIndex = 26;
			this.buttonX2.Text = "حذف";
			this.buttonX2.Click += this.buttonX2_Click;
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.OrangeWithBackground;
			this.buttonX1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.buttonX1.Location = new Point(7, 142);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(134, 48);
			this.buttonX1.Style = eDotNetBarStyle.Office2003;
			this.buttonX1.TabIndex = 25;
			this.buttonX1.Text = "ثبت";
			this.buttonX1.Click += this.buttonX1_Click;
			this.dataGridViewX1.BackgroundColor = Color.FromArgb(255, 255, 192);
			this.dataGridViewX1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
			DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
			defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			defaultCellStyle.BackColor = SystemColors.Window;
			defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
			defaultCellStyle.ForeColor = SystemColors.ControlText;
			defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
			defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
			defaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dataGridViewX1.DefaultCellStyle = defaultCellStyle;
			this.dataGridViewX1.GridColor = Color.FromArgb(208, 215, 229);
			this.dataGridViewX1.Location = new Point(3, 3);
			this.dataGridViewX1.Name = "dataGridViewX1";
			this.dataGridViewX1.RightToLeft = RightToLeft.Yes;
			this.dataGridViewX1.Size = new Size(435, 186);
			this.dataGridViewX1.TabIndex = 13;
			this.dataGridViewX1.MouseUp += this.dataGridViewX1_MouseUp;
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.حذفToolStripMenuItem
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.RightToLeft = RightToLeft.Yes;
			this.contextMenuStrip1.Size = new Size(96, 26);
			this.حذفToolStripMenuItem.Name = "حذفToolStripMenuItem";
			this.حذفToolStripMenuItem.Size = new Size(95, 22);
			this.حذفToolStripMenuItem.Text = "حذف";
			this.حذفToolStripMenuItem.Click += this.حذفToolStripMenuItem_Click;
			this.groupPanel1.CanvasColor = SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.dataGridViewX1);
			this.groupPanel1.Location = new Point(3, 196);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new Size(447, 198);
			this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.CornerType = eCornerType.Rounded;
			this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupPanel1.TabIndex = 0;
			this.txtdate.BackgroundStyle.Class = "TextBoxBorder";
			this.txtdate.BackgroundStyle.CornerType = eCornerType.Square;
			this.txtdate.ButtonClear.Visible = true;
			this.txtdate.CutCopyMaskFormat = MaskFormat.IncludeLiterals;
			this.txtdate.FocusHighlightEnabled = true;
			this.txtdate.Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.txtdate.InsertKeyMode = InsertKeyMode.Default;
			this.txtdate.Location = new Point(3, 54);
			this.txtdate.Mask = "0000/00/00";
			this.txtdate.Name = "txtdate";
			this.txtdate.RightToLeft = RightToLeft.No;
			this.txtdate.Size = new Size(145, 25);
			this.txtdate.TabIndex = 5;
			this.txtdate.Text = "";
			this.txtdate.TextAlign = HorizontalAlignment.Left;
			this.txtdate.TextMaskFormat = MaskFormat.IncludeLiterals;
			this.comboBoxEx2.DisplayMember = "Text";
			this.comboBoxEx2.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxEx2.FocusHighlightEnabled = true;
			this.comboBoxEx2.Font = new Font("B Koodak", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.comboBoxEx2.FormattingEnabled = true;
			this.comboBoxEx2.ItemHeight = 24;
			this.comboBoxEx2.Location = new Point(3, 94);
			this.comboBoxEx2.Name = "comboBoxEx2";
			this.comboBoxEx2.RightToLeft = RightToLeft.Yes;
			this.comboBoxEx2.Size = new Size(145, 30);
			this.comboBoxEx2.Style = eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxEx2.TabIndex = 6;
			this.comboBoxEx1.DisplayMember = "Text";
			this.comboBoxEx1.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBoxEx1.FocusHighlightEnabled = true;
			this.comboBoxEx1.Font = new Font("B Koodak", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.comboBoxEx1.FormattingEnabled = true;
			this.comboBoxEx1.ItemHeight = 24;
			this.comboBoxEx1.Location = new Point(3, 3);
			this.comboBoxEx1.Name = "comboBoxEx1";
			this.comboBoxEx1.RightToLeft = RightToLeft.Yes;
			this.comboBoxEx1.Size = new Size(145, 30);
			this.comboBoxEx1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.comboBoxEx1.TabIndex = 4;
			this.label8.AutoSize = true;
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label8.Location = new Point(158, 98);
			this.label8.Name = "label8";
			this.label8.Size = new Size(46, 16);
			this.label8.TabIndex = 16;
			this.label8.Text = "وضعیت";
			this.label9.AutoSize = true;
			this.label9.BackColor = Color.Transparent;
			this.label9.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 178);
			this.label9.Location = new Point(396, 98);
			this.label9.Name = "label9";
			this.label9.Size = new Size(33, 16);
			this.label9.TabIndex = 15;
			this.label9.Text = "مبلغ";
			this.textBoxX3.Border.Class = "TextBoxBorder";
			this.textBoxX3.Border.CornerType = eCornerType.Square;
			this.textBoxX3.FocusHighlightEnabled = true;
			this.textBoxX3.Font = new Font("B Koodak", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 178);
			this.textBoxX3.Location = new Point(230, 94);
			this.textBoxX3.Name = "textBoxX3";
			this.textBoxX3.RightToLeft = RightToLeft.Yes;
			this.textBoxX3.Size = new Size(145, 30);
			this.textBoxX3.TabIndex = 3;
			this.groupPanel4.CanvasColor = SystemColors.Control;
			this.groupPanel4.ColorSchemeStyle = eDotNetBarStyle.Office2010;
			this.groupPanel4.Controls.Add(this.buttonX3);
			this.groupPanel4.Controls.Add(this.txtdate);
			this.groupPanel4.Controls.Add(this.groupPanel1);
			this.groupPanel4.Controls.Add(this.buttonX2);
			this.groupPanel4.Controls.Add(this.comboBoxEx1);
			this.groupPanel4.Controls.Add(this.comboBoxEx2);
			this.groupPanel4.Controls.Add(this.buttonX1);
			this.groupPanel4.Controls.Add(this.textBoxX1);
			this.groupPanel4.Controls.Add(this.textBoxX2);
			this.groupPanel4.Controls.Add(this.label8);
			this.groupPanel4.Controls.Add(this.label1);
			this.groupPanel4.Controls.Add(this.label9);
			this.groupPanel4.Controls.Add(this.label2);
			this.groupPanel4.Controls.Add(this.textBoxX3);
			this.groupPanel4.Controls.Add(this.label3);
			this.groupPanel4.Controls.Add(this.label4);
			this.groupPanel4.Location = new Point(1, 1);
			this.groupPanel4.Name = "groupPanel4";
			this.groupPanel4.Size = new Size(460, 402);
			this.groupPanel4.Style.BackColor2SchemePart = eColorSchemePart.HeaderBackground;
			this.groupPanel4.Style.BackColorGradientAngle = 90;
			this.groupPanel4.Style.BackColorSchemePart = eColorSchemePart.HeaderBackground2;
			this.groupPanel4.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderBottomWidth = 1;
			this.groupPanel4.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupPanel4.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderLeftWidth = 1;
			this.groupPanel4.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderRightWidth = 1;
			this.groupPanel4.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel4.Style.BorderTopWidth = 1;
			this.groupPanel4.Style.CornerDiameter = 4;
			this.groupPanel4.Style.CornerType = eCornerType.Rounded;
			this.groupPanel4.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel4.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel4.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel4.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupPanel4.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupPanel4.TabIndex = 20;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(462, 402);
			base.Controls.Add(this.groupPanel4);
			base.MaximizeBox = false;
			base.Name = "chek";
			base.RightToLeft = RightToLeft.Yes;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Load += this.chek_Load;
			((ISupportInitialize)this.dataGridViewX1).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.groupPanel1.ResumeLayout(false);
			this.groupPanel4.ResumeLayout(false);
			this.groupPanel4.PerformLayout();
			base.ResumeLayout(false);
		}

		private SqlConnection con = new SqlConnection("Data Source=.\\SQLEXPRESS;Initial Catalog=hesabdari;User ID=sa;Password=hesabdari");

		/// <summary>
		/// One command object reused by every handler; each one resets its connection, text and
		/// parameters before running it.
		/// </summary>
		private SqlCommand cmd = new SqlCommand();

		private IContainer components = null;

		private Label label4;

		private Label label3;

		private Label label2;

		private Label label1;

		private TextBoxX textBoxX2;

		private TextBoxX textBoxX1;

		private DataGridViewX dataGridViewX1;

		private GroupPanel groupPanel1;

		private Label label8;

		private Label label9;

		private ComboBoxEx comboBoxEx2;

		private ComboBoxEx comboBoxEx1;

		private TextBoxX textBoxX3;

		private MaskedTextBoxAdv txtdate;

		private ButtonX buttonX3;

		private ButtonX buttonX2;

		private ButtonX buttonX1;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem حذفToolStripMenuItem;

		private GroupPanel groupPanel4;
	}
}
