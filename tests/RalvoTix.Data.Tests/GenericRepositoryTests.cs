/*
 * Runs a full round trip through each table repository of the two unit-of-work interfaces, one
 * theory case per repository property name. TableRepositories chooses the names, and RoundTrip
 * uses EntityOf to find each entity type. RoundTrip first compares the model's column names with
 * the table's real columns. It then adds a Filled entity, commits, reads the row back by id and
 * through GetAllAsync, changes one scalar, and removes the row. Each check reads through a unit of
 * work built from another newContext call, so every change must be committed before it. Repository
 * members are called by name through Call, which unwraps any Task they return.
 */
using System.Data.Common;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using RalvoTix.Core.Repositories;
using RalvoTix.Core.UnitOfWork;
using RalvoTix.Data.UnitOfWork;
using Xunit;

namespace RalvoTix.Data.Tests
{
    /// <summary>
    /// Runs the generic reads and writes through every table repository of both units of work.
    /// Each entity's columns must be those of its created table, and every mapped property must
    /// come back with the value that was saved.
    /// </summary>
    [Collection("StandIn")]
    public class GenericRepositoryTests
    {
        /// <summary>
        /// The cases are worked out from the interfaces at run time, so a repository property added
        /// to either interface becomes a case here when its entity namespace matches.
        /// </summary>
        public static TheoryData<string> CompanyRepositories => TableRepositories(typeof(IUnitOfWorkVerim));
        public static TheoryData<string> CentralRepositories => TableRepositories(typeof(IUnitOfWorkVerimSql));

        /// <summary>
        /// The unit-of-work factory casts the context it is given, so Contexts.Verim must yield an
        /// AppVerimContext or the cast throws.
        /// </summary>
        [Theory]
        [MemberData(nameof(CompanyRepositories))]
        public Task CompanyTableRepositoryAddsReadsUpdatesAndRemoves(string repository) =>
            RoundTrip(repository, () => Contexts.Verim(), context => new UnitOfWorkVerim((AppVerimContext)context));

        [Theory]
        [MemberData(nameof(CentralRepositories))]
        public Task CentralTableRepositoryAddsReadsUpdatesAndRemoves(string repository) =>
            RoundTrip(repository, () => Contexts.VerimSql(), context => new UnitOfWorkVerimSql((AppVerimSqlContext)context));

        private static TheoryData<string> TableRepositories(Type unitOfWork)
        {
            var data = new TheoryData<string>();
            // On an interface type, GetProperties returns only the properties that interface
            // declares, not those of the interfaces it extends.
            foreach (var property in unitOfWork.GetProperties())
            {
                // EntityOf throws when a property type implements no IRepository<T>, or more than
                // one, so every property of the interface must be a repository of exactly one
                // entity.
                var entity = EntityOf(property.PropertyType);
                // Procedure and function results are read through their own methods.
                if (entity.Namespace.Contains(".Tables") || entity.Namespace.EndsWith(".Project"))
                {
                    data.Add(property.Name);
                }
            }
            return data;
        }

        /// <summary>
        /// The type itself is appended because GetInterfaces on an interface lists only its base
        /// interfaces, so a property typed directly as IRepository&lt;T&gt; would otherwise match
        /// nothing. Single throws on zero matches or on two or more.
        /// </summary>
        private static Type EntityOf(Type repositoryInterface) =>
            repositoryInterface.GetInterfaces().Append(repositoryInterface)
                .Single(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IRepository<>)).GetGenericArguments()[0];

