/*
 * Rights group holding only an id and a description.
 */
using System;
using Prirerix.Common.Model.Base;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class RightGroup : BaseEntity
    {
        public int Id { get; set; }
        public string Description { get; set; }


    }
}
