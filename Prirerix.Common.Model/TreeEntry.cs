/*
 * Serializable entity with a long Id and two strings, Language and Code, and no navigation
 * properties.
 */
using Prirerix.Common.Model.Base;
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class TreeEntry : BaseEntity
    {
        public long Id { get; set; }
        public string Language { get; set; }
        public string Code { get; set; }
    }
}
