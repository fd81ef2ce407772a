/*
 * Checks the housing models through reflection and the DataAnnotations validator rather than
 * through any data store. Two helpers turn a model or a property into comparable strings, which
 * are its validation messages in order or its resolved display label. The tests cover
 * required-field messages, display labels and the date format, that every resource string
 * resolves, the derived free-place count and the table and key metadata. Each test builds its own
 * model instances, so no state is shared between them.
 */
using Models.Base;
using Models.Base.Resources;
using Models.Housing;
using Models.Housing.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Models.Tests
{
    public class HousingModelsTests
    {
        private static string[] Errors(HousingTransactionModel transaction)
        {
            var results = new List<ValidationResult>();
            // Setting validateAllProperties to true runs every validation attribute, not only the
            // required checks. Assert.Equal compares arrays element by element, so the expected
            // messages must come in the order the validator reports them.
            Validator.TryValidateObject(transaction, new ValidationContext(transaction), results, validateAllProperties: true);
            return results.Select(result => result.ErrorMessage).ToArray();
        }

        private static string Label<T>(string property)
        {
            // GetName resolves the label through the attribute's resource type when one is set, so
            // the test checks the final text. A missing property or attribute fails with a
            // NullReferenceException rather than an assertion message.
            return typeof(T).GetProperty(property).GetCustomAttribute<DisplayAttribute>().GetName();
        }

        [Fact]
        public void TransactionValidation()
        {
            Assert.Equal(new[] { "Please, select housing type", "Please, select building", "Please, select room", "Please, enter housing date" },
                Errors(new HousingTransactionModel()));

            var transaction = new HousingTransactionModel { HousingTypeCode = 1, BuildingCode = "B1", RoomNumber = "101", HousingDate = new DateTime(2026, 12, 11) };
            Assert.Empty(Errors(transaction));

            // A zero housing type is expected to produce the same message as an empty model, so
            // zero counts as "not selected".
            transaction.HousingTypeCode = 0;
            Assert.Equal(new[] { "Please, select housing type" }, Errors(transaction));
        }

        [Fact]
        public void DisplayLabels()
        {
            Assert.Equal(new[] { "Employee", "Position", "Housing type", "Building", "Room", "Housing Date", "Employee name (English)", "Employee name (Arabic)" },
                new[] { "EmployeeCode", "Position", "HousingTypeCode", "BuildingCode", "RoomNumber", "HousingDate", "Name", "Arabic_Name" }.Select(Label<HousingTransactionModel>));
            Assert.Equal(new[] { "Room", "Room capacity", "Present count" },
                new[] { "RoomNumber", "Capacity", "ActualCapacity" }.Select(Label<StaffRoomModel>));

            var format = typeof(HousingTransactionModel).GetProperty("HousingDate").GetCustomAttribute<DisplayFormatAttribute>().DataFormatString;
            // This applies the attribute's format string directly, so a change to the pattern
            // shows up here as a different date string.
            Assert.Equal("2026-12-11", string.Format(format, new DateTime(2026, 12, 11)));
        }

        [Fact]
        public void HousingMessagesResolve()
        {
            foreach (var type in new[] { typeof(HousingTransactionRes), typeof(CommonRes) })
            {
                // Only public static properties of type string are checked. Passing the type and
                // property name as the assertion message identifies which resource failed.
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Static).Where(property => property.PropertyType == typeof(string)))
                {
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), type.Name + "." + property.Name);
                }
            }
            Assert.Equal("This room capacity is full", HousingTransactionRes.MsgRoomIsFull);
            Assert.Equal("The available count is :", HousingTransactionRes.RoomAvailable);
        }

        [Theory]
        [InlineData((byte)4, (byte)3, 1)]
        [InlineData((byte)4, null, 4)]
        public void AvailableCount(byte? capacity, byte? actualCapacity, int expected)
        {
            // For capacity 4 and 3 present, the expected count is 4 − 3 = 1. When the present
            // count is null, all 4 places are expected to be free.
            Assert.Equal(expected, new StaffRoomModel { Capacity = capacity, ActualCapacity = actualCapacity }.AvailableCount);
        }

        [Theory]
        [InlineData(typeof(HousingTransactionModel), "HousingTransaction", "Serial")]
        [InlineData(typeof(StaffRoomModel), "StaffRooms", "RoomNumber")]
        public void TableMapping(Type model, string table, string key)
        {
            // A model without a TableAttribute makes mapping null, so the next line throws instead
            // of failing an assertion.
            var mapping = model.GetCustomAttribute<TableAttribute>();
            Assert.Equal(table, mapping.Name);
            Assert.Equal("dbo", mapping.Schema);
            Assert.Equal(key, model.GetCustomAttribute<PrimaryKeyAttribute>().Name);
            Assert.True(typeof(IAuditModel).IsAssignableFrom(model));
        }
    }
}
