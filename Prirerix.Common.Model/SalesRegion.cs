/*
 * Sales region with only an id and a name.
 */
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class SalesRegion
    {
        public int Id { get; set; }
        public string Name { get; set; }

    }
}
