/*
 * Runs the SQL in the editor box against the connection string in the top box, and writes the
 * results or error messages into the output box. The editor starts with Global.generatedSQL. The
 * Try handler sends text that begins with select to RenderSQL, which loads a DataTable that
 * DT2Text turns into tab-separated lines. Any other text goes through DoSQL and ExecuteSQL as a
 * non-query. Each call opens and disposes its own SqlConnection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using Tab2Sql.Properties;

namespace Tab2Sql
{
    public partial class DataConfig : Form
    {
        public DataConfig()
        {
            InitializeComponent();
            // The value is read once at construction, so later changes to Global.generatedSQL do
            // not reach an open form.
            sqlStatement.Text = Global.generatedSQL;
            sqlStatement.Focus();
        }

        private void DataConfig_Load(object sender, EventArgs e)
        {
            sqlStatement.Focus();
        }

        private void DataConfig_Load_1(object sender, EventArgs e)
        {
            sqlStatement.Focus();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            statusBox.Clear();
            int affected = 0;
            // The text is lowercased but not trimmed, so leading whitespace or a comment before
            // select sends it down the non-query path.
            if (sqlStatement.Text.ToLower().StartsWith("select"))
            {
                // The rows are rendered first: RenderSQL writes its errors to the box itself.
                try { string rows = DT2Text(RenderSQL(sqlStatement.Text)); statusBox.Text += rows; }
                catch (Exception ex) { statusBox.Text += ex.Message; }
            }
            else
            {
                try
                {
                    // When the command fails inside ExecuteSQL, its message is already in the box
                    // and -1 comes back, so "-1 row(s) affected" follows the message.
                    affected = DoSQL(sqlStatement.Text);
                    statusBox.Text += affected + " row(s) affected";
                }
                catch (Exception ex) { statusBox.Text += ex.Message; }
            }
        }

        private int ExecuteSQL(SqlCommand cmdX)
        {
            int rowsAffected = 0;
            using (SqlConnection conn = new SqlConnection(connStringBox.Text))
            {
                // Open is outside the try, so a bad connection string throws up to button1_Click,
                // which shows the message.
                conn.Open();
                cmdX.Connection = conn;
                try { rowsAffected = cmdX.ExecuteNonQuery(); }
                catch (Exception e) { statusBox.Text += e.Message; rowsAffected = -1; }
                return rowsAffected;
            }
        }

        /// <summary>
        /// Executes non-data returning sql queries n stuff
        /// </summary>
        /// <param name="sqlString">sql string</param>
        /// <returns>Returns rows affected</returns>
        public int DoSQL(string sqlString)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sqlString;

            return ExecuteSQL(cmd);
        }

        private string DT2Text(DataTable dt)
        {
            StringBuilder retVal = new StringBuilder();
            // Above 2000 rows only this message is returned; otherwise each value is followed by a
            // tab, so every line ends with one.
            if (dt.Rows.Count > 2000) { return "More than 2000 Rows Returned. Cancelled. This is not a query toool."; }
            foreach (DataRow row in dt.Rows)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    try
                    {
                        // A database null arrives as DBNull, whose ToString is empty, so it shows
                        // as a blank field.
                        retVal.Append(row.ItemArray.GetValue(c).ToString()); retVal.Append("\t");
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message);
                    }
                }
                retVal.AppendLine();
            }
            return retVal.ToString();
        }

        private DataTable RenderSQL(string SqlString)
        {
            DataTable dtResults = new DataTable();

            using (SqlConnection conn = new SqlConnection(connStringBox.Text))
            using (SqlCommand cmd = new SqlCommand(SqlString, conn))
            {
                conn.Open();
                try
                {
                    IDataReader idr = cmd.ExecuteReader();
                    // RecordsAffected counts rows changed by insert, update or delete and is -1
                    // for a select alone, so result size is capped in DT2Text instead.
                    if (idr.RecordsAffected > 2000)
                    {
                        MessageBox.Show("Too many rows.");
                        return dtResults;
                    }
                    dtResults.Load(idr);
                    return dtResults;
                }
                catch (Exception e)
                {
                    // On error the message goes to the box and the empty table is returned, so
                    // DT2Text adds nothing after it.
                    statusBox.Text += e.Message;
                }
                return dtResults;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(statusBox.Text);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            this.sqlStatement.Clear();
            this.statusBox.Clear();
            this.sqlStatement.Focus();
        }
    }
}
