using System.Data.SqlClient;

namespace AddTableADO
{
	class Program
	{
		static void Main(string[] args)
		{
			// SqlConnectionStringBuilder es useful when working with an connection string.
			// Instead of remembering the order of the parameters and its names, it
			// is beneficial to use the in the code. It behaves like a dictionary.
			var cnnString = new SqlConnectionStringBuilder();
			// Expects server, database, table and column in args; fewer throws
			// IndexOutOfRangeException.
			cnnString.DataSource = args[0];
			cnnString.IntegratedSecurity = true; // if false, username/password is rquired, else credentials are used.
			cnnString.InitialCatalog = args[1];

			using (var cnn = new SqlConnection(cnnString.ToString()))
			{
				var quoter = new SqlCommandBuilder();
				// Names cannot be passed as parameters, so QuoteIdentifier wraps args[2] and
				// args[3] in brackets and doubles any ']' inside them.
				string sqlText = "CREATE TABLE " + quoter.QuoteIdentifier(args[2]) + " (id INT PRIMARY KEY IDENTITY, " + quoter.QuoteIdentifier(args[3]) + " VARCHAR(256))";

				using (var cmd = new SqlCommand(sqlText, cnn))
				{
					cnn.Open();
					// Results are written directly to the database, so we don't need the result.
					cmd.ExecuteNonQuery();
				}
			}
		}
	}
}