        private static async Task RoundTrip(string repositoryName, Func<DbContext> newContext, Func<DbContext, object> newUnitOfWork)
        {
            var context = newContext();
            var unitOfWork = newUnitOfWork(context);
            var repositoryProperty = unitOfWork.GetType().GetProperty(repositoryName);
            // FindEntityType returns null when the CLR type is not in this context's model, and
            // the lines below then throw.
            var entityType = context.Model.FindEntityType(EntityOf(repositoryProperty.PropertyType));
            // GetColumnName needs a store object, and building it from the entity's own table and
            // schema gives the column names as mapped to that table, even where a column name
            // differs from the property name.
            var table = StoreObjectIdentifier.Table(entityType.GetTableName(), entityType.GetSchema());
            // Both lists are sorted, so only the names are compared, not their order. A table
            // column with no mapped property fails the test, and so does a mapped property with no
            // column.
            Assert.Equal(entityType.GetProperties().Select(p => p.GetColumnName(table)).Order(), TableColumns(context, entityType.GetTableName()).Order());

            var key = entityType.FindPrimaryKey();
            if (key is null)
            {
                // Keyless tables are read only.
                Assert.NotNull(await Call(repositoryProperty.GetValue(unitOfWork), entityType.ClrType, "GetAllAsync"));
                return;
            }
            // Filled also gives each required reference a new principal, so the required foreign
            // keys of the row can be met when it is saved.
            var entity = Filled(entityType);
            await Call(repositoryProperty.GetValue(unitOfWork), entityType.ClrType, "AddAsync", entity);
            Commit(unitOfWork);
            // Only the first key property is read, and the cast throws unless it is an int. Filled
            // leaves a generated key at 0, so a nonzero id shows that Commit wrote the stored key
            // back into the entity.
            var id = (int)key.Properties[0].PropertyInfo.GetValue(entity);
            Assert.NotEqual(0, id);

            // The read goes through a new unit of work from another newContext call, not through
            // the one that added the row.
            var reader = newUnitOfWork(newContext());
            var readRepository = repositoryProperty.GetValue(reader);
            var saved = await Call(readRepository, entityType.ClrType, "GetByIdAsync", id);
            // Only Scalars are compared, because Filled did not choose generated values or foreign
            // keys.
            foreach (var property in Scalars(entityType))
            {
                // The boxed values are compared with object.Equals, so type and value must both
                // match. Decimal equality ignores trailing zeros, and SampleValue keeps DateTime
                // values at whole seconds.
                Assert.True(Equals(property.PropertyInfo.GetValue(entity), property.PropertyInfo.GetValue(saved)),
                    $"{entityType.ClrType.Name}.{property.Name} came back as {property.PropertyInfo.GetValue(saved)}");
            }
            // GetAllAsync may also list rows left by other tests, so the check looks only for the
            // added id.
            var all = (IEnumerable<object>)await Call(readRepository, entityType.ClrType, "GetAllAsync");
            Assert.Contains(all, e => Equals(key.Properties[0].PropertyInfo.GetValue(e), id));

            // The first scalar got index 1 in Filled, so index 40 changes its value. For example,
            // an int goes from 101 to 140, a bool from true to false, and a text from v1-text to
            // v40-text. This throws if the entity has no Scalars.
            var changed = Scalars(entityType).First();
            var changedValue = SampleValue(changed, 40);
            changed.PropertyInfo.SetValue(saved, changedValue);
            // Update and Remove go through the reader unit of work that loaded saved, and
            // Commit(reader) writes them to the store. Each check afterwards reads through yet
            // another unit of work.
            await Call(readRepository, entityType.ClrType, "Update", saved);
            Commit(reader);
            var updated = await Call(repositoryProperty.GetValue(newUnitOfWork(newContext())), entityType.ClrType, "GetByIdAsync", id);
            Assert.Equal(changedValue, changed.PropertyInfo.GetValue(updated));

            await Call(readRepository, entityType.ClrType, "Remove", saved);
            Commit(reader);
            Assert.Null(await Call(repositoryProperty.GetValue(newUnitOfWork(newContext())), entityType.ClrType, "GetByIdAsync", id));
        }

        /// <summary>
        /// Commit is looked up by name on the concrete unit-of-work class. Invoke wraps any
        /// exception that Commit throws in a TargetInvocationException.
        /// </summary>
        private static void Commit(object unitOfWork) => unitOfWork.GetType().GetMethod("Commit").Invoke(unitOfWork, null);

