/*
 * Runs one load, save, reload and delete cycle for each IEntity class in the library, found by
 * reflection. A bare row is inserted with SQL and then loaded. Every public settable non-enum
 * property is filled with a distinct value and the entity is hidden. The test saves and reloads it
 * and compares each property. The row is then deleted so the table ends empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using UIDataManage.Entity;
using UIDataManage.Sqlite;
using Xunit;

namespace UIDataManage.Tests
{
    [Collection("Database")]
    public class EntityRoundTripTests
    {
        /// <summary>
        /// Yields one theory case per class implementing IEntity in its assembly.
        /// </summary>
        public static IEnumerable<object[]> EntityTypes()
        {
            return typeof(IEntity).Assembly.GetTypes()
                .Where(t => typeof(IEntity).IsAssignableFrom(t) && t.IsClass)
                .Select(t => new object[] { t });
        }

        /// <summary>
        /// Stores a row, loads it, changes every settable field, hides it, saves, reloads and
        /// deletes it, all through DataManage.
        /// </summary>
        [Theory]
        [MemberData(nameof(EntityTypes))]
        public void LoadSaveReloadDelete(Type type)
        {
            // Theory data supplies a Type, so the generic RoundTrip is closed over it through
            // reflection.
            typeof(EntityRoundTripTests).GetMethod(nameof(RoundTrip), BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(type).Invoke(null, null);
        }

        private static void RoundTrip<T>() where T : IEntity, new()
        {
            // UIPanelGroup is keyed by its Group property and [group] column rather than ID and
            // id0.
            bool keyedByGroup = typeof(T) == typeof(UIPanelGroup);
            string key = keyedByGroup ? "Group" : "ID";
            // Only the key column is written, so loading must cope with every other column left
            // unset.
            SysFrameDao.Instance.ExecuteNonQuery("INSERT INTO [" + new T().GetTableName() + "] (" + (keyedByGroup ? "[group]" : "id0") + ") VALUES (@key)",
                new SQLiteParameter[] { new SQLiteParameter("@key", 7) });

            List<T> loaded;
            Assert.True(DataManage<T>.GetAllEntityList(out loaded));
            T entity = Assert.Single(loaded);
            Assert.Equal(7, typeof(T).GetProperty(key).GetValue(entity));

            // The key is skipped so the row stays findable, and enum properties are skipped.
            PropertyInfo[] settable = typeof(T).GetProperties()
                .Where(p => p.Name != key && p.SetMethod != null && p.SetMethod.IsPublic && !p.PropertyType.IsEnum).ToArray();
            // Each int property gets the next number (10, 11, 12…) and each string an apostrophe,
            // so a mix-up or quoting failure is caught; any other property type is assumed to take
            // true.
            int number = 10;
            foreach (PropertyInfo property in settable)
            {
                if (property.PropertyType == typeof(string))
                    property.SetValue(entity, "O'Neil " + property.Name);
                else if (property.PropertyType == typeof(int))
                    property.SetValue(entity, number++);
                else
                    property.SetValue(entity, true);
            }
            // Runs after the loop, which may have set a visibility flag to true, so the saved
            // state is hidden.
            entity.SetVisable(false);

            Assert.True(DataManage<T>.SaveAllEntityList(new List<T> { entity }));
            List<T> reloaded;
            Assert.True(DataManage<T>.GetAllEntityList(out reloaded));
            T stored = Assert.Single(reloaded);
            foreach (PropertyInfo property in typeof(T).GetProperties().Where(p => !p.PropertyType.IsEnum))
            {
                object expected = property.GetValue(entity);
                // Checks that SetVisable actually cleared the flag before it is compared with the
                // stored value.
                if (property.Name == "Visable" || property.Name == "Visible")
                    Assert.Equal(false, expected);
                // object.Equals compares the boxed values by content and handles nulls.
                Assert.True(Equals(expected, property.GetValue(stored)), typeof(T).Name + "." + property.Name + ": " + expected + " was saved, " + property.GetValue(stored) + " came back");
            }

            Assert.True(DataManage<T>.DeleteEntityList(reloaded));
            Assert.False(DataManage<T>.GetAllEntityList(out reloaded));
            Assert.Empty(reloaded);
        }
    }
}
