using Models.Base;
using Models.Housing;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using Xunit;

namespace Models.Tests
{
    public class HousingModelsTests
    {
        [Theory]
        [InlineData((byte)4, (byte)3, 1)]
        [InlineData((byte)4, null, 4)]
        public void AvailableCount(byte? capacity, byte? actualCapacity, int expected)
        {
            Assert.Equal(expected, new StaffRoomModel { Capacity = capacity, ActualCapacity = actualCapacity }.AvailableCount);
        }

        [Theory]
        [InlineData(typeof(HousingTransactionModel), "HousingTransaction", "Serial")]
        [InlineData(typeof(StaffRoomModel), "StaffRooms", "RoomNumber")]
        public void TableMapping(Type model, string table, string key)
        {
            var mapping = model.GetCustomAttribute<TableAttribute>();
            Assert.Equal(table, mapping.Name);
            Assert.Equal("dbo", mapping.Schema);
            Assert.Equal(key, model.GetCustomAttribute<PrimaryKeyAttribute>().Name);
            Assert.True(typeof(IAuditModel).IsAssignableFrom(model));
        }
    }
}
