using Models.Housing;
using Models.Housing.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Reflection;

namespace Models.Example
{
    // Usage: <housing type code> <building code> <room number> <housing date> <room capacity> <present count>
    // An empty argument leaves that field unset.
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Missing or empty arguments both become null, so any trailing field can be left unset
            // by omitting it.
            string Arg(int index) => index < args.Length && args[index] != "" ? args[index] : null;

            // byte.Parse throws on non-numeric text or values above 255, so a bad argument stops
            // the program before anything is validated.
            var transaction = new HousingTransactionModel
            {
                HousingTypeCode = Arg(0) == null ? null : byte.Parse(Arg(0)),
                BuildingCode = Arg(1),
                RoomNumber = Arg(2),
                HousingDate = Arg(3) == null ? null : DateTime.Parse(Arg(3), CultureInfo.InvariantCulture)
            };
            // The room reuses the transaction's building and room so both describe the same room.
            var room = new StaffRoomModel
            {
                RoomNumber = transaction.RoomNumber,
                BuildingCode = transaction.BuildingCode,
                Capacity = Arg(4) == null ? null : byte.Parse(Arg(4)),
                ActualCapacity = Arg(5) == null ? null : byte.Parse(Arg(5))
            };

            var errors = new List<ValidationResult>();
            // validateAllProperties checks every validation attribute, not only Required.
            if (!Validator.TryValidateObject(transaction, new ValidationContext(transaction), errors, validateAllProperties: true))
            {
                foreach (var error in errors)
                {
                    Console.WriteLine(error.ErrorMessage);
                }
            }
            else
            {
                foreach (var property in typeof(HousingTransactionModel).GetProperties())
                {
                    var display = property.GetCustomAttribute<DisplayAttribute>();
                    if (display == null)
                    {
                        continue;
                    }
                    // Properties without a display format print with "{0}". The invariant culture
                    // keeps dates identical on any machine.
                    var format = property.GetCustomAttribute<DisplayFormatAttribute>()?.DataFormatString ?? "{0}";
                    Console.WriteLine(display.GetName() + ": " + string.Format(CultureInfo.InvariantCulture, format, property.GetValue(transaction)));
                }
            }

            // The room line prints whether or not validation passed.
            Console.WriteLine(room.AvailableCount > 0 ? HousingTransactionRes.RoomAvailable + " " + room.AvailableCount : HousingTransactionRes.MsgRoomIsFull);
        }
    }
}
