// Stand-in for a served Entity Framework 6 provider for SQLite (none that runs here is served, see README):
// it hands connections to Mono.Data.Sqlite and writes SQLite's SQL for the command trees that ElriNix makes.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace EFSqlite
{
    public class SqliteProviderServices : DbProviderServices
    {
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "sqlite";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = DbProviderFactories.GetFactory("Mono.Data.Sqlite").CreateCommand();
            foreach (var name in commandTree.Parameters.Select(p => p.Key))
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = name;
                command.Parameters.Add(parameter);
            }
            command.CommandText = new SqlWriter(command).Write(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    /// <summary>The store types of the model's SSDL and the EDM types they hold.</summary>
    public class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only six store types are declared, so an EDM kind with no store type here, such as
        /// Decimal, Double or Binary, makes GetStoreType's First throw InvalidOperationException; a
        /// full SQLite provider's manifest maps many more kinds.
        /// </summary>
        private const string Types = "uniqueidentifier:Guid:|int:Int32:|integer:Int64:|bit:Boolean:"
            + "|text:String:<MaxLength Constant='true' DefaultValue='2147483647'/><Unicode Constant='true' DefaultValue='true'/><FixedLength Constant='true' DefaultValue='false'/>"
            + "|datetime:DateTime:<Precision Constant='true' DefaultValue='3'/>";

        public SqliteProviderManifest()
            : base(XmlReader.Create(new StringReader("<ProviderManifest Namespace='SQLite' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'><Types>"
                + string.Concat(Types.Split('|').Select(t => t.Split(':')).Select(t => $"<Type Name='{t[0]}' PrimitiveTypeKind='{t[1]}'><FacetDescriptions>{t[2]}</FacetDescriptions></Type>"))
                + "</Types></ProviderManifest>")))
        {
        }

        /// <summary>
        /// Returns null for every information type, where a full provider gives back its store
        /// schema definition and mapping XML.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }
    }

    /// <summary>Writes a command tree as SQLite SQL; constants become parameters of the command.</summary>
    internal class SqlWriter
    {
        private static readonly Dictionary<DbExpressionKind, string> Comparisons = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, "=" }, { DbExpressionKind.NotEquals, "<>" }, { DbExpressionKind.LessThan, "<" },
            { DbExpressionKind.LessThanOrEquals, "<=" }, { DbExpressionKind.GreaterThan, ">" }, { DbExpressionKind.GreaterThanOrEquals, ">=" },
        };

        private readonly DbCommand _command;
        private bool _modification;

        public SqlWriter(DbCommand command)
        {
            _command = command;
        }

        public string Write(DbCommandTree tree)
        {
            _modification = !(tree is DbQueryCommandTree);
            switch (tree)
            {
                case DbQueryCommandTree query:
                    return Sql(query.Query);
                case DbInsertCommandTree insert:
                    var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                    return $"INSERT INTO {Table(insert.Target)} ({List(clauses, c => Sql(c.Property))}) VALUES ({List(clauses, c => Sql(c.Value))})";
                case DbUpdateCommandTree update:
                    return $"UPDATE {Table(update.Target)} SET {List(update.SetClauses.Cast<DbSetClause>(), c => Sql(c.Property) + " = " + Sql(c.Value))} WHERE {Sql(update.Predicate)}";
                case DbDeleteCommandTree delete:
                    return $"DELETE FROM {Table(delete.Target)} WHERE {Sql(delete.Predicate)}";
            }
            throw new NotSupportedException(tree.GetType().Name);
        }

        private static string List<T>(IEnumerable<T> items, Func<T, string> sql)
        {
            return string.Join(", ", items.Select(sql));
        }

        private static string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        private static string Table(DbExpressionBinding target)
        {
            return Table((DbScanExpression)target.Expression);
        }

        private static string Table(DbScanExpression scan)
        {
            return Quote(scan.Target.Table ?? scan.Target.Name);
        }

        private string From(DbExpressionBinding input)
        {
            return $"FROM ({Sql(input.Expression)}) AS {Quote(input.VariableName)}";
        }

        /// <summary>
        /// Only scans, filters, projections, limits, property, variable and parameter references,
        /// constants, nulls, comparisons, AND, OR, NOT and IS NULL are written, so any other
        /// expression, such as a join, sort or function call, throws NotSupportedException, where a
        /// full provider writes SQL for them.
        /// </summary>
        private string Sql(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + Table(scan);
                case DbFilterExpression filter:
                    return $"SELECT * {From(filter.Input)} WHERE {Sql(filter.Predicate)}";
                case DbProjectExpression project:
                    var row = (DbNewInstanceExpression)project.Projection;
                    var columns = ((RowType)row.ResultType.EdmType).Properties;
                    return $"SELECT {string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(columns[i].Name)))} {From(project.Input)}";
                case DbLimitExpression limit:
                    return $"SELECT * FROM ({Sql(limit.Argument)}) LIMIT {Sql(limit.Limit)}";
                case DbPropertyExpression property:
                    return (_modification ? "" : Sql(property.Instance) + ".") + Quote(property.Property.Name);
                case DbVariableReferenceExpression variable:
                    return Quote(variable.VariableName);
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    var value = _command.CreateParameter();
                    value.ParameterName = "@c" + _command.Parameters.Count;
                    value.Value = constant.Value;
                    _command.Parameters.Add(value);
                    return value.ParameterName;
                case DbNullExpression _:
                    return "NULL";
                case DbComparisonExpression comparison:
                    return $"({Sql(comparison.Left)} {Comparisons[e.ExpressionKind]} {Sql(comparison.Right)})";
                case DbAndExpression and:
                    return $"({Sql(and.Left)} AND {Sql(and.Right)})";
                case DbOrExpression or:
                    return $"({Sql(or.Left)} OR {Sql(or.Right)})";
                case DbNotExpression not:
                    return $"(NOT {Sql(not.Argument)})";
                case DbIsNullExpression isNull:
                    return $"({Sql(isNull.Argument)} IS NULL)";
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }
    }
}
