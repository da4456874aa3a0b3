/*
 * Named shape that holds a list of ZonemapShapeZone entries, which has no initializer and is null
 * until assigned.
 */
using Prirerix.Common.Model.Base;
using System;
using System.Collections.Generic;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class ZonemapShape : BaseEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public virtual IList<ZonemapShapeZone> ZonemapShapeZones { get; set; }
    }
}
