// Stand-in for SQL Server: Entity Framework's own SQL Server provider writes each command, and SQLite runs it
// through Mono.Data.Sqlite.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed at 2008 in this stub, whereas Entity Framework's SQL Server
            // provider reads the server version from the connection.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var sql = SqlProviderServices.Instance.CreateCommandDefinition(tree).CreateCommand();
            var command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            command.CommandText = Regex.Replace(sql.CommandText, @"^SELECT TOP \((\d+)\)(.*)", "SELECT$2 LIMIT $1", RegexOptions.Singleline)
                .Replace("INSERT [", "INSERT INTO [").Replace("DELETE [", "DELETE FROM [").Replace("\nSELECT", ";\nSELECT")
                .Replace("@@ROWCOUNT", "changes()").Replace("scope_identity()", "last_insert_rowid()");
            foreach (DbParameter p in sql.Parameters)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = p.ParameterName;
                parameter.DbType = p.DbType;
                parameter.Value = p.Value;
                command.Parameters.Add(parameter);
            }
            return CreateCommandDefinition(command);
        }
    }
}
