/*
 * Defines an attribute that carries a key name on a class, read back by reflection in the tests.
 */
using System;

namespace Models.Base
{
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
