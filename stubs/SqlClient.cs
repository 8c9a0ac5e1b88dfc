// Stand-in for SQL Server's client library (System.Data.SqlClient): no SQL Server runs here, so the
// SqlClient names the code uses point at MySql.Data's classes, which talk to MariaDB. MySql.Data
// reads SQL Server's connection keywords (Data Source, Initial Catalog, User ID, Password) as they are.
global using SqlConnection = MySql.Data.MySqlClient.MySqlConnection;
global using SqlCommand = MySql.Data.MySqlClient.MySqlCommand;
global using SqlDataAdapter = MySql.Data.MySqlClient.MySqlDataAdapter;
global using SqlTransaction = MySql.Data.MySqlClient.MySqlTransaction;
global using SqlParameter = MySql.Data.MySqlClient.MySqlParameter;

namespace System.Data.SqlClient { }
