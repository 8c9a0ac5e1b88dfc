using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PmsSecondaryPackaging.Tests
{
    /// <summary>
    /// The test database that .ci/run makes (stubs/database.sh pms_test).
    /// </summary>
    public static class TestEnvironment
    {
        public const string ConnectionString = "Data Source=127.0.0.1;Initial Catalog=pms_test;User ID=pms;Password=pms";

        public static void Execute(params string[] statements)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                foreach (string statement in statements)
                {
                    new MySqlCommand(statement, connection).ExecuteNonQuery();
                }
            }
        }
    }
}
