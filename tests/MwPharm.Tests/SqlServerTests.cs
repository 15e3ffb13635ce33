/*
 * Runs raw SQL against the test database over one connection that each test instance opens in its
 * constructor. Scalar binds its arguments as @p0, @p1 and so on and returns the first column of
 * the first row. Row reads the first row of a query and fails the test when there is none.
 */
using System;
using System.Data.SqlClient;
using Xunit;

namespace MwPharm.Tests
{
    public class SqlServerTests
    {
        readonly SqlConnection con = new SqlConnection(TestDatabase.Start());

        public SqlServerTests() { con.Open(); }

        object Scalar(string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql, con);
            // AddWithValue takes each parameter's SQL type from the CLR type of its value.
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteScalar();
        }

        object[] Row(string sql)
        {
            using (var r = new SqlCommand(sql, con).ExecuteReader())
            {
                var row = new object[r.FieldCount];
                Assert.True(r.Read());
                r.GetValues(row);
                return row;
            }
        }

        [Fact]
        public void ParametersGoInAndComeBackTyped()
        {
            var born = new DateTime(1950, 3, 12, 8, 30, 0);
            // SCOPE_IDENTITY returns a decimal, so it is converted to int before being appended to
            // the next query.
            var id = Scalar("INSERT INTO Patients (FullName, Dob, Sex, Bw, Canceled) VALUES (@p0, @p1, @p2, @p3, @p4) SELECT CONVERT(Int, SCOPE_IDENTITY())", "Anna", born, 1, 70.5, true);
            Assert.Equal(new object[] { "Anna", born, 1, 70.5, true, DBNull.Value }, Row("SELECT TOP (1) FullName, Dob, Sex, Bw, Canceled, Ccr FROM [dbo].[Patients] WHERE PatientId = " + id));
        }

        [Fact]
        public void ImportedTextsTakeTheColumnTypes()
        {
            Scalar("INSERT INTO Patients (FullName, Dob, Sex, Bw, Canceled) VALUES ('Bob', '03/12/1950 12:00:00 AM', '1', '', 'false')");
            // The literals take each column's type: the date text becomes a DateTime, '1' becomes
            // 1, the empty string becomes 0 in the float column and 'false' becomes false.
            Assert.Equal(new object[] { new DateTime(1950, 3, 12), 1, 0.0, false }, Row("SELECT Dob, Sex, Bw, Canceled FROM Patients"));
        }

        [Fact]
        public void TextThatIsNoNumberIsRefusedByNumberColumns()
        {
            Assert.Equal("Conversion failed when converting the varchar value 'abc' to data type int.", Assert.Throws<SqlException>(() => Scalar("INSERT INTO Patients (FullName, Dob, Sex, Canceled) VALUES ('Bob', '2000-01-01', 'abc', 0)")).Errors[0].Message);
            // The literal is sent as varchar and the parameter as nvarchar, so the two messages
            // name different types.
            Assert.Equal("Error converting data type nvarchar to float.", Assert.Throws<SqlException>(() => Scalar("INSERT INTO Patients (FullName, Dob, Sex, Bw, Canceled) VALUES ('Bob', '2000-01-01', 0, @p0, 0)", "abc")).Errors[0].Message);
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Patients"));
        }

        [Fact]
        public void WrongStatementRaisesSqlException()
        {
            Assert.Throws<SqlException>(() => Scalar("SELECT * FROM NoSuchTable"));
        }

        [Fact]
        public void CheckIdentReseeds()
        {
            Scalar("INSERT INTO Patients (FullName, Dob, Sex, Canceled) VALUES ('A', '2000-01-01', 0, 0)");
            Scalar("DELETE FROM Patients; DBCC CHECKIDENT (Patients, RESEED, 5)");
            // After reseeding to 5 on a table that has held rows, the next identity is 6.
            Assert.Equal(6, Scalar("INSERT INTO Patients (FullName, Dob, Sex, Canceled) VALUES ('B', '2000-01-01', 0, 0) SELECT CONVERT(Int, SCOPE_IDENTITY())"));
        }
    }
}
