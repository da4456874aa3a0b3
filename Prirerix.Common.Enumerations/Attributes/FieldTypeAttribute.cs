/*
 * Attaches a free-form field type string to a member, such as Text on badge fields.
 */
using System;

namespace Prirerix.Common.Enumerations.Attributes
{
    public class FieldTypeAttribute : Attribute
    {
        public string FieldType { get; }

        public FieldTypeAttribute(string fieldType)
        {
            FieldType = fieldType;
        }
    }
}