        /// <summary>Calls a member of IRepository&lt;T&gt; and returns what its task yields.</summary>
        private static async Task<object> Call(object repository, Type entity, string method, params object[] arguments)
        {
            // The method is looked up on the closed IRepository<T> interface, not on the
            // repository class, so the call reaches the class's implementation even when that
            // implementation is explicit. Overloads of the same name would make GetMethod throw.
            var result = typeof(IRepository<>).MakeGenericType(entity).GetMethod(method).Invoke(repository, arguments);
            // When the method does not return a Task, its return value is passed straight back,
            // and a void method gives null.
            if (result is not Task task)
            {
                return result;
            }
            await task;
            // Result is read by reflection because the task's type argument is known only at run
            // time. For AddAsync, null is returned instead, and RoundTrip reads the key from the
            // entity it passed in.
            return method == "AddAsync" ? null : task.GetType().GetProperty("Result").GetValue(task);
        }

        private static List<string> TableColumns(DbContext context, string table)
        {
            var connection = context.Database.GetDbConnection();
            connection.Open();
            using var command = connection.CreateCommand();
            // WHERE 1 = 0 returns no rows, so the reader carries only the shape of the result set,
            // and GetName yields the column names. The table is always looked up in the dbo
            // schema.
            command.CommandText = $"SELECT * FROM [dbo].[{table}] WHERE 1 = 0";
            using var reader = command.ExecuteReader();
            return Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
        }

        /// <summary>
        /// Properties with any ValueGenerated setting other than Never, such as identity keys, are
        /// left out, and so are foreign keys. What remains are the values the test sets itself.
        /// </summary>
        private static IEnumerable<IProperty> Scalars(IEntityType entityType) =>
            entityType.GetProperties().Where(p => p.ValueGenerated == ValueGenerated.Never && !p.IsForeignKey());

        /// <summary>
        /// A new entity whose scalar properties hold distinct values; a required reference gets a
        /// new principal of its own.
        /// </summary>
        private static object Filled(IEntityType entityType)
        {
            // Activator.CreateInstance needs a public parameterless constructor on the entity
            // class.
            var entity = Activator.CreateInstance(entityType.ClrType);
            int index = 1;
            // Each scalar gets its own index in the order GetProperties yields them, so two ints
            // get 101 and 102.
            foreach (var property in Scalars(entityType))
            {
                property.PropertyInfo.SetValue(entity, SampleValue(property, index++));
            }
            // Only required references get a principal, which is built by recursion with its
            // indices starting again at 1. Optional references stay null.
            foreach (var foreignKey in entityType.GetForeignKeys().Where(k => k.IsRequired))
            {
                foreignKey.DependentToPrincipal.PropertyInfo.SetValue(entity, Filled(foreignKey.PrincipalEntityType));
            }
            return entity;
        }

        private static object SampleValue(IProperty property, int index)
        {
            // A nullable property is given a value of its underlying type.
            var type = Nullable.GetUnderlyingType(property.ClrType) ?? property.ClrType;
            if (type == typeof(int)) return 100 + index;
            if (type == typeof(decimal)) return index + 0.25m;
            if (type == typeof(bool)) return index % 2 == 1;
            // Adding index days and index seconds keeps each value distinct and at whole seconds.
            if (type == typeof(DateTime)) return new DateTime(2026, 1, 1, 8, 0, 0).AddDays(index).AddSeconds(index);
            // Index 3 gives 01:03:30, and index 61 wraps to 01:01:30.
            if (type == typeof(TimeSpan)) return new TimeSpan(1, index % 60, 30);
            // Any type not matched above, string included, gets this text, which suits string
            // properties only.
            var text = "v" + index + "-text";
            // The text is cut to the column's maximum length when one is set. With a maximum
            // length of 2, index 3 gives "v3".
            return text.Substring(0, Math.Min(text.Length, property.GetMaxLength() ?? text.Length));
        }
    }
}
